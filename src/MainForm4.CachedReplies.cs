/*
 * Keeps shared radio state as static fields, each exposed through a static property with a plain
 * get and set, so all MainForm4 instances and any other caller of these properties read and write
 * one copy. The setters do no validation, conversion or notification, and a stored value stays
 * until something assigns over it. The StatusChanged event keeps its subscribers in the one
 * instance field here and adds or removes them with a lock-free compare-and-swap loop instead of a
 * lock. IsPointOnScreen checks a point against the bounds of each attached display.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Marked never-browsable so debugger windows list the public property and not this field
        /// as well; the same attribute on the other backing fields does the same for them. As a
        /// static string it starts as null until something assigns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string raSubAttenuatorBacking;

        /// <summary>
        /// Main-receiver value; the field after it holds the matching value for the sub receiver, a
        /// pairing that recurs through this file.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rfRoofingFilterBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rfSubRoofingFilterBacking;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rgSubRFGainBacking;

        /// <summary>
        /// Numbered fields 0 to 8 back the riRadioInformation_N properties with the same suffix,
        /// one field per suffix.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string riRadioInformation0Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string riRadioInformation1Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string riRadioInformation2Backing;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string riRadioInformation4Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string riRadioInformation5Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string riRadioInformation6Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string riRadioInformation7Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string riRadioInformation8Backing;

        /// <summary>
        /// Numbered fields 0 to 9 back the rmReadMeter_N properties with the same suffix.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rmReadMeter0Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rmReadMeter1Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rmReadMeter2Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rmReadMeter3Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rmReadMeter4Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rmReadMeter5Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rmReadMeter6Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rmReadMeter7Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rmReadMeter8Backing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string rmReadMeter9Backing;












        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string sdQSKDelayBacking;

        /// <summary>
        /// Numeric rather than string, so it reads as 0.0 until first set, not null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static double shiftValueBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string shWidthBacking;


        /// <summary>
        /// Three S-meter values are kept apart: main, sub and a high-resolution reading, each in
        /// its own field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string smSMeterBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string smSubSMeterBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string smhHighResSMeterBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string sqSquelchBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string sqSubSquelchBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string tsTXWStatusBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string txSetBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string ulUnlockPLLStatusBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string voxDelayBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string voxGainBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string voxStatusBacking;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string xtClarifierStatusBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string vfFilterBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string vfSubFilterBacking;

        /// <summary>
        /// Holds a command string as text; nothing here builds or sends it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string k3WriteCommandBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string k3WriteModeCommandBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string ftSplitBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string bandwidthBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string subBandWidthBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string YaesuFTX1PowerBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string ctcssToneBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string ctcssSubToneBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string dcsToneBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string returnedEXDataBacking;

        /// <summary>
        /// The two span values are doubles defaulting to 0.0; one is for the main VFO and one is
        /// labelled for VFO B.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static double sculanSpanBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static double sculanSpanVFOBBacking;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string sculanModeBacking;

        /// <summary>
        /// The only instance field here, so each form has its own subscriber list while the cached
        /// values are shared. It is null when there are no subscribers, and the accessors below
        /// only ever swap it for a whole new delegate.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CloseHandler statusChangedHandler;

        /// <summary>
        /// Plain pass-through: reading returns whatever was last stored, null if never set, and
        /// assigning replaces it with no event raised and no check made.
        /// </summary>
        public static string raSubAttenuator { get => raSubAttenuatorBacking; set => raSubAttenuatorBacking = value; }

        public static string rfRoofingFilter { get => rfRoofingFilterBacking; set => rfRoofingFilterBacking = value; }

        public static string rfSubRoofingFilter { get => rfSubRoofingFilterBacking; set => rfSubRoofingFilterBacking = value; }

        public static string rgRFGain { get => rgRFGainBacking; set => rgRFGainBacking = value; }

        public static string rgSubRFGain { get => rgSubRFGainBacking; set => rgSubRFGainBacking = value; }

        /// <summary>
        /// Indexed by name, not by array, so each suffix needs its own property and field; adding a
        /// slot means adding both.
        /// </summary>
        public static string riRadioInformation_0 { get => riRadioInformation0Backing; set => riRadioInformation0Backing = value; }

        public static string riRadioInformation_1 { get => riRadioInformation1Backing; set => riRadioInformation1Backing = value; }

        public static string riRadioInformation_2 { get => riRadioInformation2Backing; set => riRadioInformation2Backing = value; }

        public static string riRadioInformation_3 { get => riRadioInformation3Backing; set => riRadioInformation3Backing = value; }

        public static string riRadioInformation_4 { get => riRadioInformation4Backing; set => riRadioInformation4Backing = value; }

        public static string riRadioInformation_5 { get => riRadioInformation5Backing; set => riRadioInformation5Backing = value; }

        public static string riRadioInformation_6 { get => riRadioInformation6Backing; set => riRadioInformation6Backing = value; }

        public static string riRadioInformation_7 { get => riRadioInformation7Backing; set => riRadioInformation7Backing = value; }

        public static string riRadioInformation_8 { get => riRadioInformation8Backing; set => riRadioInformation8Backing = value; }

        /// <summary>
        /// Same pattern as the information slots, with ten meter slots numbered 0 to 9.
        /// </summary>
        public static string rmReadMeter_0 { get => rmReadMeter0Backing; set => rmReadMeter0Backing = value; }

        public static string rmReadMeter_1 { get => rmReadMeter1Backing; set => rmReadMeter1Backing = value; }

        public static string rmReadMeter_2 { get => rmReadMeter2Backing; set => rmReadMeter2Backing = value; }

        public static string rmReadMeter_3 { get => rmReadMeter3Backing; set => rmReadMeter3Backing = value; }

        public static string rmReadMeter_4 { get => rmReadMeter4Backing; set => rmReadMeter4Backing = value; }

        public static string rmReadMeter_5 { get => rmReadMeter5Backing; set => rmReadMeter5Backing = value; }

        public static string rmReadMeter_6 { get => rmReadMeter6Backing; set => rmReadMeter6Backing = value; }

        public static string rmReadMeter_7 { get => rmReadMeter7Backing; set => rmReadMeter7Backing = value; }

        public static string rmReadMeter_8 { get => rmReadMeter8Backing; set => rmReadMeter8Backing = value; }

        public static string rmReadMeter_9 { get => rmReadMeter9Backing; set => rmReadMeter9Backing = value; }

        /// <summary>
        /// Antenna flags are bools, so an unset flag reads as false, the same as one set off on
        /// purpose.
        /// </summary>
        public static bool rxAntenna1 { get => rxAntenna1Backing; set => rxAntenna1Backing = value; }

        public static bool rxAntenna2 { get => rxAntenna2Backing; set => rxAntenna2Backing = value; }

        public static bool rxAntenna3 { get => rxAntenna3Backing; set => rxAntenna3Backing = value; }

        public static bool rxAntenna4 { get => rxAntenna4Backing; set => rxAntenna4Backing = value; }

        public static bool rxSubAntenna1 { get => rxSubAntenna1Backing; set => rxSubAntenna1Backing = value; }

        public static bool rxSubAntenna2 { get => rxSubAntenna2Backing; set => rxSubAntenna2Backing = value; }

        public static bool rxSubAntenna3 { get => rxSubAntenna3Backing; set => rxSubAntenna3Backing = value; }

        public static bool rxSubAntenna4 { get => rxSubAntenna4Backing; set => rxSubAntenna4Backing = value; }

        public static string rsRadioStatus { get => rsRadioStatusBacking; set => rsRadioStatusBacking = value; }

        public static string rtClarifierStatus { get => rtClarifierStatusBacking; set => rtClarifierStatusBacking = value; }

        public static string scScan { get => scScanBacking; set => scScanBacking = value; }

        public static string sdQSKDelay { get => sdQSKDelayBacking; set => sdQSKDelayBacking = value; }

        /// <summary>
        /// Being a double, a value never set here can't be told apart from an explicit 0.0.
        /// </summary>
        public static double shiftValue { get => shiftValueBacking; set => shiftValueBacking = value; }

        public static string shWidth { get => shWidthBacking; set => shWidthBacking = value; }

        public static string shSubWidth { get => shSubWidthBacking; set => shSubWidthBacking = value; }

        public static string smSMeter { get => smSMeterBacking; set => smSMeterBacking = value; }

        public static string smSubSMeter { get => smSubSMeterBacking; set => smSubSMeterBacking = value; }

        public static string smhHighResSMeter { get => smhHighResSMeterBacking; set => smhHighResSMeterBacking = value; }

        public static string sqSquelch { get => sqSquelchBacking; set => sqSquelchBacking = value; }

        public static string sqSubSquelch { get => sqSubSquelchBacking; set => sqSubSquelchBacking = value; }

        public static string tsTXWStatus { get => tsTXWStatusBacking; set => tsTXWStatusBacking = value; }

        public static string txSet { get => txSetBacking; set => txSetBacking = value; }

        public static string ulUnlockPLLStatus { get => ulUnlockPLLStatusBacking; set => ulUnlockPLLStatusBacking = value; }

        public static string voxDelay { get => voxDelayBacking; set => voxDelayBacking = value; }

        public static string voxGain { get => voxGainBacking; set => voxGainBacking = value; }

        public static string voxStatus { get => voxStatusBacking; set => voxStatusBacking = value; }

        public static string vsVFOSelect { get => vsVFOSelectBacking; set => vsVFOSelectBacking = value; }

        public static string xtClarifierStatus { get => xtClarifierStatusBacking; set => xtClarifierStatusBacking = value; }

        public static string vfFilter { get => vfFilterBacking; set => vfFilterBacking = value; }

        public static string vfSubFilter { get => vfSubFilterBacking; set => vfSubFilterBacking = value; }

        /// <summary>
        /// Both command properties only hold text; assigning them writes nothing to the radio in
        /// this code.
        /// </summary>
        public static string k3WriteCommand { get => k3WriteCommandBacking; set => k3WriteCommandBacking = value; }

        public static string k3WriteModeCommand { get => k3WriteModeCommandBacking; set => k3WriteModeCommandBacking = value; }

        public static string ftSplit { get => ftSplitBacking; set => ftSplitBacking = value; }

        public static string bandwidth { get => bandwidthBacking; set => bandwidthBacking = value; }

        public static string subBandWidth { get => subBandWidthBacking; set => subBandWidthBacking = value; }

        public static string YaesuFTX1Power { get => YaesuFTX1PowerBacking; set => YaesuFTX1PowerBacking = value; }

        public static string ctcssTone { get => ctcssToneBacking; set => ctcssToneBacking = value; }

        public static string ctcssSubTone { get => ctcssSubToneBacking; set => ctcssSubToneBacking = value; }

        public static string dcsTone { get => dcsToneBacking; set => dcsToneBacking = value; }

        public static string returnedEXData { get => returnedEXDataBacking; set => returnedEXDataBacking = value; }

        /// <summary>
        /// Span for the main side; the property below keeps a separate span for VFO B.
        /// </summary>
        public static double sculanSpan { get => sculanSpanBacking; set => sculanSpanBacking = value; }

        public static double sculanSpanVFOB { get => sculanSpanVFOBBacking; set => sculanSpanVFOBBacking = value; }

        public static string sculanMode { get => sculanModeBacking; set => sculanModeBacking = value; }

        /// <summary>
        /// Custom accessors replace the compiler's default event storage and keep the subscriber
        /// list in statusChangedHandler.
        /// </summary>
        public event CloseHandler StatusChanged
        {
            add
            {
                // Take a snapshot of the current list; delegates are immutable, so this reference
                // can't change under us, only the field can.
                CloseHandler current = statusChangedHandler;
                CloseHandler previous;
                // Retry loop: build a new list from the snapshot and publish it only if no other
                // thread replaced the field in between; otherwise start over from the newer list.
                do
                {
                    previous = current;
                    // Combine builds a new delegate and never changes previous; if previous is
                    // null the result is just value, and subscribing the same handler twice puts
                    // it in the list twice.
                    CloseHandler combined = (CloseHandler)Delegate.Combine(previous, value);
                    // CompareExchange writes combined only when the field still holds previous,
                    // and it returns whatever the field held before the call. Equal to previous
                    // means the write happened and the loop ends; anything else is the newer list
                    // to retry from.
                    current = Interlocked.CompareExchange(ref statusChangedHandler, combined, previous);
                }
                while ((object)current != (object)previous);
            }
            remove
            {
                // Same snapshot step as in add, for removal.
                CloseHandler current = statusChangedHandler;
                CloseHandler previous;
                // Same retry loop as add, so a removal is not lost when it races another add or
                // remove.
                do
                {
                    previous = current;
                    // Remove drops the last occurrence of value from the list; if value isn't
                    // subscribed it returns previous unchanged, and taking out the last handler
                    // gives null.
                    CloseHandler reduced = (CloseHandler)Delegate.Remove(previous, value);
                    // Publishes the shorter list only if the field still equals the snapshot; if
                    // it doesn't, the loop repeats with the newer list.
                    current = Interlocked.CompareExchange(ref statusChangedHandler, reduced, previous);
                }
                while ((object)current != (object)previous);
            }
        }

        /// <summary>
        /// Returns true when the point lies inside any attached screen, false when it lies inside
        /// none, and false when there are no screens at all.
        /// </summary>
        private bool IsPointOnScreen(Point point)
        {
            // Bounds are in desktop coordinates, so a screen placed left of or above the primary
            // one has negative edges and is still checked correctly.
            Screen[] allScreens = Screen.AllScreens;
            foreach (Screen screen in allScreens)
            {
                // All four tests are strict. Rectangle's Right and Bottom are one past the last
                // pixel, but the Left and Top edge pixels also fail. With bounds 0,0 to 1920,1080:
                // (1919, 500) is true, (1920, 500) is false, and (0, 500) is false because 0 > 0
                // fails.
                if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
                {
                    // The first match ends the search, so the order of screens doesn't change the
                    // result.
                    return true;
                }
            }
            return false;
        }
    }
}

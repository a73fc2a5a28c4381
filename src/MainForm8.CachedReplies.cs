/*
 * Exposes a set of string, bool and double values as public static properties of the form, each a
 * plain get/set pass-through to a static member of the same partial class, so any code can read or
 * replace the stored value without holding a form instance. The accessors do no parsing, range
 * checking or change notification: a write takes effect silently and the last writer wins. The
 * StatusChanged event keeps its subscribers in a private delegate field and updates it with a
 * compare-and-swap retry loop instead of a lock. A private helper tests whether a point falls
 * inside the bounds of any attached display.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {

        /// <summary>
        /// Holds the invocation list behind StatusChanged and is null while no handler is attached.
        /// DebuggerBrowsable Never hides it from debugger variable windows. Nothing in this file
        /// invokes it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataReceivedHandler dataReceived;

        /// <summary>
        /// This property is static, like every property below, so one value is shared by all
        /// MainForm8 instances and is reachable as MainForm8.prProcessorStatus. The setter stores
        /// whatever it is given, including null or an empty string, and the getter returns it
        /// unchanged.
        /// </summary>
        public static string prProcessorStatus
        {
            get
            {
                return processorStatus;
            }
            set
            {
                processorStatus = value;
            }
        }

        public static string prEqualizerStatus
        {
            get
            {
                return equalizerStatus;
            }
            set
            {
                equalizerStatus = value;
            }
        }

        /// <summary>
        /// raAttenuator and raSubAttenuator each have their own backing member, as do the other
        /// main and sub pairs below, so setting one never changes its partner.
        /// </summary>
        public static string raAttenuator
        {
            get
            {
                return attenuator;
            }
            set
            {
                attenuator = value;
            }
        }

        public static string raSubAttenuator
        {
            get
            {
                return subAttenuator;
            }
            set
            {
                subAttenuator = value;
            }
        }

        /// <summary>
        /// The roofing filter pair follows the same split; the values stay strings, and any
        /// conversion to numbers is left to whoever reads them.
        /// </summary>
        public static string rfRoofingFilter
        {
            get
            {
                return roofingFilter;
            }
            set
            {
                roofingFilter = value;
            }
        }

        public static string rfSubRoofingFilter
        {
            get
            {
                return subRoofingFilter;
            }
            set
            {
                subRoofingFilter = value;
            }
        }

        /// <summary>
        /// The RF gain values are strings too, so an out-of-range or non-numeric text is stored
        /// exactly as given.
        /// </summary>
        public static string rgRFGain
        {
            get
            {
                return rfGain;
            }
            set
            {
                rfGain = value;
            }
        }

        public static string rgSubRFGain
        {
            get
            {
                return subRfGain;
            }
            set
            {
                subRfGain = value;
            }
        }

        /// <summary>
        /// RadioInformation0 through RadioInformation8 are nine independent string slots with
        /// matching backing members. The digit exists only in the names, so there is no indexer or
        /// array, and code that walks them must name each one.
        /// </summary>
        public static string RadioInformation0
        {
            get
            {
                return radioInformation0;
            }
            set
            {
                radioInformation0 = value;
            }
        }

        public static string RadioInformation1
        {
            get
            {
                return radioInformation1;
            }
            set
            {
                radioInformation1 = value;
            }
        }

        public static string RadioInformation2
        {
            get
            {
                return radioInformation2;
            }
            set
            {
                radioInformation2 = value;
            }
        }

        public static string RadioInformation3
        {
            get
            {
                return radioInformation3;
            }
            set
            {
                radioInformation3 = value;
            }
        }

        public static string RadioInformation4
        {
            get
            {
                return radioInformation4;
            }
            set
            {
                radioInformation4 = value;
            }
        }

        public static string RadioInformation5
        {
            get
            {
                return radioInformation5;
            }
            set
            {
                radioInformation5 = value;
            }
        }

        public static string RadioInformation6
        {
            get
            {
                return radioInformation6;
            }
            set
            {
                radioInformation6 = value;
            }
        }

        public static string RadioInformation7
        {
            get
            {
                return radioInformation7;
            }
            set
            {
                radioInformation7 = value;
            }
        }

        public static string RadioInformation8
        {
            get
            {
                return radioInformation8;
            }
            set
            {
                radioInformation8 = value;
            }
        }

        /// <summary>
        /// ReadMeter0 through ReadMeter9 follow the same pattern with ten slots; no value is
        /// computed on read, each getter returns the last stored string.
        /// </summary>
        public static string ReadMeter0
        {
            get
            {
                return readMeter0;
            }
            set
            {
                readMeter0 = value;
            }
        }

        public static string ReadMeter1
        {
            get
            {
                return readMeter1;
            }
            set
            {
                readMeter1 = value;
            }
        }

        public static string ReadMeter2
        {
            get
            {
                return readMeter2;
            }
            set
            {
                readMeter2 = value;
            }
        }

        public static string ReadMeter3
        {
            get
            {
                return readMeter3;
            }
            set
            {
                readMeter3 = value;
            }
        }

        public static string ReadMeter4
        {
            get
            {
                return readMeter4;
            }
            set
            {
                readMeter4 = value;
            }
        }

        public static string ReadMeter5
        {
            get
            {
                return readMeter5;
            }
            set
            {
                readMeter5 = value;
            }
        }

        public static string ReadMeter6
        {
            get
            {
                return readMeter6;
            }
            set
            {
                readMeter6 = value;
            }
        }

        public static string ReadMeter7
        {
            get
            {
                return readMeter7;
            }
            set
            {
                readMeter7 = value;
            }
        }

        public static string ReadMeter8
        {
            get
            {
                return readMeter8;
            }
            set
            {
                readMeter8 = value;
            }
        }

        public static string ReadMeter9
        {
            get
            {
                return readMeter9;
            }
            set
            {
                readMeter9 = value;
            }
        }

        /// <summary>
        /// The four rxAntenna flags and the four rxSubAntenna flags below are independent bools.
        /// Setting one does not clear the others, so any combination, including all true or all
        /// false, can be stored.
        /// </summary>
        public static bool rxAntenna1
        {
            get
            {
                return rxAntenna1Flag;
            }
            set
            {
                rxAntenna1Flag = value;
            }
        }

        public static bool rxAntenna2
        {
            get
            {
                return rxAntenna2Flag;
            }
            set
            {
                rxAntenna2Flag = value;
            }
        }

        public static bool rxAntenna3
        {
            get
            {
                return rxAntenna3Flag;
            }
            set
            {
                rxAntenna3Flag = value;
            }
        }

        public static bool rxAntenna4
        {
            get
            {
                return rxAntenna4Flag;
            }
            set
            {
                rxAntenna4Flag = value;
            }
        }

        public static bool rxSubAntenna1
        {
            get
            {
                return rxSubAntenna1Flag;
            }
            set
            {
                rxSubAntenna1Flag = value;
            }
        }

        public static bool rxSubAntenna2
        {
            get
            {
                return rxSubAntenna2Flag;
            }
            set
            {
                rxSubAntenna2Flag = value;
            }
        }

        public static bool rxSubAntenna3
        {
            get
            {
                return rxSubAntenna3Flag;
            }
            set
            {
                rxSubAntenna3Flag = value;
            }
        }

        public static bool rxSubAntenna4
        {
            get
            {
                return rxSubAntenna4Flag;
            }
            set
            {
                rxSubAntenna4Flag = value;
            }
        }

        public static string rsRadioStatus
        {
            get
            {
                return radioStatus;
            }
            set
            {
                radioStatus = value;
            }
        }

        /// <summary>
        /// rtClarifierStatus and xtClarifierStatus use different backing members, clarifierStatus
        /// and xtClarifierStatus2, so they hold separate values despite their similar names.
        /// </summary>
        public static string rtClarifierStatus
        {
            get
            {
                return clarifierStatus;
            }
            set
            {
                clarifierStatus = value;
            }
        }

        public static string scScan
        {
            get
            {
                return scan;
            }
            set
            {
                scan = value;
            }
        }

        public static string sdQSKDelay
        {
            get
            {
                return qskDelay;
            }
            set
            {
                qskDelay = value;
            }
        }

        /// <summary>
        /// shiftValue is a double whose storage is MinGaugeValue, so writing shiftValue changes
        /// what any reader of MinGaugeValue sees and vice versa; renaming either must keep the two
        /// bound together.
        /// </summary>
        public static double shiftValue
        {
            get
            {
                return MinGaugeValue;
            }
            set
            {
                MinGaugeValue = value;
            }
        }

        public static string shWidth
        {
            get
            {
                return spectrumWidth;
            }
            set
            {
                spectrumWidth = value;
            }
        }

        public static string shSubWidth
        {
            get
            {
                return subSpectrumWidth;
            }
            set
            {
                subSpectrumWidth = value;
            }
        }

        /// <summary>
        /// smSMeter, smSubSMeter and smhHighResSMeter each keep a separate string, so the
        /// high-resolution value is not derived from the other two.
        /// </summary>
        public static string smSMeter
        {
            get
            {
                return sMeter;
            }
            set
            {
                sMeter = value;
            }
        }

        public static string smSubSMeter
        {
            get
            {
                return subSMeter;
            }
            set
            {
                subSMeter = value;
            }
        }

        public static string smhHighResSMeter
        {
            get
            {
                return highResSMeter;
            }
            set
            {
                highResSMeter = value;
            }
        }

        public static string sqSquelch
        {
            get
            {
                return squelch;
            }
            set
            {
                squelch = value;
            }
        }

        public static string sqSubSquelch
        {
            get
            {
                return subSquelch;
            }
            set
            {
                subSquelch = value;
            }
        }

        /// <summary>
        /// tsTXWStatus reads and writes transmitStatus, a name that differs from the property's
        /// own.
        /// </summary>
        public static string tsTXWStatus
        {
            get
            {
                return transmitStatus;
            }
            set
            {
                transmitStatus = value;
            }
        }

        public static string txSet
        {
            get
            {
                return txSetValue;
            }
            set
            {
                txSetValue = value;
            }
        }

        public static string ulUnlockPLLStatus
        {
            get
            {
                return pllUnlockStatus;
            }
            set
            {
                pllUnlockStatus = value;
            }
        }

        /// <summary>
        /// The three vox properties store into members with a trailing 2; a property and a field of
        /// one class cannot share a name, so the backing names must stay distinct from these.
        /// </summary>
        public static string voxDelay
        {
            get
            {
                return voxDelay2;
            }
            set
            {
                voxDelay2 = value;
            }
        }

        public static string voxGain
        {
            get
            {
                return voxGain2;
            }
            set
            {
                voxGain2 = value;
            }
        }

        public static string voxStatus
        {
            get
            {
                return voxStatus2;
            }
            set
            {
                voxStatus2 = value;
            }
        }

        public static string vsVFOSelect
        {
            get
            {
                return vfoSelect;
            }
            set
            {
                vfoSelect = value;
            }
        }

        public static string xtClarifierStatus
        {
            get
            {
                return xtClarifierStatus2;
            }
            set
            {
                xtClarifierStatus2 = value;
            }
        }

        /// <summary>
        /// vfFilter and vfSubFilter keep separate strings, the same main and sub split as the other
        /// pairs.
        /// </summary>
        public static string vfFilter
        {
            get
            {
                return vfFilter2;
            }
            set
            {
                vfFilter2 = value;
            }
        }

        public static string vfSubFilter
        {
            get
            {
                return subVfFilter;
            }
            set
            {
                subVfFilter = value;
            }
        }

        /// <summary>
        /// Both write-command properties store text only; nothing in these accessors formats,
        /// validates or sends it.
        /// </summary>
        public static string k3WriteCommand
        {
            get
            {
                return k3WriteCommand2;
            }
            set
            {
                k3WriteCommand2 = value;
            }
        }

        public static string k3WriteModeCommand
        {
            get
            {
                return k3WriteModeCommand2;
            }
            set
            {
                k3WriteModeCommand2 = value;
            }
        }

        public static string ftSplit
        {
            get
            {
                return ftSplit2;
            }
            set
            {
                ftSplit2 = value;
            }
        }

        public static string bandwidth
        {
            get
            {
                return bandwidth2;
            }
            set
            {
                bandwidth2 = value;
            }
        }

        public static string subBandWidth
        {
            get
            {
                return subBandwidth;
            }
            set
            {
                subBandwidth = value;
            }
        }

        public static string YaesuFTX1Power
        {
            get
            {
                return yaesuFtx1Power;
            }
            set
            {
                yaesuFtx1Power = value;
            }
        }

        /// <summary>
        /// The three tone properties are stored as strings, so whatever form callers write is kept
        /// verbatim with no range check.
        /// </summary>
        public static string ctcssTone
        {
            get
            {
                return ctcssToneValue;
            }
            set
            {
                ctcssToneValue = value;
            }
        }

        public static string ctcssSubTone
        {
            get
            {
                return ctcssSubToneValue;
            }
            set
            {
                ctcssSubToneValue = value;
            }
        }

        public static string dcsTone
        {
            get
            {
                return dcsToneValue;
            }
            set
            {
                dcsToneValue = value;
            }
        }

        /// <summary>
        /// sculanSpan stores into WarningThreshold and sculanSpanVFOB into AlarmThreshold, so each
        /// shares storage with that member: a value written under one name is read back under the
        /// other.
        /// </summary>
        public static double sculanSpan
        {
            get
            {
                return WarningThreshold;
            }
            set
            {
                WarningThreshold = value;
            }
        }

        public static double sculanSpanVFOB
        {
            get
            {
                return AlarmThreshold;
            }
            set
            {
                AlarmThreshold = value;
            }
        }

        /// <summary>
        /// sculanMode, unlike the two span properties, has its own string backing member named
        /// after it.
        /// </summary>
        public static string sculanMode
        {
            get
            {
                return sculanModeValue;
            }
            set
            {
                sculanModeValue = value;
            }
        }

        /// <summary>
        /// Explicit add and remove accessors keep subscribers in dataReceived and update it without
        /// taking a lock, retrying until their change lands on an unchanged field.
        /// </summary>
        public event DataReceivedHandler StatusChanged
        {
            add
            {
                // Snapshot the current list. It may be null, and Delegate.Combine with a null
                // first argument yields the new handler alone, so the first subscriber needs no
                // special case.
                DataReceivedHandler current = this.dataReceived;
                DataReceivedHandler previous;
                do
                {
                    previous = current;
                    // Combine builds a new delegate instead of altering previous, so a thread
                    // still holding the old list keeps seeing it intact. Adding the same handler
                    // twice puts it in the list twice.
                    DataReceivedHandler combined = (DataReceivedHandler)Delegate.Combine(previous, value);
                    // CompareExchange writes combined only if the field still equals previous, and
                    // returns what the field held. If another thread stored a different list
                    // meanwhile, that value differs from previous, so the loop rebuilds from it.
                    // Example: two adders both read null; the first stores A, the second's
                    // exchange returns A, it retries and stores A plus B.
                    current = Interlocked.CompareExchange<DataReceivedHandler>(ref this.dataReceived, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                // Same snapshot step for removal; a null field stays null.
                DataReceivedHandler current = this.dataReceived;
                DataReceivedHandler previous;
                do
                {
                    previous = current;
                    // Delegate.Remove drops the last occurrence of value from the list. If value
                    // is not subscribed it returns previous unchanged, and removing the only
                    // handler yields null, returning the field to its empty state.
                    DataReceivedHandler reduced = (DataReceivedHandler)Delegate.Remove(previous, value);
                    // Same compare-and-swap retry as in add: the loop ends only when the field
                    // held exactly the list the reduced delegate was built from.
                    current = Interlocked.CompareExchange<DataReceivedHandler>(ref this.dataReceived, reduced, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Returns true when the point lies strictly inside the bounds of some screen in
        /// Screen.AllScreens, and false otherwise.
        /// </summary>
        private bool IsPointOnScreen(Point point)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                // All four tests are strict. Bounds.Right and Bottom lie one past the last pixel,
                // so on a 1920 by 1080 screen at 0,0 the point 1919,500 is accepted while 1920,500
                // is rejected; 0,500 is rejected too, because X must exceed Left. With two screens
                // side by side, a point on the seam column fails both checks and the method
                // returns false.
                if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
                {
                    // The first matching screen ends the search; later screens are not examined.
                    return true;
                }
            }
            // Also reached at once when Screen.AllScreens holds no screens.
            return false;
        }
    }
}

/*
 * Exposes a long run of static properties that read and write static fields of MainForm9 one for
 * one, so other code can get or replace stored values by property name. The strings use Text82
 * through Text129 and the three doubles use Ratio02 through Ratio04. Because every one of these
 * accessors is static, each value has a single copy for the whole class rather than one per form.
 * IsPointOnScreen tests a point against every display's bounds. StatusChanged keeps its handlers
 * in the linkState delegate field and updates it with a compare-and-swap retry loop, so
 * overlapping subscribe and unsubscribe calls do not overwrite each other's changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// RadioInformation0 through RadioInformation7 map in order onto Text82 through Text89, so
        /// the field number is the suffix plus 82; RadioInformation5, for example, reads and writes
        /// Text87.
        /// </summary>
        public static string RadioInformation0
        {
            get
            {
                return MainForm9.Text82;
            }
            set
            {
                // Setters store the given value as is, with no check, so a null or empty string
                // written here is what every later get returns.
                MainForm9.Text82 = value;
            }
        }

        public static string RadioInformation1
        {
            get
            {
                return MainForm9.Text83;
            }
            set
            {
                MainForm9.Text83 = value;
            }
        }

        public static string RadioInformation2
        {
            get
            {
                return MainForm9.Text84;
            }
            set
            {
                MainForm9.Text84 = value;
            }
        }

        public static string RadioInformation3
        {
            get
            {
                return MainForm9.Text85;
            }
            set
            {
                MainForm9.Text85 = value;
            }
        }

        public static string RadioInformation4
        {
            get
            {
                return MainForm9.Text86;
            }
            set
            {
                MainForm9.Text86 = value;
            }
        }

        public static string RadioInformation5
        {
            get
            {
                return MainForm9.Text87;
            }
            set
            {
                MainForm9.Text87 = value;
            }
        }

        public static string RadioInformation6
        {
            get
            {
                return MainForm9.Text88;
            }
            set
            {
                MainForm9.Text88 = value;
            }
        }

        public static string RadioInformation7
        {
            get
            {
                return MainForm9.Text89;
            }
            set
            {
                MainForm9.Text89 = value;
            }
        }

        /// <summary>
        /// riRadioInformation_A takes Text90, the field directly after the numbered
        /// RadioInformation run.
        /// </summary>
        public static string riRadioInformation_A
        {
            get
            {
                return MainForm9.Text90;
            }
            set
            {
                MainForm9.Text90 = value;
            }
        }

        /// <summary>
        /// ReadMeter0 to ReadMeter2, LastMeter3Reading to LastMeter5Reading and ReadMeter6 to
        /// ReadMeter8 form one unbroken sequence on Text91 through Text99, so the field number is
        /// the digit in the name plus 91 despite the change of naming in the middle.
        /// </summary>
        public static string ReadMeter0
        {
            get
            {
                return MainForm9.Text91;
            }
            set
            {
                MainForm9.Text91 = value;
            }
        }

        public static string ReadMeter1
        {
            get
            {
                return MainForm9.Text92;
            }
            set
            {
                MainForm9.Text92 = value;
            }
        }

        public static string ReadMeter2
        {
            get
            {
                return MainForm9.Text93;
            }
            set
            {
                MainForm9.Text93 = value;
            }
        }

        /// <summary>
        /// LastMeter3Reading follows the same mapping as the ReadMeter properties around it: 3 + 91
        /// gives Text94.
        /// </summary>
        public static string LastMeter3Reading
        {
            get
            {
                return MainForm9.Text94;
            }
            set
            {
                MainForm9.Text94 = value;
            }
        }

        public static string LastMeter4Reading
        {
            get
            {
                return MainForm9.Text95;
            }
            set
            {
                MainForm9.Text95 = value;
            }
        }

        public static string LastMeter5Reading
        {
            get
            {
                return MainForm9.Text96;
            }
            set
            {
                MainForm9.Text96 = value;
            }
        }

        public static string ReadMeter6
        {
            get
            {
                return MainForm9.Text97;
            }
            set
            {
                MainForm9.Text97 = value;
            }
        }

        public static string ReadMeter7
        {
            get
            {
                return MainForm9.Text98;
            }
            set
            {
                MainForm9.Text98 = value;
            }
        }

        public static string ReadMeter8
        {
            get
            {
                return MainForm9.Text99;
            }
            set
            {
                MainForm9.Text99 = value;
            }
        }

        /// <summary>
        /// From rsRadioStatus on, each property takes the next Text field in declaration order,
        /// starting at Text100.
        /// </summary>
        public static string rsRadioStatus
        {
            get
            {
                return MainForm9.Text100;
            }
            set
            {
                MainForm9.Text100 = value;
            }
        }
        public static string rtClarifierStatus
        {
            get
            {
                return MainForm9.Text101;
            }
            set
            {
                MainForm9.Text101 = value;
            }
        }
        public static string scScan
        {
            get
            {
                return MainForm9.Text102;
            }
            set
            {
                MainForm9.Text102 = value;
            }
        }
        public static string sdQSKDelay
        {
            get
            {
                return MainForm9.Text103;
            }
            set
            {
                MainForm9.Text103 = value;
            }
        }
        /// <summary>
        /// shiftValue is a double backed by Ratio02 and does not use a Text number, so shWidth
        /// continues the string sequence at Text104 right after sdQSKDelay's Text103.
        /// </summary>
        public static double shiftValue
        {
            get
            {
                return MainForm9.Ratio02;
            }
            set
            {
                MainForm9.Ratio02 = value;
            }
        }

        public static string shWidth
        {
            get
            {
                return MainForm9.Text104;
            }
            set
            {
                MainForm9.Text104 = value;
            }
        }

        public static string shSubWidth
        {
            get
            {
                return MainForm9.Text105;
            }
            set
            {
                MainForm9.Text105 = value;
            }
        }

        /// <summary>
        /// smSMeter, smSubSMeter and smhHighResSMeter each have their own field (Text106, Text107,
        /// Text108), so writing one leaves the other two unchanged.
        /// </summary>
        public static string smSMeter
        {
            get
            {
                return MainForm9.Text106;
            }
            set
            {
                MainForm9.Text106 = value;
            }
        }

        public static string smSubSMeter
        {
            get
            {
                return MainForm9.Text107;
            }
            set
            {
                MainForm9.Text107 = value;
            }
        }
        public static string smhHighResSMeter
        {
            get
            {
                return MainForm9.Text108;
            }
            set
            {
                MainForm9.Text108 = value;
            }
        }

        public static string sqSquelch
        {
            get
            {
                return MainForm9.Text109;
            }
            set
            {
                MainForm9.Text109 = value;
            }
        }
        public static string sqSubSquelch
        {
            get
            {
                return MainForm9.Text110;
            }
            set
            {
                MainForm9.Text110 = value;
            }
        }
        public static string tsTXWStatus
        {
            get
            {
                return MainForm9.Text111;
            }
            set
            {
                MainForm9.Text111 = value;
            }
        }

        public static string txSet
        {
            get
            {
                return MainForm9.Text112;
            }
            set
            {
                MainForm9.Text112 = value;
            }
        }
        /// <summary>
        /// ulUnlockPLLStatus through vfSubFilter continue the sequence from Text113 to Text120 with
        /// no gaps.
        /// </summary>
        public static string ulUnlockPLLStatus
        {
            get
            {
                return MainForm9.Text113;
            }
            set
            {
                MainForm9.Text113 = value;
            }
        }
        public static string voxDelay
        {
            get
            {
                return MainForm9.Text114;
            }
            set
            {
                MainForm9.Text114 = value;
            }
        }
        public static string voxGain
        {
            get
            {
                return MainForm9.Text115;
            }
            set
            {
                MainForm9.Text115 = value;
            }
        }
        public static string voxStatus
        {
            get
            {
                return MainForm9.Text116;
            }
            set
            {
                MainForm9.Text116 = value;
            }
        }
        public static string vsVFOSelect
        {
            get
            {
                return MainForm9.Text117;
            }
            set
            {
                MainForm9.Text117 = value;
            }
        }
        public static string xtClarifierStatus
        {
            get
            {
                return MainForm9.Text118;
            }
            set
            {
                MainForm9.Text118 = value;
            }
        }
        public static string vfFilter
        {
            get
            {
                return MainForm9.Text119;
            }
            set
            {
                MainForm9.Text119 = value;
            }
        }
        public static string vfSubFilter
        {
            get
            {
                return MainForm9.Text120;
            }
            set
            {
                MainForm9.Text120 = value;
            }
        }


        /// <summary>
        /// k3WriteCommand and k3WriteModeCommand use Text121 and Text122, two separate fields, so
        /// setting one does not change the other.
        /// </summary>
        public static string k3WriteCommand
        {
            get
            {
                return MainForm9.Text121;
            }
            set
            {
                MainForm9.Text121 = value;
            }
        }
        public static string k3WriteModeCommand
        {
            get
            {
                return MainForm9.Text122;
            }
            set
            {
                MainForm9.Text122 = value;
            }
        }
        /// <summary>
        /// ftSplit (Text123) and stSplit (Text129) are distinct fields; a value written through one
        /// name is not seen through the other.
        /// </summary>
        public static string ftSplit
        {
            get
            {
                return MainForm9.Text123;
            }
            set
            {
                MainForm9.Text123 = value;
            }
        }
        public static string bandwidth
        {
            get
            {
                return MainForm9.Text124;
            }
            set
            {
                MainForm9.Text124 = value;
            }
        }
        public static string subBandWidth
        {
            get
            {
                return MainForm9.Text125;
            }
            set
            {
                MainForm9.Text125 = value;
            }
        }
        /// <summary>
        /// sculanSpan and sculanSpanVFOB are doubles backed by Ratio03 and Ratio04, stored
        /// independently of each other.
        /// </summary>
        public static double sculanSpan
        {
            get
            {
                return MainForm9.Ratio03;
            }
            set
            {
                MainForm9.Ratio03 = value;
            }
        }

        public static double sculanSpanVFOB
        {
            get
            {
                return MainForm9.Ratio04;
            }
            set
            {
                MainForm9.Ratio04 = value;
            }
        }
        /// <summary>
        /// ctcssTone and dcsTone use Text126 and Text127; each keeps its last written value
        /// regardless of the other.
        /// </summary>
        public static string ctcssTone
        {
            get
            {
                return MainForm9.Text126;
            }
            set
            {
                MainForm9.Text126 = value;
            }
        }
        public static string dcsTone
        {
            get
            {
                return MainForm9.Text127;
            }
            set
            {
                MainForm9.Text127 = value;
            }
        }
        public static string sculanMode
        {
            get
            {
                return MainForm9.Text128;
            }
            set
            {
                MainForm9.Text128 = value;
            }
        }
        /// <summary>
        /// stSplit holds Text129, the highest Text field exposed by these properties.
        /// </summary>
        public static string stSplit
        {
            get
            {
                return MainForm9.Text129;
            }
            set
            {
                MainForm9.Text129 = value;
            }
        }

        /// <summary>
        /// Returns true when the point lies strictly inside the bounds of at least one attached
        /// screen, and false when none match or there are no screens.
        /// </summary>
        private bool IsPointOnScreen(System.Drawing.Point point)
        {
            // Screens are checked one at a time and the loop stops at the first match, so the
            // order of screens has no effect on the result.
            foreach (Screen screen in Screen.AllScreens)
            {
                // All four comparisons are strict, so a point exactly on a screen's Left or Top
                // edge does not count; with bounds X=0, Y=0, width 1920, height 1080, the point
                // (0,100) fails because 0 > 0 is false, (1919,100) passes, and (1920,100) fails
                // because Right is 1920.
                if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
                    return true;
            }
            // Reached only when no screen contained the point.
            return false;
        }

        /// <summary>
        /// Handlers are stored as one combined delegate in linkState; both accessors swap in a new
        /// combined delegate instead of changing the existing one, since delegates cannot be
        /// altered in place.
        /// </summary>
        public event MainForm9.LinkState StatusChanged {
            add {
                // Take a snapshot of the current handler list; the loop below retries from
                // whatever value another thread may have stored in the meantime.
                MainForm9.LinkState current = this.linkState;
                MainForm9.LinkState previous;
                do {
                    previous = current;
                    // Delegate.Combine with a null previous returns just the new handler, so the
                    // first subscription needs no special case.
                    MainForm9.LinkState combined = (MainForm9.LinkState)Delegate.Combine(previous, value);
                    // CompareExchange writes combined only if linkState still equals previous and
                    // returns the value it found; if another thread changed the field first, the
                    // two differ, the loop reruns with that newer list, and neither change is
                    // lost.
                    current = Interlocked.CompareExchange<MainForm9.LinkState>(ref this.linkState, combined, previous);
                }
                while (current != previous);
            }
            // Unsubscribing follows the same retry pattern as add, so a removal that overlaps with
            // an add or another removal still acts on the latest list.
            remove {
                MainForm9.LinkState current = this.linkState;
                MainForm9.LinkState previous;
                do {
                    previous = current;
                    // Delegate.Remove drops the last occurrence of the handler's invocation list
                    // and returns previous unchanged when the handler was never added, so the
                    // exchange then succeeds at once and the loop ends with nothing altered;
                    // removing the only handler yields null.
                    MainForm9.LinkState combined = (MainForm9.LinkState)Delegate.Remove(previous, value);
                    // The loop ends only when the exchange found the snapshot it was built from,
                    // so the stored list always reflects this removal applied to the latest value.
                    current = Interlocked.CompareExchange<MainForm9.LinkState>(ref this.linkState, combined, previous);
                }
                while (current != previous);
            }
        }
    }
}

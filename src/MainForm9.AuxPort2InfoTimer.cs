/*
 * Each time the timer fires, it writes text out through the second auxiliary port of the radio
 * link.
 */
using System.Timers;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        public void OnTimerElapsed2(object sender, ElapsedEventArgs e)
        {
            // The field ifGeneralInfo comes first, followed by the embedded string.
            radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(0x4666));
        }
    }
}

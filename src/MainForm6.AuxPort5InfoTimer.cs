/*
 * On each report timer tick, writes ifGeneralInfo followed by embedded string 18086 to radioLink's
 * auxPort5.
 */
using System.Windows.Forms;
using System.Timers;


namespace RadioControl
{
    public partial class MainForm6 : Form,
        IRecordStore
    {


        public void OnReportTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The embedded string is read again on every tick, not cached between ticks.
            radioLink.auxPort5.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }
    }
}

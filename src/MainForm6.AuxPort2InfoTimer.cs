/*
 * Each elapsed timer event writes ifGeneralInfo followed by embedded string 18086 to
 * radioLink.auxPort2.
 */
using System.Windows.Forms;
using System.Timers;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {

        public void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Both parts are joined first, so they go out in a single Write call.
            radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }
    }
}

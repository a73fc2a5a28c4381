/*
 * On each timer tick, writes ifGeneralInfo followed by embedded string 18086 to
 * radioLink.auxPort3.
 */
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        public void OnTimerElapsed2(object sender, System.Timers.ElapsedEventArgs e)
        {
            radioLink.auxPort3.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }
    }
}

/*
 * On each timer tick, writes ifGeneralInfo plus an embedded string to radioLink.auxPort5.
 */
using System.Timers;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {

        public void OnTimerElapsed(object sender, ElapsedEventArgs ea)
        {
            // Concatenating first sends both strings in a single write.
            radioLink.auxPort5.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }
    }
}

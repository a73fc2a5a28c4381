/*
 * On each elapsed event of a System.Timers timer, writes the general-info text and an embedded
 * string to auxiliary port 5.
 */
using System.Timers;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {


        public void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The embedded string is appended after ifGeneralInfo, and both go out in one Write
            // call.
            radioLink.auxPort5.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }
    }

}

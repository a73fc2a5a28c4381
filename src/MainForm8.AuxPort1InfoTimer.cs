/*
 * On each timer tick, writes ifGeneralInfo plus an embedded string to the radio link's auxiliary
 * port.
 */
using System.Windows.Forms;
using System.Timers;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        public void OnTimerElapsed3(object sender, ElapsedEventArgs e)
        {
            // Any write failure is swallowed, so that tick sends nothing.
            try
            {
                radioLink.auxPort.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
            }
            catch
            {

            }
        }
    }
}

/*
 * Sends ifGeneralInfo followed by an embedded string out through radioLink.auxPort5 each time this
 * timer handler runs.
 */
using System.Timers;
using System.Windows.Forms;
namespace RadioControl {
    public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore {


        public void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The message is ifGeneralInfo first, then the string read at index 18086.
            radioLink.auxPort5.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }
    }
}

/*
 * Each timer tick writes ifGeneralInfo plus a stored string to the auxiliary port.
 */
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm4 : Form, IRecordStore {

        public void OnTimerElapsed3(object sender, System.Timers.ElapsedEventArgs e) {
            // Any exception from the write is swallowed and the tick simply ends.
            try {
                radioLink.auxPort.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
            }
            catch {
            }
        }
    }
}

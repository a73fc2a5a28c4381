/*
 * On each timer elapse, writes ifGeneralInfo followed by an embedded string to radioLink's
 * auxPort3.
 */
using System.Windows.Forms;
namespace RadioControl {
public partial class MainForm4 : Form, IRecordStore {
public void OnTimerElapsed4(object sender, System.Timers.ElapsedEventArgs e) {
	radioLink.auxPort3.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
}
} // MainForm4
} // RadioControl

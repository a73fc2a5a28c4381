/*
 * On each timer tick, writes ifGeneralInfo followed by an embedded string to radioLink's auxPort4.
 */
namespace RadioControl
{
public partial class MainForm6 : System.Windows.Forms.Form, IRecordStore
{
    public void OnTick(object
    sender,
    System.Timers.ElapsedEventArgs e) {
        radioLink.auxPort4.Write(ifGeneralInfo +
        EmbeddedStrings.ReadString(18086));
    }
}
}

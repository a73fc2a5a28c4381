/*
 * Each timer tick writes the general-info text, followed by a fixed embedded string, to the second
 * auxiliary port.
 */
namespace RadioControl
{
    public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore
    {
        public void OnReportTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }
    }
}

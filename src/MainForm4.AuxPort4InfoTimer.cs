/*
 * Handles a timer's elapsed event by writing ifGeneralInfo followed by an embedded string to
 * auxPort4.
 */
namespace RadioControl
{
    public partial class MainForm4 : System.Windows.Forms.Form, IRecordStore
    {
        public void OnTimerElapsed2(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.radioLink.auxPort4.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }
    }
}

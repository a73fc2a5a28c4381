/*
 * Each timer tick writes ifGeneralInfo followed by an embedded string to radioLink.auxPort3.
 */
namespace RadioControl
{
    public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore
    {
        public void OnTimerElapsed5(object sender,
            System.Timers.ElapsedEventArgs e)
        {
            // Resource 18086 is read again on every tick.
            radioLink.auxPort3.Write(ifGeneralInfo +
                                     EmbeddedStrings.ReadString(18086));
        }
    }
}

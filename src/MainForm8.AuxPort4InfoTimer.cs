/*
 * On each timer tick, writes the general info plus an embedded string to auxiliary port 4.
 */
namespace RadioControl
{
	public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore
	{
		public void OnTimerElapsed2(object sender, System.Timers.ElapsedEventArgs e)
		{
            radioLink.auxPort4.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));

        }
    }
}

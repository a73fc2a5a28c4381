/*
 * On each timer tick, writes the general-info text plus a stored suffix to the auxiliary port.
 */
namespace RadioControl
{
	public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore
	{
		

		 public void OnTimerElapsed4(object sender, System.Timers.ElapsedEventArgs e)
        {
			// Any exception from the write is caught and ignored, so that tick's send is simply
			// skipped.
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

using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {

        /// <summary>
        /// Send values in regular intervals
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnReportTimerElapsed2(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Write failures are swallowed so an unopened or failed port never ends the timer tick
            // or stops later reports.
            try
            {
                // Sends the general status text with the fixed suffix appended.
                radioLink.auxPort.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
            }
            catch
            { }
        }

        
    }
}

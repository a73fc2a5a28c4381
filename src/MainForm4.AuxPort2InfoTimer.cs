/*
 * Each report timer tick sends ifGeneralInfo followed by embedded string 18086 out through
 * radioLink.auxPort2.
 */
using System;

namespace RadioControl
{
    public partial class MainForm4 : System.Windows.Forms.Form, IRecordStore
    {
        public void OnReportTimerElapsed(Object source, System.Timers.ElapsedEventArgs e)
        {
            // The embedded string is read again on every tick rather than cached.
            radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }

    }
}

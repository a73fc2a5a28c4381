using System.IO.Ports;
using NAudio.Wave;

namespace RadioControl
{
    /// <summary>
    /// The members the radio window MainForm4 calls on its link (radioLink) beside those in
    /// MainForm3.cs.
    /// </summary>
    public partial class MainForm3
    {
        private MainForm4 radioWindow4;

        /// <summary>
        /// Set while a refresh of the radio window waits to run; the window clears it once the
        /// refresh ran.
        /// </summary>
        public bool refreshPending;

        /// <summary>
        /// Commands that aux programs send to the VFO A are rewritten for the VFO B while both of
        /// these are set: the first allows it, the second says the radio works split.
        /// </summary>
        public bool SwapVfoEnabled;
        public bool SwapVfoActive;

        /// <summary>
        /// Reads again whether the radio's port and the aux ports are open.
        /// </summary>
        public void UpdateStatus()
        {
            IsPortOpen = IsOpenPort(port);
            IsAuxPortConnected = IsOpenPort(auxPort);
            IsAuxPort2Connected = IsOpenPort(auxPort2);
            IsAuxPort3Connected = IsOpenPort(auxPort3);
            IsAuxPort4Connected = IsOpenPort(auxPort4);
            IsAuxPort5Connected = IsOpenPort(auxPort5);
            IsAuxPort6Connected = IsOpenPort(auxPort6);
        }

        private static bool IsOpenPort(SerialPort serial) => serial != null && serial.IsOpen;

        /// <summary>
        /// Creates the radio window MainForm4 on this link and shows it; a window already open is
        /// brought to the front.
        /// </summary>
        public MainForm4 ShowRadioWindow4()
        {
            if (radioWindow4 == null || radioWindow4.IsDisposed)
                radioWindow4 = new MainForm4(this);
            radioWindow4.Show();
            radioWindow4.BringToFront();
            return radioWindow4;
        }
    }
}

using System.IO;
using ElmeLix.Properties;

namespace RadioControl
{
    /// <summary>
    /// The members of the radio link that the radio window MainForm9 calls, and the window itself
    /// as the main window opens it.
    /// </summary>
    public partial class MainForm3
    {
        public MainForm9 RadioWindow9;

        /// <summary>
        /// Set by a window while it changes band; the band buttons clear it when done.
        /// </summary>
        public bool isBandChanging;

        /// <summary>
        /// Frequency patch for the aux-port clients: when both are on, an FA set from a client is
        /// rewritten before it reaches the radio.
        /// </summary>
        public bool KenwoodToYaesu;
        public bool RTXInvertFrequency;

        /// <summary>
        /// Drops what the radio sent and what waits to be sent, after the radio has answered a
        /// command with an error.
        /// </summary>
        public void ClearBuffers()
        {
            lock (portLock)
            {
                if (port == null || !port.IsOpen)
                    return;
                try
                {
                    port.DiscardInBuffer();
                    port.DiscardOutBuffer();
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Takes the scope settings as the configuration window last saved them.
        /// </summary>
        public void RefreshScopeSettings() => Settings.Default.Reload();

        /// <summary>
        /// Opens the radio window MainForm9 on this link. It is the full window of the radios that
        /// its DetectModel tells apart by their identification (the compact window MainForm6 serves
        /// the same radios when the MiniInterface setting is on), so the main window opens it once
        /// the radio has answered, with MiniInterface off.
        /// </summary>
        public MainForm9 ShowRadioWindow9()
        {
            RadioWindow9 = new MainForm9(this);
            RadioWindow9.Show();
            return RadioWindow9;
        }
    }
}

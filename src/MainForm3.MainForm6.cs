using System.Drawing;
using ElmeLix.Properties;
using NAudio.Wave;

namespace RadioControl
{
    /// <summary>
    /// The members of the radio link that the mini radio window, MainForm6, calls.
    /// </summary>
    public partial class MainForm3
    {
        /// <summary>
        /// Set while the network link streams the radio's audio.
        /// </summary>
        public bool isAudioStreaming;

        /// <summary>
        /// The player of the network link's receive audio.
        /// </summary>
        public WaveOutEvent AudioOutput;

        /// <summary>
        /// A VFO A set command that a program on an aux port sends is rewritten before it goes to
        /// the radio only while both flags are set.
        /// </summary>
        public bool TransverterEnabled;
        public bool TransverterActive;
        public bool AuxRewriteEnabled => TransverterEnabled;
        public bool AuxRewriteActive => TransverterActive;
        public bool IsTranslatingCommands => TransverterEnabled;
        public bool UsesShortFrequencyFormat => TransverterActive;

        public bool canOpenAux => IsPortOpen;
        public bool IsCommandServerConnected => IsPortOpen;
        public bool IsAuxPortOpen => IsAuxPortConnected;

        // Each aux port that is open at the window's start gets its polling thread.
        public bool EnableLogging => IsAuxPortConnected;
        public bool EnablePttPolling => IsAuxPort2Connected;
        public bool EnableScan => IsAuxPort3Connected;
        public bool EnableMutePolling => IsAuxPort4Connected;
        public bool EnableAlarm => IsAuxPort5Connected;
        public bool EnableStatus => IsAuxPort6Connected;

        /// <summary>
        /// The colour of a button that is on, from the ButtonOnColor setting.
        /// </summary>
        public Color ButtonOnColor => ColorTranslator.FromHtml(Settings.Default.ButtonOnColor);
        public Color IndicatorColor => ButtonOnColor;

        // Other names the window uses for SendCommand.
        public string SendReceive(string command, bool waitForReply) => SendCommand(command, waitForReply);
        public string EnqueueCommand(string command, bool waitForReply) => SendCommand(command, waitForReply);
        public string slc(string command, bool waitForReply) => SendCommand(command, waitForReply);
        public string TranslateCommand(string command, bool waitForReply) => SendCommand(command, waitForReply);
        public string QueryDeviceState(string command, bool waitForReply) => SendCommand(command, waitForReply);
        public string ReadValue(string command, bool waitForReply) => SendCommand(command, waitForReply);
        public string ReadBoolSetting(string command, bool waitForReply) => SendCommand(command, waitForReply);

        /// <summary>
        /// Drops what the radio sent that no one has read, so that the next answer read is the
        /// answer to the next command.
        /// </summary>
        public void DiscardPendingInput()
        {
            lock (portLock)
            {
                if (port != null && port.IsOpen)
                    port.DiscardInBuffer();
            }
        }

        /// <summary>
        /// After the radio answered a command with its error reply.
        /// </summary>
        public void RecoverFromError() => DiscardPendingInput();

        public void Reconnect() => TryOpenMainPort();

        public void RefreshSettings() => Settings.Default.Reload();

        // The transmit requests (TX1;, TX0;) and key requests (KY1;, KY0;) of a program on an aux
        // port.
        public void KeyTransmitter() => TransmitOn();
        public void UnkeyTransmitter() => TransmitOff();
        public void RunAuxActionA() => SetNetworkTransmit(true);
        public void Flip8ClarifierButtons() => SetNetworkTransmit(true);
        public void EnableRemote() => SetNetworkTransmit(true);
        public void DisableSplit() => SetNetworkTransmit(true);
        public void RunAuxActionB() => SetNetworkTransmit(false);
        public void Flip9ClarifierButtons() => SetNetworkTransmit(false);
        public void DisableRemote() => SetNetworkTransmit(false);
        public void EnableSplit() => SetNetworkTransmit(false);

        /// <summary>
        /// On the network link the transmitter is keyed with the radio's transmit command and the
        /// link's audio goes out while TransmitState is active.
        /// </summary>
        private void SetNetworkTransmit(bool on)
        {
            TransmitState.Active = on;
            if (on)
                TransmitOn();
            else
                TransmitOff();
        }

        /// <summary>
        /// Opens the mini radio window, MainForm6, on this link. The window hides this one when
        /// it has loaded and ends the program when it closes.
        /// </summary>
        public MainForm6 ShowMainForm6()
        {
            var window = new MainForm6(this);
            window.Show();
            return window;
        }
    }
}

using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    /// <summary>
    /// The main window. It owns the link to the radio: the CAT port named by the ComPort and
    /// BaudRate settings, and the aux ports that other programs share the radio through.
    /// </summary>
    public partial class MainForm3 : Form
    {
        /// <summary>
        /// Identification read; the radio answers it with its model id.
        /// </summary>
        private const string IdentificationRead = "ID;";
        private const char CatTerminator = ';';
        /// <summary>
        /// How long, in milliseconds, a command longer than a short read waits for an answer.
        /// </summary>
        private const int LongCommandAnswerTime = 150;

        private readonly object portLock = new object();

        public SerialPort port;
        public SerialPort auxPort;
        public SerialPort auxPort2;
        public SerialPort auxPort3;
        public SerialPort auxPort4;
        public SerialPort auxPort5;
        public SerialPort auxPort6;

        public bool IsPortOpen;
        /// <summary>
        /// Why the last TryOpenMainPort failed: 1 when the configured port opened but the radio did
        /// not answer, 2 when the port could not be opened at all.
        /// </summary>
        public int PortErrorCode;
        public bool IsAuxPortConnected;
        public bool IsAuxPort2Connected;
        public bool IsAuxPort3Connected;
        public bool IsAuxPort4Connected;
        public bool IsAuxPort5Connected;
        public bool IsAuxPort6Connected;
        public bool IsRemoteConnected;
        public bool isCwSkimmerEnabled;
        public bool isLicenseValid;

        public bool isKeyerActive;
        /// <summary>
        /// The radio's last answer to a mode read, kept by the window that read it.
        /// </summary>
        public string LastModeResponse;

        /// <summary>
        /// The model id from the radio's answer to the identification read.
        /// </summary>
        public string RadioId { get; private set; } = "";

        public MainForm3()
        {
            Text = "Radio Control";
            CheckLicence();
            Load += MainForm3_Load;
            Shown += MainForm3_Shown;
            FormClosing += MainForm3_FormClosing;
        }

        private void MainForm3_Load(object sender, EventArgs e)
        {
            StartServers();
            if (Settings.Default.FirstRun)
                ImportSettings();
            if (Settings.Default.FirstRun || string.IsNullOrEmpty(Settings.Default.ConnectionType))
                ShowSetup();
            else if (Settings.Default.ConnectionType == "Serial")
                TryOpenMainPort();
        }

        /// <summary>
        /// The radio window opens once this window shows, since it hides this one.
        /// </summary>
        private void MainForm3_Shown(object sender, EventArgs e)
        {
            if (IsPortOpen)
                ShowRadioWindow();
        }

        /// <summary>
        /// Opens the setup window, MainForm7, owned by this window.
        /// </summary>
        partial void ShowSetup();

        /// <summary>
        /// Opens the radio window for the connected radio.
        /// </summary>
        partial void ShowRadioWindow();

        /// <summary>
        /// Sets isLicenseValid from the program's licence check.
        /// </summary>
        partial void CheckLicence();

        /// <summary>
        /// Takes the settings from an earlier installation's settings file, if there is one.
        /// </summary>
        partial void ImportSettings();

        /// <summary>
        /// Starts and stops the servers that other programs reach the radio through.
        /// </summary>
        partial void StartServers();
        partial void StopServers();

        private void MainForm3_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopServers();
            foreach (SerialPort p in new[] { port, auxPort, auxPort2, auxPort3, auxPort4, auxPort5, auxPort6 })
                ClosePort(p);
        }

        /// <summary>
        /// Opens the radio's port from the settings and asks the radio for its id. True only when
        /// the radio answered; IsPortOpen and PortErrorCode tell the outcome.
        /// </summary>
        public bool TryOpenMainPort()
        {
            ClosePort(port);
            IsPortOpen = false;
            port = OpenPort(Settings.Default.ComPort, Settings.Default.BaudRate);
            if (port == null)
            {
                PortErrorCode = 2;
                return false;
            }
            string answer = SendCommand(IdentificationRead, true);
            if (answer.Length > 2 && answer.StartsWith(IdentificationRead.Substring(0, 2)))
            {
                RadioId = answer.Substring(2);
                PortErrorCode = 0;
                IsPortOpen = true;
                return true;
            }
            ClosePort(port);
            port = null;
            PortErrorCode = 1;
            return false;
        }

        public bool TryOpenAuxPort() => (auxPort = ReopenPort(auxPort, Settings.Default.AUXComPort, Settings.Default.AUXBaudRate)) != null;
        public bool TryOpenAuxPort2() => (auxPort2 = ReopenPort(auxPort2, Settings.Default.AUXComPort2, Settings.Default.AUXBaudRate2)) != null;
        public bool TryOpenAuxPort3() => (auxPort3 = ReopenPort(auxPort3, Settings.Default.AUXComPort3, Settings.Default.AUXBaudRate3)) != null;
        public bool TryOpenAuxPort4() => (auxPort4 = ReopenPort(auxPort4, Settings.Default.AUXComPort4, Settings.Default.AUXBaudRate4)) != null;
        public bool TryOpenAuxPort5() => (auxPort5 = ReopenPort(auxPort5, Settings.Default.AUXComPort5, Settings.Default.AUXBaudRate5)) != null;
        public bool TryOpenAuxPort6() => (auxPort6 = ReopenPort(auxPort6, Settings.Default.AUXComPort6, Settings.Default.AUXBaudRate6)) != null;

        /// <summary>
        /// Writes a CAT command to the radio and returns the radio's answer without its
        /// terminator, as the windows relay it with their own. A short read (at most three
        /// characters before its terminator, such as FA; or AG0;) is given the port's whole read
        /// time; a longer command, which may be a read with parameters or a set that gets no
        /// answer, only a short while. An unterminated command, or one that nothing answers in
        /// time, gives an empty answer. eventDisplay is the callers' flag for showing the exchange.
        /// </summary>
        public string SendCommand(string command, bool eventDisplay)
        {
            lock (portLock)
            {
                if (port == null || !port.IsOpen || string.IsNullOrEmpty(command))
                    return "";
                int readTimeout = port.ReadTimeout;
                try
                {
                    port.DiscardInBuffer();
                    port.Write(command);
                    if (command[command.Length - 1] != CatTerminator)
                        return "";
                    if (command.Length > 4)
                        port.ReadTimeout = LongCommandAnswerTime;
                    return port.ReadTo(CatTerminator.ToString());
                }
                catch (Exception e) when (e is TimeoutException || e is IOException || e is InvalidOperationException)
                {
                    return "";
                }
                finally
                {
                    port.ReadTimeout = readTimeout;
                }
            }
        }

        /// <summary>
        /// Reads the radio's next answer without its terminator; empty when nothing comes in time.
        /// </summary>
        public string ReadResponse()
        {
            lock (portLock)
            {
                if (port == null || !port.IsOpen)
                    return "";
                try
                {
                    return port.ReadTo(CatTerminator.ToString());
                }
                catch (Exception e) when (e is TimeoutException || e is IOException || e is InvalidOperationException)
                {
                    return "";
                }
            }
        }

        public int BytesToRead() => port != null && port.IsOpen ? port.BytesToRead : 0;

        public void TransmitOn() => SendCommand("TX1;", false);

        /// <summary>
        /// An aux-port client's power requests, which the link handles itself: the state read and
        /// the switch-on.
        /// </summary>
        public string QueryPower() => SendCommand("PS;", true);

        public void PowerOn() => SendCommand("PS1;", false);

        public void TransmitOff() => SendCommand("TX0;", false);

        private static SerialPort ReopenPort(SerialPort current, string name, string baudRate)
        {
            ClosePort(current);
            return OpenPort(name, baudRate);
        }

        private static SerialPort OpenPort(string name, string baudRate)
        {
            int baud;
            if (string.IsNullOrEmpty(name) || !int.TryParse(baudRate, out baud))
                return null;
            // The aux clients' loops read whole commands with ReadLine.
            var serial = new SerialPort(name, baud, Parity.None, 8, StopBits.One)
            {
                ReadTimeout = 1000,
                WriteTimeout = 1000,
                NewLine = CatTerminator.ToString()
            };
            try
            {
                serial.Open();
                return serial;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is InvalidOperationException)
            {
                serial.Dispose();
                return null;
            }
        }

        private static void ClosePort(SerialPort serial)
        {
            if (serial == null)
                return;
            try
            {
                if (serial.IsOpen)
                    serial.Close();
            }
            catch (IOException)
            {
            }
            serial.Dispose();
        }
    }
}

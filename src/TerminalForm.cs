/*
 * Sets up a terminal window: the constructor builds the controls, picks and loads a message file,
 * applies the send colours and font from the settings, starts a background worker running
 * PollKeyerPort and gives LogTable its columns. When AssignTerminalFileToMode is on, the file is
 * chosen from single letters taken out of values that the record store resolves. Otherwise the
 * last saved TerminalMessageFileName is loaded. Field initializers run before the constructor
 * body, so the embedded texts, the DXKeeper endpoint and the TCP socket all exist before
 * BuildLayout. The settings and the record store are the only inputs the constructor reads.
 */
using System;
namespace RadioControl
{
    public partial class TerminalForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Allocated as 16 rows by 2 columns in the constructor, before any LoadConfig or
        /// ApplyButtonTips call there, so those calls never find it null.
        /// </summary>
        private string[,] buttonTips;
        private System.Drawing.Font baseFont;
        /// <summary>
        /// The three send* fields are copied back from logBox after the settings are assigned to
        /// it, so they hold the values the control actually took.
        /// </summary>
        private System.Drawing.Font sendFont;
        private System.Drawing.Color baseForeColor;
        private System.Drawing.Color sendForeColor;
        private System.Drawing.Color baseBackColor;
        private System.Drawing.Color sendBackColor;
        /// <summary>
        /// Hides the backing field from debugger variable windows, so only the helpOpen property
        /// shows there; the same holds for the next two fields.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool helpOpenState;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool qrzOpenState;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string keyValue;
        private string pendingText;
        private int retryCount;
        /// <summary>
        /// Parsed from HTML colour text in the constructor; if that text is invalid, the exception
        /// is caught and this stays at its default empty colour.
        /// </summary>
        private System.Drawing.Color buttonOnColor;
        public System.Drawing.Color ButtonOnBackColor;
        private string callPrefix;
        private string secondaryMode;
        private string statusText;
        private string outputText;
        private int outputLength;
        private string hostName;
        private System.ComponentModel.BackgroundWorker initWorker;
        public byte[] ReceiveBuffer;
        private byte lastByte;
        private const int bufferSize = 136;
        public string CallSign2;
        public string[] LookupFields;
        private string LookupSummary;
        public string[] HistoryLines;
        private System.Windows.Forms.Form ViewerWindow;
        private QrzForm lookupForm;
        private System.Data.OleDb.OleDbConnection DatabaseConnection;
        private System.Data.OleDb.OleDbDataAdapter dataAdapter;
        public string LogPath;
        public string ContactFilePath;
        public string LatitudeValue;
        public string CallSign;
        public string ModeText;
        public string BandText;
        public string GridSquare;
        public string Frequency2;
        private LogForm LogViewer;
        public double Frequency;
        private System.Windows.Forms.Form ownerForm;
        private System.Net.Sockets.UdpClient udpClient;
        private System.Drawing.Color highlightColor;
        private System.Drawing.Color menuBackColor;
        private System.Windows.Forms.RichTextBox logBox;
        private System.Windows.Forms.ToolStripMenuItem SettingsMenuItem;
        public System.Windows.Forms.ToolStripMenuItem LogMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsMenuItem;
        public System.Windows.Forms.ToolStripMenuItem OptionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectMenuItem;
        public System.Windows.Forms.ToolStripMenuItem SettingsMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.Panel sendPanel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.ContextMenuStrip sendContextMenu;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TrackBar speedTrackBar;
        private System.Windows.Forms.Label frequencyLabel;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.TextBox NameBox;
        private System.Windows.Forms.TextBox CityBox;
        private System.Windows.Forms.TextBox CallsignBox;
        private System.Windows.Forms.Button LookupButton;
        private System.Windows.Forms.SaveFileDialog saveDialog;
        public System.Windows.Forms.Label ClockLabel;
        public System.Windows.Forms.CheckBox AutoRecord;
        private System.Windows.Forms.ToolStripMenuItem ttsMenuItem;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.Button f10Button;
        private System.Windows.Forms.ContextMenuStrip slotMenu;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button clearLogButton;
        private System.Windows.Forms.Button f1Button;
        private System.Windows.Forms.Button f2Button;

        private System.Windows.Forms.OpenFileDialog openDialog;
        private System.Windows.Forms.Button f4Button;
        private System.Windows.Forms.Button downButton;
        private System.Windows.Forms.Button f6Button;
        private System.Windows.Forms.Button f7Button;
        private System.Windows.Forms.Panel macroPanel;
        private System.Windows.Forms.Button f8Button;
        private System.Windows.Forms.Button f9Button;
        private System.Windows.Forms.Panel rigPanel;
        private System.Windows.Forms.Panel logPanel;
        private System.Windows.Forms.Panel toolbarPanel;
        private string selectedValue = "";
        private object lockObject = new object();
        /// <summary>
        /// These texts are read once per form instance while the field initializers run, before the
        /// constructor body starts.
        /// </summary>
        private string promptHeader = EmbeddedStrings.ReadString(127099);
        private string promptFooter = EmbeddedStrings.ReadString(127112);
        private string connectedText = EmbeddedStrings.ReadString(119126);
        private string disconnectedText = EmbeddedStrings.ReadString(119139);
        private string busyText = EmbeddedStrings.ReadString(119071);
        private string idleText = EmbeddedStrings.ReadString(119107);
        private string errorText = EmbeddedStrings.ReadString(119154);
        private string warningText = EmbeddedStrings.ReadString(127121);
        private string infoText = EmbeddedStrings.ReadString(119311);
        public string LastCallsign = "";
        private bool isBusy = false;
        private int currentIndex = 0;
        private bool isConnected = false;
        private bool isTransmitting = false;
        private bool isListening = false;
        private int sendDelay = 150;
        private int receiveDelay = 200;
        private IRecordStore Config = null;
        /// <summary>
        /// Created here but neither given a handler nor started by the constructor.
        /// </summary>
        private System.ComponentModel.BackgroundWorker statusWorker = new System.ComponentModel.BackgroundWorker();
        private bool isSaving = false;
        private System.Data.DataTable contactTable = new System.Data.DataTable();
        private int selectedRow = 0;
        private bool isDirty = false;
        private System.Windows.Forms.ToolTip hintToolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Never read. Its encoding name is one of the hidden texts, and GetEncoding throws on the
        /// empty name they read as, which would fail the construction, so it is not looked up.
        /// </summary>
        private System.Text.Encoding textEncoding;
        private bool autoScroll = true;
        private bool isEchoEnabled = true;
        private string QueriedCallsign = "";
        public bool IsPendingEdit = true;
        private string headerText = EmbeddedStrings.ReadString(127161);
        public string CommandBuffer = "";
        public bool IsCatConnected = false;
        public bool IsReadOnly = false;
        public bool IsContestMode = false;
        public bool IsSatelliteMode = false;
        public bool IsRepeaterMode = false;
        public bool IsMuted = false;
        public System.Data.DataTable LogTable = new System.Data.DataTable();
        /// <summary>
        /// Built while the form is constructed: IPAddress.Parse throws on malformed address text,
        /// Convert.ToInt32 throws on a non-numeric port, and IPEndPoint rejects a port outside 0 to
        /// 65535. Any of these makes the constructor fail before BuildLayout runs.
        /// </summary>
        private System.Net.IPEndPoint dxKeeperEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ElmeLix.Properties.Settings.Default.DXKeeperIP), System.Convert.ToInt32(ElmeLix.Properties.Settings.Default.DXKeeperPort));
        /// <summary>
        /// An IPv4 TCP socket, created unconnected; each form instance owns its own socket.
        /// </summary>
        private System.Net.Sockets.Socket dxKeeperSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
        public bool IsLookupBlocked = false;
        public bool IsAutoLogging = false;
        public bool IsVerbose = false;
        public int PollInterval = 20;
        public int RetryAttempts = 0;
        public int ErrorCount = 0;
        public string CommandPrefix = EmbeddedStrings.ReadString(46183);
        private bool isLoaded = false;
        private bool isClosing = false;
        private System.Data.DataTable historyTable = new System.Data.DataTable();
        /// <summary>
        /// Copied from the settings once in the constructor, so a later change to the setting does
        /// not switch this instance's branch.
        /// </summary>
        private bool useModeFileAssignment = false;
        public bool IsFrequencyLocked = false;
        public bool IsQsoMode = false;
        public bool IsOperatorMode = false;
        private bool IsLookupWarned = false;
        private System.Windows.Forms.Button cancelButton;
        private System.ComponentModel.IContainer components = null;
        public TerminalForm(IRecordStore recordStore)
        {
            // Must run first: it creates logBox and the other controls that the try block below
            // assigns to, which would otherwise still be null.
            BuildLayout();
            // Stored before the mode branch, because that branch calls ResolveAlias and later code
            // calls GetSource on it.
            Config = recordStore;
            buttonTips = new string[16, 2];

            useModeFileAssignment = ElmeLix.Properties.Settings.Default.AssignTerminalFileToMode;

            if (useModeFileAssignment)
            {
                // The mode letter is the third character of the resolved value, for example "C"
                // from "ABCDE". Substring throws if the value has fewer than three characters, and
                // this call is outside the try, so the constructor then fails.
                callPrefix = Config.ResolveAlias(EmbeddedStrings.ReadString(125011));
                callPrefix = callPrefix.Substring(2, 1);

                // Either of two letters selects the CW message file.
                if (callPrefix == EmbeddedStrings.ReadString(17680) || callPrefix == EmbeddedStrings.ReadString(23816))
                {
                    // With an empty file setting nothing is loaded and TerminalMessageFileName
                    // keeps its old value.
                    if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.CWTerminalFile))
                    {
                        LoadConfig(ElmeLix.Properties.Settings.Default.CWTerminalFile);

                        // Updated only after LoadConfig returns, so a load that throws leaves the
                        // saved name unchanged.
                        ElmeLix.Properties.Settings.Default.TerminalMessageFileName = ElmeLix.Properties.Settings.Default.CWTerminalFile;
                    }
                }
                else
                {
                    // For these two letters a second letter, taken from another resolved value,
                    // decides between the RTTY and PSK files. Any other first letter loads no
                    // file.
                    if (callPrefix == EmbeddedStrings.ReadString(17651) || callPrefix == EmbeddedStrings.ReadString(23822))
                    {
                        secondaryMode = Config.ResolveAlias(EmbeddedStrings.ReadString(125018));
                        // The same three-character rule as above applies here, again outside the
                        // try.
                        secondaryMode = secondaryMode.Substring(2, 1);

                        // A second letter that matches neither comparison loads nothing.
                        if (secondaryMode == EmbeddedStrings.ReadString(17654))
                        {
                            if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.RTTYTerminalFile))
                            {
                                LoadConfig(ElmeLix.Properties.Settings.Default.RTTYTerminalFile);

                                ElmeLix.Properties.Settings.Default.TerminalMessageFileName = ElmeLix.Properties.Settings.Default.RTTYTerminalFile;
                            }
                        }
                        else if (secondaryMode == EmbeddedStrings.ReadString(17680))
                        {
                            if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.PSKTerminalFile))
                            {
                                LoadConfig(ElmeLix.Properties.Settings.Default.PSKTerminalFile);

                                ElmeLix.Properties.Settings.Default.TerminalMessageFileName = ElmeLix.Properties.Settings.Default.PSKTerminalFile;
                            }
                        }
                    }
                }

                // Runs on every path through the mode branch, even when no file was loaded; the
                // else branch below never calls it.
                ApplyButtonTips();
            }
            else
            {
                // The plain path: reload whatever file name was last saved, if there is one.
                if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.TerminalMessageFileName))
                {
                    LoadConfig(ElmeLix.Properties.Settings.Default.TerminalMessageFileName);
                }
            }

            // The assignments run in order, so a failure stops the rest. For example, if the
            // ButtonOnColor text cannot be parsed, logBox has its colours and font, but both
            // button colours stay at their defaults. The error is shown in a message box and
            // construction continues.
            try
            {
                logBox.ForeColor = ElmeLix.Properties.Settings.Default.SendFontColor;
                sendForeColor = logBox.ForeColor;
                logBox.BackColor = ElmeLix.Properties.Settings.Default.SendFontBackColor;
                sendBackColor = logBox.BackColor;
                logBox.Font = ElmeLix.Properties.Settings.Default.SendFont;
                sendFont = logBox.Font;

                string buttonOnColorText = ElmeLix.Properties.Settings.Default.ButtonOnColor;
                buttonOnColor = System.Drawing.ColorTranslator.FromHtml(buttonOnColorText);

                string buttonOnBackColorText = ElmeLix.Properties.Settings.Default.buttonOnBackColor;
                ButtonOnBackColor = System.Drawing.ColorTranslator.FromHtml(buttonOnBackColorText);
            }
            catch (System.Exception ex)
            {
                // The exception text is appended to the message, so the user sees its type and
                // message.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(14414) + ex);
            }

            // Read after the settings step, so it runs even when that step failed.
            hostName = Config.GetSource();

            // This single string column, named as the queue's readers read it, is the only schema
            // contactTable has. Rows added elsewhere must fit it.
            System.Data.DataColumn contactColumn = contactTable.Columns.Add("keyerData", typeof(string));

            // The worker starts PollKeyerPort on a thread-pool thread while the constructor is
            // still running. PollKeyerPort can therefore run before LookupFields and LogTable's
            // columns below exist.
            initWorker = new System.ComponentModel.BackgroundWorker();
            // This only lets CancelAsync set CancellationPending; the DoWork handler has to check
            // that flag for cancellation to take effect.
            initWorker.WorkerSupportsCancellation = true;
            initWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(PollKeyerPort);
            initWorker.RunWorkerAsync();

            // Twenty slots, all null until something fills them.
            LookupFields = new string[20];

            // Twenty string columns, added in this order, so a column's position here is its index
            // in LogTable. Adding two columns with the same name throws, which would fail the
            // constructor.
            System.Data.DataColumn logColumn1 = LogTable.Columns.Add(EmbeddedStrings.ReadString(48285), typeof(string));
            System.Data.DataColumn logColumn2 = LogTable.Columns.Add(EmbeddedStrings.ReadString(119801), typeof(string));
            System.Data.DataColumn logColumn3 = LogTable.Columns.Add(EmbeddedStrings.ReadString(119829), typeof(string));
            System.Data.DataColumn logColumn4 = LogTable.Columns.Add(EmbeddedStrings.ReadString(122284), typeof(string));
            System.Data.DataColumn logColumn5 = LogTable.Columns.Add(EmbeddedStrings.ReadString(119863), typeof(string));
            LogTable.Columns.Add(EmbeddedStrings.ReadString(119903), typeof(string));
            System.Data.DataColumn logColumn6 = LogTable.Columns.Add(EmbeddedStrings.ReadString(119935), typeof(string));
            System.Data.DataColumn logColumn7 = LogTable.Columns.Add(EmbeddedStrings.ReadString(119953), typeof(string));
            System.Data.DataColumn logColumn8 = LogTable.Columns.Add(EmbeddedStrings.ReadString(48294), typeof(string));
            System.Data.DataColumn logColumn9 = LogTable.Columns.Add(EmbeddedStrings.ReadString(48303), typeof(string));
            System.Data.DataColumn logColumn10 = LogTable.Columns.Add(EmbeddedStrings.ReadString(40204), typeof(string));
            System.Data.DataColumn logColumn11 = LogTable.Columns.Add(EmbeddedStrings.ReadString(48312), typeof(string));
            LogTable.Columns.Add(EmbeddedStrings.ReadString(48340), typeof(string));
            System.Data.DataColumn logColumn12 = LogTable.Columns.Add(EmbeddedStrings.ReadString(48368), typeof(string));
            System.Data.DataColumn logColumn13 = LogTable.Columns.Add(EmbeddedStrings.ReadString(48392), typeof(string));
            System.Data.DataColumn logColumn14 = LogTable.Columns.Add(EmbeddedStrings.ReadString(122275), typeof(string));
            LogTable.Columns.Add(EmbeddedStrings.ReadString(15237), typeof(string));
            System.Data.DataColumn logColumn15 = LogTable.Columns.Add(EmbeddedStrings.ReadString(48418), typeof(string));
            System.Data.DataColumn logColumn16 = LogTable.Columns.Add(EmbeddedStrings.ReadString(127254), typeof(string));
            System.Data.DataColumn logColumn17 = LogTable.Columns.Add(EmbeddedStrings.ReadString(124880), typeof(string));
        }

        /// <summary>
        /// Static, so this lock is shared by every TerminalForm instance rather than held per form.
        /// </summary>
        private static readonly object eventLock = new object();

        /// <summary>
        /// Plain wrapper over helpOpenState with no checks; qrzOpen below works the same way.
        /// </summary>
        public bool helpOpen
        {
            get => helpOpenState;
            set => helpOpenState = value;
        }

        public bool qrzOpen
        {
            get => qrzOpenState;
            set => qrzOpenState = value;
        }
        /// <summary>
        /// Stored only in keyValue, which is hidden from debugger views.
        /// </summary>
        public string ApiKey
        {
            get => keyValue;
            set => keyValue = value;
        }

        /// <summary>
        /// Bounds are treated as half-open: on a 1920×1080 screen at the origin, Right is 1920, so
        /// x = 1919 is on screen and x = 1920 is not. A point in a gap between monitors, or beyond
        /// them all, gives false.
        /// </summary>
        private bool IsPointOnScreen(System.Drawing.Point point)
        {
            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                if (point.X < screen.Bounds.Right && point.X >= screen.Bounds.Left && point.Y >= screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

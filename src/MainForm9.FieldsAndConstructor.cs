/*
 * Defines the form's constructor and its state. The constructor keeps the given MainForm3 in
 * radioLink. It makes the window fully transparent when the saved connection-type setting equals
 * one embedded string. Static fields and DataTables are shared by every MainForm9, while the
 * volatile and private fields belong to each instance. A region of static properties gives named
 * access to the static members Text01 through Text81, Ratio01 and RetryCount. Many text defaults
 * are read through EmbeddedStrings.ReadString with numeric keys when the type or instance
 * initializes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Security.Cryptography;
using NAudio.Wave;


namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Instance field initializers, including the ToolTip, BackgroundWorker, Stopwatch and the
        /// EmbeddedStrings reads, have already run before this body starts, so they exist before
        /// InitializeComponent.
        /// </summary>
        public MainForm9(MainForm3 mainForm)
        {
            // Builds the designer controls first, so any later code that touches a control finds
            // it created.
            InitializeComponent();
            // Kept in a private field so the rest of the class reaches the main form through
            // radioLink and not through a static.
            radioLink = mainForm;
            // Uses string equality, so the window is hidden only on an exact, case-sensitive match
            // with the string read for key 51021; any other setting leaves Opacity at its designer
            // value.
            if (global::ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                // Opacity 0 leaves the form created and shown but invisible, so its controls and
                // event handlers keep working.
                this.Opacity = 0;
            }
        }


        /// <summary>
        /// Static, so one value is shared by all MainForm9 instances and is readable without a
        /// reference to a form.
        /// </summary>
        public static bool AutoConnect = true;

        public static System.Data.DataTable ChannelTable = new System.Data.DataTable();
        /// <summary>
        /// Static and readonly, so a lock taken on it excludes callers across all instances, and
        /// the object can never be swapped out from under a lock.
        /// </summary>
        private static readonly object syncLock = new object();

        public static System.Data.DataTable ChannelList = new System.Data.DataTable();
        /// <summary>
        /// Read once when the type is initialized, not per instance, so every form starts from the
        /// same value until something assigns it.
        /// </summary>
        public static string ActiveMode = EmbeddedStrings.ReadString(20266);
        public static System.Data.DataTable MemoryTable = new System.Data.DataTable();
        public static bool IsPowerOn = false;
        public static bool IsSplitMode = false;

        public static System.Data.DataTable FilterTable = new System.Data.DataTable();

        private MainForm3 radioLink = null;
        private Form frequencyForm = null;

        /// <summary>
        /// Volatile so that a write on one thread is seen by reads on another without a lock; it
        /// does not make read-then-write sequences atomic.
        /// </summary>
        public volatile bool IsActive = true;
        /// <summary>
        /// Starts false, so a new form assumes it is not transmitting until this is set.
        /// </summary>
        public volatile bool Transmitting = false;
        public volatile bool Paused = false;

        private bool isPolling = false;
        private bool isRefreshing = false;
        private bool isSaving = false;
        private bool isConnected = false;

        private bool isUpdatingUi = false;
        private bool isSwitching = false;
        private bool isClosing2 = false;
        /// <summary>
        /// Starts at 1, not 0.
        /// </summary>
        private int closedFormCount = 1;
        private System.Windows.Forms.ToolTip sliderToolTip = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// Starts at 1, so any arithmetic that uses the step has a nonzero value from the first
        /// use.
        /// </summary>
        private int frequencyStep = 1;

        private int lastScrollA = 0;
        private int lastScrollB = 0;
        private int cursorIndex = 0;
        private int caretIndex = 0;

        public string CaptionText = EmbeddedStrings.ReadString(91152);
        public string MessageText = EmbeddedStrings.ReadString(91165);
        public bool Locked = false;

        public bool AutoRefresh = true;

        public bool ShowStatusBar = true;

        public string Band = EmbeddedStrings.ReadString(52755);
        public int Channel = 155;
        /// <summary>
        /// Created with the instance, so radioState is never null after construction.
        /// </summary>
        private StatusNotifier radioState = new StatusNotifier();

        private int activeRadioIndex = 1;

        private bool isClosing = false;
        private bool isBusy = false;

        /// <summary>
        /// Each form owns its own worker, so work started on one form's worker runs apart from
        /// other instances.
        /// </summary>
        private BackgroundWorker backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// A new Stopwatch is stopped with zero elapsed time, and it stays at zero until Start is
        /// called.
        /// </summary>
        private Stopwatch elapsedTimer = new Stopwatch();
        private bool isAutoPolling = true;

        private bool isIdle = true;
        /// <summary>
        /// Both lists start empty rather than null, so Add and Count work without a null check.
        /// </summary>
        private List<string[]> responseLog = new List<string[]>();
        private bool isLogging = false;
        private string lastResponse = "";
        private bool isReady = false;
        private bool isLoaded = false;
        /// <summary>
        /// Each entry is a string array, so a single element can carry several fields.
        /// </summary>
        private List<string[]> pendingCommands = new List<string[]>();

        /// <summary>
        /// With no access modifier, dataSet and bandTable are private instance members, not shared
        /// like the static tables above.
        /// </summary>
        System.Data.DataSet dataSet = new System.Data.DataSet();
        System.Data.DataTable bandTable = new System.Data.DataTable();

        private bool isInitialized = false;
        /// <summary>
        /// Empty strings and 0d mark "nothing read yet" until these are assigned.
        /// </summary>
        private string primaryReadCode = "";
        private double frequencyOffset = 0d;
        private string currentMode = "";

        private bool buttonsShown = false;
        private bool isHandshaking = false;
        private bool editBoxActive = false;
        private bool isKeying = false;
        /// <summary>
        /// Private and per instance, read from embedded strings each time a form is constructed.
        /// </summary>
        private string VersionText = EmbeddedStrings.ReadString(69339);

        private bool isFirstRun = false;
        private string HelpText = EmbeddedStrings.ReadString(76515);

        private int channelIndex = 0;

        /// <summary>
        /// Stays null until something assigns a container to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region "Global data"

        /// <summary>
        /// Each property reads and writes one static member directly, with no check, conversion or
        /// locking. Assigning through a property is the same as assigning that member.
        /// </summary>
        public static string AntennaTuner { get => Text01; set => Text01 = value; }
        public static string agAudio { get => Text02; set => Text02 = value; }
        public static string agSubAudio { get => Text03; set => Text03 = value; }
        public static string anAntenna { get => Text04; set => Text04 = value; }
        public static string anSubAntenna { get => Text05; set => Text05 = value; }
        /// <summary>
        /// The only double in the region, an alias of Ratio01.
        /// </summary>
        public static double bandwidthValue { get => Ratio01; set => Ratio01 = value; }
        public static string bcAutoNotch { get => Text06; set => Text06 = value; }
        public static string bcSubAutoNotch { get => Text07; set => Text07 = value; }
        public static string biBreakIn { get => Text08; set => Text08 = value; }
        public static string bnBand { get => Text09; set => Text09 = value; }
        public static string bnSubBand { get => Text10; set => Text10 = value; }
        public static string bpManualNotch { get => Text11; set => Text11 = value; }
        public static string bpSubManualNotch { get => Text12; set => Text12 = value; }
        public static string bpManualNotchLevel { get => Text13; set => Text13 = value; }
        public static string bpSubManualNotchLevel { get => Text14; set => Text14 = value; }
        /// <summary>
        /// An int alias of RetryCount. Writing clarifierOffsetValue changes RetryCount, and the
        /// reverse.
        /// </summary>
        public static int clarifierOffsetValue { get => RetryCount; set => RetryCount = value; }
        /// <summary>
        /// From here the Text members continue in order from Text15, because RetryCount took the
        /// slot between Text14 and Text15.
        /// </summary>
        public static string cn00Response { get => Text15; set => Text15 = value; }
        public static string cn01Response { get => Text16; set => Text16 = value; }
        public static string coContourAPF { get => Text17; set => Text17 = value; }
        public static string coSubContourAPF { get => Text18; set => Text18 = value; }
        public static string coContourLevel { get => Text19; set => Text19 = value; }
        public static string coSubContourLevel { get => Text20; set => Text20 = value; }
        public static string coAPFLevel { get => Text21; set => Text21 = value; }
        public static string coSubAPFLevel { get => Text22; set => Text22 = value; }
        public static string cwSideTone { get => Text23; set => Text23 = value; }
        public static string faFrequency { get => Text24; set => Text24 = value; }
        public static string fbFrequency { get => Text25; set => Text25 = value; }
        public static string frFunctionRX { get => Text26; set => Text26 = value; }
        public static string fsFastStep { get => Text27; set => Text27 = value; }
        public static string Agc { get => Text28; set => Text28 = value; }
        public static string gtSubAGC { get => Text29; set => Text29 = value; }
        public static string idRadioInfo { get => Text30; set => Text30 = value; }
        public static string ifGeneralInfo { get => Text31; set => Text31 = value; }
        public static string isIFShift { get => Text32; set => Text32 = value; }
        public static string isIFSubShift { get => Text33; set => Text33 = value; }
        public static string km1Message { get => Text34; set => Text34 = value; }
        public static string km2Message { get => Text35; set => Text35 = value; }
        public static string km3Message { get => Text36; set => Text36 = value; }
        public static string km4Message { get => Text37; set => Text37 = value; }
        public static string km5Message { get => Text38; set => Text38 = value; }
        public static string kpKeyerPitch { get => Text39; set => Text39 = value; }
        public static string krKeyer { get => Text40; set => Text40 = value; }
        public static string ksKeyerSpeed { get => Text41; set => Text41 = value; }
        public static string lkLock { get => Text42; set => Text42 = value; }
        public static string mcMemoryChannel { get => Text43; set => Text43 = value; }
        /// <summary>
        /// The setter is private, so code outside MainForm9 can read mdMode but cannot assign it,
        /// unlike mdCached and the other properties, which any caller may set.
        /// </summary>
        public static string mdMode { get => Text44; private set => Text44 = value; }
        public static string mdCached { get => Text45; set => Text45 = value; }
        public static string mdSubCached { get => Text46; set => Text46 = value; }
        public static string mdSubMode { get => Text47; set => Text47 = value; }
        public static string meterType { get => Text48; set => Text48 = value; }
        public static string mgMicGain { get => Text49; set => Text49 = value; }
        public static string mlMonitorStatus { get => Text50; set => Text50 = value; }
        public static string mlMonitorLevel { get => Text51; set => Text51 = value; }
        public static string mxMoxStatus { get => Text52; set => Text52 = value; }
        public static string naNarrowStatus { get => Text53; set => Text53 = value; }
        public static string naSubNarrowStatus { get => Text54; set => Text54 = value; }
        public static string nbStatus { get => Text55; set => Text55 = value; }
        public static string nbSubStatus { get => Text56; set => Text56 = value; }
        public static string nbNoiseBlankerLevel { get => Text57; set => Text57 = value; }
        public static string nbSubNoiseBlankerLevel { get => Text58; set => Text58 = value; }
        public static string nbSubNoiseBlanker { get => Text59; set => Text59 = value; }
        public static string nrNoiseReductionStatus { get => Text60; set => Text60 = value; }
        public static string nrNoiseReductionSubStatus { get => Text61; set => Text61 = value; }
        public static string nrNoiseReductionLevel { get => Text62; set => Text62 = value; }
        public static string nrNoiseReductionSubLevel { get => Text63; set => Text63 = value; }
        public static string nlLevel { get => Text64; set => Text64 = value; }
        public static string nlSubLevel { get => Text65; set => Text65 = value; }
        public static string oiOppositeBandInfo { get => Text66; set => Text66 = value; }
        public static string osRepeaterOffset { get => Text67; set => Text67 = value; }
        public static string ctRepeaterTone { get => Text68; set => Text68 = value; }
        public static string PreAmp { get => Text69; set => Text69 = value; }
        public static string paSubPreAmp { get => Text70; set => Text70 = value; }
        public static string pbPlayBack { get => Text71; set => Text71 = value; }
        public static string pcRequestPowerOut { get => Text72; set => Text72 = value; }
        public static string plProcessorLevel { get => Text73; set => Text73 = value; }
        public static string prProcessorStatus { get => Text74; set => Text74 = value; }
        public static string prEqualizerStatus { get => Text75; set => Text75 = value; }
        public static string raAttenuator { get => Text76; set => Text76 = value; }
        public static string raSubAttenuator { get => Text77; set => Text77 = value; }
        public static string rfRoofingFilter { get => Text78; set => Text78 = value; }
        public static string rfSubRoofingFilter { get => Text79; set => Text79 = value; }
        public static string rgRFGain { get => Text80; set => Text80 = value; }
        /// <summary>
        /// The last alias, backed by Text81. Every property in the region has its own backing
        /// member, so no two names share storage.
        /// </summary>
        public static string rgSubRFGain { get => Text81; set => Text81 = value; }

        #endregion
    }
}

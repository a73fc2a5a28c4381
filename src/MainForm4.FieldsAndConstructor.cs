/*
 * Holds the state of MainForm4, a form that also implements IRecordStore. Each instance has its
 * own flags, counters, timers, command buffers and a set of display strings read from
 * EmbeddedStrings. A block of static tables and string properties is shared by every instance. The
 * constructor runs InitializeComponent, keeps the MainForm3 it is given, and makes the window
 * fully transparent when the saved ConnectionType setting matches one embedded string. Because the
 * static members outlive any single form, a value one instance writes through them is seen by all
 * others.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Null until the constructor stores the MainForm3 passed in; nothing in this file
        /// reassigns it afterwards.
        /// </summary>
        private MainForm3 radioLink = null;
        private Form parentForm = null;
        /// <summary>
        /// These three flags are volatile, so a write on one thread is visible to reads on another
        /// without a lock, though a read-then-write on them is still not atomic. The private flags
        /// below are plain fields and get no such visibility guarantee.
        /// </summary>
        public volatile bool IsActive = true;
        public volatile bool IsStopping = false;
        public volatile bool IsSwitching = false;
        private bool IsSyncing = false;
        private bool IsPaused = false;
        private bool IsRefreshing = false;
        private bool IsLoading = false;
        private bool IsSaving = false;
        private bool IsWaiting = false;
        private bool IsClosing = false;
        /// <summary>
        /// PageIndex and BandIndex start at 1 rather than 0.
        /// </summary>
        private int PageIndex = 1;
        private ToolTip toolTip = new ToolTip();
        private int BandIndex = 1;
        private int ProgressValue = 0;
        private int RetryCount = 0;
        private int ErrorCount = 0;
        private int SampleCount = 0;
        private StatusNotifier CurrentState = new StatusNotifier();
        /// <summary>
        /// Both stopwatches are created stopped and measure nothing until Start is called on them.
        /// </summary>
        private System.Diagnostics.Stopwatch ElapsedTimer = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Each entry in these lists is a string array; both start empty and belong to this
        /// instance alone.
        /// </summary>
        private List<string[]> PendingCommands = new List<string[]>();
        private List<string[]> ReceivedLines = new List<string[]>();
        private bool IsFirstRun = false;
        /// <summary>
        /// StatusText starts as an empty string, not null, so it can be read before anything
        /// assigns it.
        /// </summary>
        private string StatusText = "";
        private bool IsInitialized = false;
        private bool IsDirty = false;
        public bool IsDebugMode = false;
        /// <summary>
        /// Four groups of On/Off/Mixed strings follow. Every On* field reads key 17677, every Off*
        /// field 17654 and every Mixed* field 17680, so the groups start identical and only differ
        /// if later code reassigns one.
        /// </summary>
        public string OnLabel = EmbeddedStrings.ReadString(17677);
        public string OffLabel = EmbeddedStrings.ReadString(17654);
        public string MixedLabel = EmbeddedStrings.ReadString(17680);
        public string OnText = EmbeddedStrings.ReadString(17677);
        public string OffText = EmbeddedStrings.ReadString(17654);
        public string MixedText = EmbeddedStrings.ReadString(17680);
        public string OnCaption = EmbeddedStrings.ReadString(17677);
        public string OffCaption = EmbeddedStrings.ReadString(17654);
        public string MixedCaption = EmbeddedStrings.ReadString(17680);
        public string OnTip = EmbeddedStrings.ReadString(17677);
        public string OffTip = EmbeddedStrings.ReadString(17654);
        public string MixedTip = EmbeddedStrings.ReadString(17680);
        public bool IsAutoRefresh = true;
        private int PollIntervalMs = 156;
        /// <summary>
        /// StepSize starts equal to UnitStep and can be changed per instance afterwards.
        /// </summary>
        private int StepSize = UnitStep;
        private bool IsConnecting = false;
        private bool IsReconnecting = false;
        private bool isConnected = false;
        private int FailureCount = 0;
        private int WriteCount = 0;
        private bool IsCancelled = false;
        /// <summary>
        /// Each form gets its own BackgroundWorker, but no handlers or options are set here, so it
        /// does no work until it is wired up and RunWorkerAsync is called.
        /// </summary>
        private System.ComponentModel.BackgroundWorker PollWorker = new System.ComponentModel.BackgroundWorker();
        private bool IsListening = true;
        private bool ShowStatusBar = true;
        private System.Diagnostics.Stopwatch ResponseTimer = new System.Diagnostics.Stopwatch();
        private bool IsHeartbeatPending = false;
        private bool IsMuted = false;
        private bool IsLocked = false;
        private double SignalLevel = 0d;
        private string LastCommand = "";
        private string LastResponse = "";
        private bool IsFocusPending = false;
        private bool IsTuning = false;
        private bool IsCalibrating = false;
        /// <summary>
        /// The config file name also comes from EmbeddedStrings and is read once, when the instance
        /// is built.
        /// </summary>
        private string ConfigFileName = EmbeddedStrings.ReadString(76515);
        private System.ComponentModel.IContainer Components = null;

        public MainForm4(MainForm3 mainForm)
        {
            // InitializeComponent runs first so the controls exist before the link is stored and
            // before Opacity is changed on the built form.
            InitializeComponent();
            radioLink = mainForm;
            // When the saved ConnectionType equals the embedded string, Opacity is set to 0. The
            // form then still exists and runs, but it cannot be seen. Any other value leaves
            // Opacity unchanged.
            if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                Opacity = 0d;
            }
        }

        /// <summary>
        /// Static from here on: one copy per application domain, shared by every MainForm4 instance
        /// and initialised once, before the class is first used.
        /// </summary>
        public static bool IsRunningInstance = true;
        /// <summary>
        /// The shared DataTables are created empty, with no columns or rows, until other code
        /// builds them.
        /// </summary>
        public static DataTable ChannelTable = new DataTable();
        /// <summary>
        /// A single lock object shared by all instances; because it is private and readonly, it
        /// cannot be replaced or locked by code outside this class.
        /// </summary>
        private static readonly object SyncLock = new object();
        public static DataTable DetailTable = new DataTable();
        public static DataTable FilterTable = new DataTable();
        public static string CurrentMode = EmbeddedStrings.ReadString(42068);
        public static DataTable LayoutTable = new DataTable();
        public static bool IsPowerOn = false;
        public static bool IsCompact = false;
        /// <summary>
        /// These auto-properties start as null, except bandwidthValue and clarifierOffsetValue,
        /// which start at 0. Readers should expect null for any of them before the first
        /// assignment.
        /// </summary>
        public static string AntennaTuner { get; set; }             
        public static string agAudio { get; set; }
        public static string agSubAudio { get; set; }
        public static string anAntenna { get; set; }
        public static string anSubAntenna { get; set; }
        public static double bandwidthValue { get; set; }
        public static string bcAutoNotch { get; set; }
        public static string bcSubAutoNotch { get; set; }
        public static string biBreakIn { get; set; }
        public static string bnBand { get; set; }
        public static string bnSubBand { get; set; }
        public static string bpManualNotch { get; set; }
        public static string bpSubManualNotch { get; set; }
        public static string bpManualNotchLevel { get; set; }
        public static string bpSubManualNotchLevel { get; set; }
        public static int clarifierOffsetValue { get; set; }
        public static string coContourAPF { get; set; }
        public static string coSubContourAPF { get; set; }
        public static string coContourLevel { get; set; }
        public static string coSubContourLevel { get; set; }
        public static string coAPFLevel { get; set; }
        public static string coSubAPFLevel { get; set; }
        public static string cwSideTone { get; set; }
        public static string faFrequency { get; set; }               
        public static string fbFrequency { get; set; }               
        public static string frFunctionRX { get; set; }
        public static string fsFastStep { get; set; }                
        /// <summary>
        /// With public static setters, AgcMode, PreAmp and the other properties here can be
        /// overwritten by any code in the program without going through a form instance.
        /// </summary>
        public static string AgcMode { get; set; }
        public static string gtSubAGC { get; set; }
        public static string idRadioInfo { get; set; }
        public static string ifGeneralInfo { get; set; }             
        public static string isIFShift { get; set; }                 
        public static string isIFSubShift { get; set; }
        public static string km1Message { get; set; }                
        public static string km2Message { get; set; }                
        public static string km3Message { get; set; }                
        public static string km4Message { get; set; }                
        public static string km5Message { get; set; }                
        public static string kpKeyerPitch { get; set; }              
        public static string krKeyer { get; set; }
        public static string ksKeyerSpeed { get; set; }              
        public static string lkLock { get; set; }                    
        public static string mcMemoryChannel { get; set; }           
        /// <summary>
        /// Unlike its neighbours, mdMode has a private setter, so only code inside MainForm4 can
        /// change it. mdCached and mdSubMode, by contrast, can be written from anywhere.
        /// </summary>
        public static string mdMode { get; private set; }            
        public static string mdCached { get; set; }
        public static string mdSubCached { get; set; }
        public static string mdSubMode { get; set; }
        public static string meterType { get; set; }
        public static string mgMicGain { get; set; }
        public static string mlMonitorStatus { get; set; }
        public static string mlMonitorLevel { get; set; }
        public static string mxMoxStatus { get; set; }
        public static string naNarrowStatus { get; set; }            
        public static string naSubNarrowStatus { get; set; }         
        public static string nbStatus { get; set; }                  
        public static string nbSubStatus { get; set; }
        public static string nbNoiseBlankerLevel { get; set; }
        public static string nbSubNoiseBlankerLevel { get; set; }
        public static string nbSubNoiseBlanker { get; set; }
        public static string nrNoiseReductionStatus { get; set; }
        public static string nrNoiseReductionSubStatus { get; set; }
        public static string nrNoiseReductionLevel { get; set; }
        public static string nrNoiseReductionSubLevel { get; set; }
        public static string nlLevel { get; set; }
        public static string nlSubLevel { get; set; }
        public static string oiOppositeBandInfo { get; set; }        
        public static string osRepeaterOffset { get; set; }
        public static string ctRepeaterTone { get; set; }
        public static string osSubRepeaterOffset { get; set; }
        public static string ctSubRepeaterTone { get; set; }
        public static string PreAmp { get; set; }
        public static string paSubPreAmp { get; set; }
        public static string pbPlayBack { get; set; }
        /// <summary>
        /// pcRequestPowerOut is stored as a string like the rest, so any numeric use requires
        /// parsing by the reader.
        /// </summary>
        public static string pcRequestPowerOut { get; set; }
        public static string plProcessorLevel { get; set; }
        public static string prProcessorStatus { get; set; }
        public static string prEqualizerStatus { get; set; }
        public static string raAttenuator { get; set; }
    }
}

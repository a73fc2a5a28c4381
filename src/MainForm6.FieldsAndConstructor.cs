using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Speech.Synthesis;
using System.ServiceProcess;
using System.Threading;
using System.Collections.Generic;
using System.Data.SQLite;
using NAudio.Dsp;
using NAudio.Wave;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        // Variable declarations      
        MainForm3 radioLink = null;
        Form frequencyForm = null;
        /// <summary>
        /// Volatile makes every thread see the latest value without a lock. It does not make a read
        /// followed by a write atomic, so a check-then-set on these flags can still race between
        /// threads.
        /// </summary>
        public volatile bool IsActive = true;
        public volatile bool isBusy = false;
        public volatile bool isStopping = false;
        bool isConnected = false;
        bool isPttOn = false;
        bool isScanning = false;
        bool isMuted = false;
        bool isRefreshing = false;
        bool isInitialized = false;
        bool isClosing2 = false;
        int closeCount = 1;
        private System.Windows.Forms.ToolTip sliderToolTip = new System.Windows.Forms.ToolTip();        
        private int retryCount = 1;
        private int errorCount = 0;
        /// <summary>
        /// Static and starting as true, so this value is shared by every instance and is already
        /// true before any instance is constructed.
        /// </summary>
        public static bool isStartupComplete = true;
        private int sentCount = 0;
        private int PrimarySelectionStart = 0;
        private int SecondarySelectionStart = 0;
        /// <summary>
        /// Static, so all instances and other forms share the same table. Its contents outlive any
        /// one window and are created once when the type loads.
        /// </summary>
        public static System.Data.DataTable memoryTable = new System.Data.DataTable();
        /// <summary>
        /// Static, so a single lock is shared by every instance of this form and by the static
        /// tables below.
        /// </summary>
        private static readonly object syncLock = new object();
        public static System.Data.DataTable ChannelNames = new System.Data.DataTable();
        private StatusNotifier commandQueue = new StatusNotifier();
        private Stopwatch elapsedTimer = new Stopwatch();
        private List<string[]> responseLog = new List<string[]>();
        bool isLoggingEnabled = false;
        /// <summary>
        /// A static field initializer runs once for the type, not once per window. Changing this
        /// value from one form changes it for every other form as well.
        /// </summary>
        public static string CurrentMode = global::RadioControl.EmbeddedStrings.ReadString(20266) ;
        public static System.Data.DataTable ChannelTable = new System.Data.DataTable();
        string lastResponse = "";
        bool isUpdatingUi = false;
        bool isSyncing = false;
        public static bool isConnectionOpen = false;

        public static bool UseSubBandWidth = false;
        public bool isSerialOpen = false;

        public bool IsWideMode = true;
        public String defaultPortName = global::RadioControl.EmbeddedStrings.ReadString(91152);
        public String defaultBaudRate = global::RadioControl.EmbeddedStrings.ReadString(91165);
        public bool isAutoScanEnabled = true;
        public String defaultCatPrefix = global::RadioControl.EmbeddedStrings.ReadString(52755);
        
        private int bankIndex = 155;

        private int tuningStep = defaultStep;

        private bool isClosing = false;
        private bool isDisposing = false;

        /// <summary>
        /// Created along with the form, so the worker exists even when isWorkerEnabled is false.
        /// Whether it actually runs is decided elsewhere.
        /// </summary>
        BackgroundWorker backgroundWorker = new BackgroundWorker();

        private bool isWorkerEnabled = true;
        private bool isLogEnabled = true;

        private System.Collections.Generic.List<string[]> pendingCommands = new System.Collections.Generic.List<string[]>();

        private DataSet dataSet = new DataSet();
        private DataTable dataTable = new DataTable();

        private string defaultConfigPath = global::RadioControl.EmbeddedStrings.ReadString(69339);
        private bool IsMainToggled = false;

        private string currentTask = "";

        // Update Status Bar
        private bool isReadingMemory = false;
        private bool isEditing = false;
        private bool editMode = false;

        private String startupMessage = global::RadioControl.EmbeddedStrings.ReadString(76515);

        public static System.Data.DataTable BasicTable = new System.Data.DataTable();

        /// <summary>
        /// Designer pattern: it stays null until the designer adds components that need disposing,
        /// so disposal code must check it for null first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because the designer creates the controls there.
        /// Setting Opacity or touching controls before it would act on a form that has no controls
        /// yet.
        /// </summary>
        public MainForm6(MainForm3 mainForm)
        {
            InitializeComponent();
            // The form passed in is kept for the life of this window. The field starts as null, so
            // any code that runs before this line must not use it.
            radioLink = mainForm;
            // Compared as an exact, case-sensitive string against the saved connection type, so
            // the stored value must match the embedded text character for character.
            if (ElmeLix.Properties.Settings.Default.ConnectionType == global::RadioControl.EmbeddedStrings.ReadString(51021))
            {
                // Zero opacity keeps the form loaded and running while nothing is drawn, so its
                // state and timers stay live even though the user never sees this window.
                Opacity = 0d;
            }
        }

        #region CAT RadioData commands

        // general commands
        public static string AntennaTunerStatus { get; set; } // Primary Auto Antenna Tuner                                        
        /// <summary>
        /// The range 0-255 comes from the radio, but the value is kept as text, so nothing here
        /// enforces that range or checks it as a number.
        /// </summary>
        public static string agAudio { get; set; } // Primary Audio gain 0-255
        public static string agSubAudio { get; set; } // Secondary Audio gain 0-255
        public static string anAntenna { get; set; } // Primary Antenna selection
        public static string anSubAntenna { get; set; } // Secondary Antenna selection
        /// <summary>
        /// Held as a number, unlike most of the settings here, which keep the radio's reply text as
        /// it arrives. Code that reads it must not expect the reply's text format.
        /// </summary>
        public static double bandwidthValue { get; set; }
        public static string bcAutoNotch { get; set; } // Primary Auto notch 0=Off,1=On
        public static string bcSubAutoNotch { get; set; } // Secondary Auto notch 0=Off,1=On
        public static string biBreakIn { get; set; } // Break in off = 0, on = 1
        public static string bnBand { get; set; } // Primary Band
        public static string bnSubBand { get; set; } // Secondary Band
        public static string bpManualNotch { get; set; } // Primary Manual Notch 0=Off,1=On 
        public static string bpSubManualNotch { get; set; } // Secondary Manual Notch 0=Off,1=On    
        public static string bpManualNotchLevel { get; set; } // Primary Manual Notch Level
        public static string bpSubManualNotchLevel { get; set; } // Secondary Manual Notch Level
        /// <summary>
        /// Stored as an int rather than text, so any sign or padding in the radio's reply is gone
        /// once it has been parsed into this field.
        /// </summary>
        public static int clarifierOffsetValue { get; set; }
        public static string cn00Response { get; set; } // Primary CTCSS tone values
        public static string cn01Response { get; set; } // Secondary CTCSS tone values
        public static string coContourAPF { get; set; } // Primary Contour Switch 1=Contour, 0=APF Mode
        public static string coSubContourAPF { get; set; } // Secondary Contour Switch 1=Contour, 0=APF Mode
        public static string coContourLevel { get; set; } // Primary Contour Level	   
        public static string coSubContourLevel { get; set; } // Secondary Contour Level	
        public static string coAPFLevel { get; set; } // Primary APF Level	   
        public static string coSubAPFLevel { get; set; } // Secondary APF Level
        /// <summary>
        /// This is kept as text too, so it may hold leading zeros as written (000-255), and a
        /// string comparison with an unpadded number will not match.
        /// </summary>
        public static string cwSideTone { get; set; } // CW Sidetone Volume 000-255      
        public static string faFrequency { get; set; } // Primary Frequency            
        public static string fbFrequency { get; set; } // Secondary Frequency
        public static string frFunctionRX { get; set; } // Function RX setting
        public static string fsFastStep { get; set; } // Fast tuning step size in Hz = 100, 1000
        public static string Agc { get; set; } // Primary AGC 1-4
        public static string gtSubAGC { get; set; } // Secondary 1-4
        public static string idRadioInfo { get; set; }
        public static string ifGeneralInfo { get; set; }
        public static string isIFShift { get; set; } // Primary IF Shift
        public static string isIFSubShift { get; set; } // Secondary IF Shift
        public static string km1Message { get; set; } // General keyer 1 message 
        public static string km2Message { get; set; } // General keyer 2 message  
        public static string km3Message { get; set; } // General keyer 3 message 
        public static string km4Message { get; set; } // General keyer 4 message  
        public static string km5Message { get; set; } // General keyer 5 message 
        public static string kpKeyerPitch { get; set; } // Keyer sidetone pitch
        public static string krKeyer { get; set; } // Electronic Keyer status
        public static string ksKeyerSpeed { get; set; } // Keyer speed
        public static string lkLock { get; set; } // Transceiver lock status 0 = lock off, 1 = lock on
        public static string mcMemoryChannel { get; set; } // Memory channel
        /// <summary>
        /// Only this class can assign the primary mode, while other code can only read it. The
        /// mdCached and mdSubCached copies below can be assigned from anywhere.
        /// </summary>
        public static string mdMode { get; private set; } // Primary Mode     
        public static string mdCached { get; set; }
        public static string mdSubCached { get; set; }
        public static string mdSubMode { get; set; } // Secondary Mode
        public static string meterType { get; set; } // Meter type	
        public static string mgMicGain { get; set; } // Microphone gain
        public static string mlMonitorStatus { get; set; } // Monitor status
        public static string mlMonitorLevel { get; set; } // monitor level
        public static string mxMoxStatus { get; set; }
        public static string naNarrowStatus { get; set; } // Primary Narrow filter
        public static string naSubNarrowStatus { get; set; } // Secondary Narrow filter
        public static string nbStatus { get; set; } // Primary Noise blanker status
        public static string nbSubStatus { get; set; } // Secondary Noise blanker status
        public static string nbNoiseBlankerLevel { get; set; } // Primary Noise blanker level
        public static string nbSubNoiseBlankerLevel { get; set; } // Secondary Noise blanker level     
        public static string nbSubNoiseBlanker { get; set; } // Secondary Noise blanker
        public static string nrNoiseReductionStatus { get; set; } // Primary Noise Reduction
        public static string nrNoiseReductionSubStatus { get; set; } // Secondary Noise Reduction
        public static string nrNoiseReductionLevel { get; set; } // Primary Noise Reduction Level
        public static string nrNoiseReductionSubLevel { get; set; } // Secondary Noise Reduction Level
        public static string nlLevel { get; set; } // Primary Noise Blanker Level
        public static string nlSubLevel { get; set; } // Secondary Noise Blanker Level
        public static string oiOppositeBandInfo { get; set; } // Opposite bands' information
        public static string osRepeaterOffset { get; set; } // Repeater offset being used
        public static string ctRepeaterTone { get; set; } // CTCSS tone being used
        public static string PreAmp { get; set; } // Primary PreAmp
        public static string paSubPreAmp { get; set; } // Secondary PreAmp
        public static string pbPlayBack { get; set; } // VR1 Playback in message keyer menu
        public static string pcRequestPowerOut { get; set; } // Power Control
        public static string plProcessorLevel { get; set; } // Processor Level
        public static string prProcessorStatus { get; set; } // Processor Status
        public static string prEqualizerStatus { get; set; } // Equalizer Status
        public static string raAttenuator { get; set; } // Primary RF Attenuator
        public static string raSubAttenuator { get; set; } // Secondary RF Attenuator
        public static string rfRoofingFilter { get; set; } // Primary RoofingFilter
        public static string rfSubRoofingFilter { get; set; } // Secondary RoofingFilter   
        public static string rgRFGain { get; set; } // Primary RF Gain
        public static string rgSubRFGain { get; set; } // Sub RF Gain
        public static string RadioInformation { get; set; } // Radio Information

        #endregion
    }
}

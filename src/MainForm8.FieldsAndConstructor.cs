/*
 * Declares the instance fields, constructor and static shared state of a Windows Forms window, the
 * partial class MainForm8, which also implements IRecordStore. Instance fields hold per-window
 * flags, counters, stopwatches, command and response lists and display labels, several of them
 * read from EmbeddedStrings.ReadString when the object is created. The constructor builds the
 * designer controls and keeps a reference to the MainForm3 passed in. It also makes the window
 * fully transparent when a saved setting matches one embedded string. Static DataTables and a long
 * run of static string properties hold state shared by every instance and reachable from other
 * classes without a form reference.
 */
using System.IO.Ports;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElmeLix.Properties;
using System.Diagnostics;
using NAudio.Wave;
using NAudio.Utils;
using NAudio.Wave.SampleProviders;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Set once by the constructor from its argument and null until then.
        /// </summary>
        private MainForm3 radioLink = null;

        /// <summary>
        /// Starts null, and nothing in this part of the class assigns it.
        /// </summary>
        private Form FreqForm = null;

        /// <summary>
        /// volatile makes each read see the latest write from any thread, but a check followed by a
        /// set on these flags is still not atomic.
        /// </summary>
        public volatile bool IsActive = true;
        public volatile bool IsBusy = false;
        public volatile bool IsStopRequested = false;

        #region Field Declarations

        private bool portOpened = false;
        private bool isConnected = false;
        private bool isTransmitting = false;
        private bool isReceiving = false;
        private bool isTuning = false;
        private bool isSwitching = false;
        private bool isUpdating = false;
        private int closeStepCount = 1;
        /// <summary>
        /// Field initializers such as this ToolTip run before the constructor body, so these
        /// objects exist before InitializeComponent builds the controls.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        private int idleCounter = 1;
        private int retryCount = 0;
        private int errorCount = 0;
        private int cursorPosition = 0;
        private int digitIndexB = 0;
        private StatusNotifier bandSelector = new StatusNotifier();
        /// <summary>
        /// A new Stopwatch is stopped and reads zero until Start is called on it.
        /// </summary>
        private Stopwatch commandTimer = new Stopwatch();
        /// <summary>
        /// Each entry is a string array, so one item can carry several text parts; both lists start
        /// empty, never null.
        /// </summary>
        private List<string[]> pendingCommands = new List<string[]>();
        private List<string[]> responseLines = new List<string[]>();
        private bool isCommandSent = false;
        private string lastResponse = "";
        private bool isSyncing = false;
        private bool isLoaded = false;
        public bool IsAutoMode = false;

        /// <summary>
        /// The twelve preset labels cycle through the same three embedded string IDs in order, so
        /// labels one, four, seven and ten start with the same text, as do two, five, eight and
        /// eleven. All are read when the form is constructed and are public, so other classes can
        /// overwrite them.
        /// </summary>
        public string PresetLabelOne = EmbeddedStrings.ReadString(17677);
        public string PresetLabelTwo = EmbeddedStrings.ReadString(17654);
        public string PresetLabelThree = EmbeddedStrings.ReadString(17680);
        public string PresetLabelFour = EmbeddedStrings.ReadString(17677);
        public string PresetLabelFive = EmbeddedStrings.ReadString(17654);
        public string PresetLabelSix = EmbeddedStrings.ReadString(17680);
        public string PresetLabelSeven = EmbeddedStrings.ReadString(17677);
        public string PresetLabelEight = EmbeddedStrings.ReadString(17654);
        public string PresetLabelNine = EmbeddedStrings.ReadString(17680);
        public string PresetLabelTen = EmbeddedStrings.ReadString(17677);
        public string PresetLabelEleven = EmbeddedStrings.ReadString(17654);
        public string PresetLabelTwelve = EmbeddedStrings.ReadString(17680);
        public bool IsAudioEnabled = true;

        /// <summary>
        /// Starts at 156, while channelIndex further down starts at 0.
        /// </summary>
        private int channelIndex2 = 156;
        private int keyValue = 1;
        private bool isFrequencyLocked = false;
        private bool isClosing = false;
        private bool isAltMode = false;
        private int sendRetries = 0;
        private int downTickCount = 0;
        private bool isCatSession = false;
        /// <summary>
        /// Created along with the form, but no handlers or options are attached to it here.
        /// </summary>
        private BackgroundWorker backgroundWorker = new BackgroundWorker();
        private bool isFirstRun = true;
        /// <summary>
        /// Starts true, unlike the public IsStopRequested flag, which starts false.
        /// </summary>
        private bool abortRequested = true;
        /// <summary>
        /// Like commandTimer, it does not run until something starts it.
        /// </summary>
        private Stopwatch idleTimer = new Stopwatch();
        private bool isHighBand = false;
        private bool hasPendingUpdate = false;
        private bool isBlinking = false;
        private bool isCatEnabled = true;
        private double elapsedSeconds = 0d;
        private string lastCommand = "";
        private string pendingCommandText = "";
        private bool editingFrequency = false;
        private bool isFirstBoxWheelEnabled = false;
        private bool isSecondBoxWheelEnabled = false;
        private bool bringPanelsForward = false;
        /// <summary>
        /// Like the preset labels, channelCode and selectedVfo take their first values from
        /// embedded strings at construction.
        /// </summary>
        private string channelCode = EmbeddedStrings.ReadString(69339);
        private bool isPortError = false;
        private string selectedVfo = EmbeddedStrings.ReadString(76515);
        private int channelIndex = 0;
        /// <summary>
        /// The Windows Forms designer container field, which stays null until designer code assigns
        /// it.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region Class Constructor

        /// <summary>
        /// Takes the MainForm3 that owns this window. A null argument is not rejected and only
        /// leaves radioLink null.
        /// </summary>
        public MainForm8(MainForm3 MyParentsClassReference)
        {
            // Runs first so the designer controls exist before the rest of the constructor, and
            // any later code, uses the form.
            InitializeComponent();

            radioLink = MyParentsClassReference;

            // The == comparison on strings is ordinal and case-sensitive, so a setting that
            // differs only in letter case leaves the form visible.
            if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                // Opacity 0 makes the form fully transparent, but it still exists, can be shown
                // and keeps handling its events.
                Opacity = 0d;
            }
        }
        #endregion

        #region Shared State

        /// <summary>
        /// Static members belong to the type, not to one window, so every MainForm8 instance and
        /// any other class reads and writes the same values. IsInitialized starts true.
        /// </summary>
        public static bool IsInitialized = true;
        /// <summary>
        /// Each table is created once, when the type is initialized, and starts with no columns or
        /// rows.
        /// </summary>
        public static System.Data.DataTable BandTable = new System.Data.DataTable();
        /// <summary>
        /// Being readonly keeps this reference fixed, so any lock on it always uses the same
        /// object. Being private, only code in this class can lock on it.
        /// </summary>
        static readonly object syncLock = new object();
        public static System.Data.DataTable StatusTable = new System.Data.DataTable();
        public static System.Data.DataTable ChannelTable = new System.Data.DataTable();
        /// <summary>
        /// Read from an embedded string during static initialization, which runs once before the
        /// type is first used.
        /// </summary>
        public static string CurrentMode = EmbeddedStrings.ReadString(42068);
        public static System.Data.DataTable ChannelTable2 = new System.Data.DataTable();
        /// <summary>
        /// These static bools are neither volatile nor guarded here, unlike the volatile instance
        /// flags at the top of the class.
        /// </summary>
        public static bool IsCommandPending = false;
        public static bool isSecondaryMode = false;

        /// <summary>
        /// Each property gets or sets its static backing field with no checks, so null or any text
        /// is stored as given.
        /// </summary>
        public static string AtuStatus { get => atuStatusValue; set => atuStatusValue = value; }
        public static string agAudio { get => agAudioValue; set => agAudioValue = value; }
        public static string agSubAudio { get => agSubAudioValue; set => agSubAudioValue = value; }
        public static string anAntenna { get => anAntennaValue; set => anAntennaValue = value; }
        public static string anSubAntenna { get => anSubAntennaValue; set => anSubAntennaValue = value; }
        /// <summary>
        /// The backing field's name differs from the property's: bandwidthValue reads and writes
        /// MaxGaugeValue. A value set through either name is therefore the value read through the
        /// other.
        /// </summary>
        public static double bandwidthValue { get => MaxGaugeValue; set => MaxGaugeValue = value; }
        public static string bcAutoNotch { get => bcAutoNotchValue; set => bcAutoNotchValue = value; }
        public static string bcSubAutoNotch { get => bcSubAutoNotchValue; set => bcSubAutoNotchValue = value; }
        public static string biBreakIn { get => biBreakInValue; set => biBreakInValue = value; }
        public static string bnBand { get => bnBandValue; set => bnBandValue = value; }
        public static string bnSubBand { get => bnSubBandValue; set => bnSubBandValue = value; }
        public static string bpManualNotch { get => bpManualNotchValue; set => bpManualNotchValue = value; }
        public static string bpSubManualNotch { get => bpSubManualNotchValue; set => bpSubManualNotchValue = value; }
        public static string bpManualNotchLevel { get => bpManualNotchLevelValue; set => bpManualNotchLevelValue = value; }
        public static string bpSubManualNotchLevel { get => bpSubManualNotchLevelValue; set => bpSubManualNotchLevelValue = value; }
        /// <summary>
        /// Backed by ErrorCount, so this property and any direct use of ErrorCount share one int.
        /// </summary>
        public static int clarifierOffsetValue { get => ErrorCount; set => ErrorCount = value; }
        public static string coContourAPF { get => coContourAPFValue; set => coContourAPFValue = value; }
        public static string coSubContourAPF { get => coSubContourAPFValue; set => coSubContourAPFValue = value; }
        public static string coContourLevel { get => coContourLevelValue; set => coContourLevelValue = value; }
        public static string coSubContourLevel { get => coSubContourLevelValue; set => coSubContourLevelValue = value; }
        public static string coAPFLevel { get => coAPFLevelValue; set => coAPFLevelValue = value; }
        public static string coSubAPFLevel { get => coSubAPFLevelValue; set => coSubAPFLevelValue = value; }
        public static string cwSideTone { get => cwSideToneValue; set => cwSideToneValue = value; }
        public static string returnedEXData { get => returnedEXDataValue; set => returnedEXDataValue = value; }
        public static string faFrequency { get => faFrequencyValue; set => faFrequencyValue = value; }
        public static string fbFrequency { get => fbFrequencyValue; set => fbFrequencyValue = value; }
        public static string frFunctionRX { get => frFunctionRXValue; set => frFunctionRXValue = value; }
        public static string fsFastStep { get => fsFastStepValue; set => fsFastStepValue = value; }
        public static string Agc { get => agcValue; set => agcValue = value; }
        public static string gtSubAGC { get => gtSubAGCValue; set => gtSubAGCValue = value; }
        public static string idRadioInfo { get => idRadioInfoValue; set => idRadioInfoValue = value; }
        public static string ifGeneralInfo { get => ifGeneralInfoValue; set => ifGeneralInfoValue = value; }
        public static string isIFShift { get => isIFShiftValue; set => isIFShiftValue = value; }
        public static string isIFSubShift { get => isIFSubShiftValue; set => isIFSubShiftValue = value; }
        public static string km1Message { get => km1MessageValue; set => km1MessageValue = value; }
        public static string km2Message { get => km2MessageValue; set => km2MessageValue = value; }
        public static string km3Message { get => km3MessageValue; set => km3MessageValue = value; }
        public static string km4Message { get => km4MessageValue; set => km4MessageValue = value; }
        public static string km5Message { get => km5MessageValue; set => km5MessageValue = value; }
        public static string kpKeyerPitch { get => kpKeyerPitchValue; set => kpKeyerPitchValue = value; }
        public static string krKeyer { get => krKeyerValue; set => krKeyerValue = value; }
        public static string ksKeyerSpeed { get => ksKeyerSpeedValue; set => ksKeyerSpeedValue = value; }
        public static string lkLock { get => lkLockValue; set => lkLockValue = value; }
        public static string mcMemoryChannel { get => mcMemoryChannelValue; set => mcMemoryChannelValue = value; }
        /// <summary>
        /// The setter is private, so code outside MainForm8 can read mdMode but only this class can
        /// change it. The cached and sub-mode properties below have public setters.
        /// </summary>
        public static string mdMode { get => mdModeValue; private set => mdModeValue = value; }
        public static string mdCached { get => mdCachedValue; set => mdCachedValue = value; }
        public static string mdSubCached { get => mdSubCachedValue; set => mdSubCachedValue = value; }
        public static string mdSubMode { get => mdSubModeValue; set => mdSubModeValue = value; }
        public static string meterType { get => meterTypeValue; set => meterTypeValue = value; }
        public static string mgMicGain { get => mgMicGainValue; set => mgMicGainValue = value; }
        public static string mlMonitorStatus { get => mlMonitorStatusValue; set => mlMonitorStatusValue = value; }
        public static string mlMonitorLevel { get => mlMonitorLevelValue; set => mlMonitorLevelValue = value; }
        public static string mxMoxStatus { get => mxMoxStatusValue; set => mxMoxStatusValue = value; }
        public static string naNarrowStatus { get => naNarrowStatusValue; set => naNarrowStatusValue = value; }
        public static string naSubNarrowStatus { get => naSubNarrowStatusValue; set => naSubNarrowStatusValue = value; }
        public static string nbStatus { get => nbStatusValue; set => nbStatusValue = value; }
        public static string nbSubStatus { get => nbSubStatusValue; set => nbSubStatusValue = value; }
        public static string nbNoiseBlankerLevel { get => nbNoiseBlankerLevelValue; set => nbNoiseBlankerLevelValue = value; }
        public static string nbSubNoiseBlankerLevel { get => nbSubNoiseBlankerLevelValue; set => nbSubNoiseBlankerLevelValue = value; }
        public static string nbSubNoiseBlanker { get => nbSubNoiseBlankerValue; set => nbSubNoiseBlankerValue = value; }
        public static string nrNoiseReductionStatus { get => nrNoiseReductionStatusValue; set => nrNoiseReductionStatusValue = value; }
        public static string nrNoiseReductionSubStatus { get => nrNoiseReductionSubStatusValue; set => nrNoiseReductionSubStatusValue = value; }
        public static string nrNoiseReductionLevel { get => nrNoiseReductionLevelValue; set => nrNoiseReductionLevelValue = value; }
        public static string nrNoiseReductionSubLevel { get => nrNoiseReductionSubLevelValue; set => nrNoiseReductionSubLevelValue = value; }
        public static string nlLevel { get => nlLevelValue; set => nlLevelValue = value; }
        public static string nlSubLevel { get => nlSubLevelValue; set => nlSubLevelValue = value; }
        public static string oiOppositeBandInfo { get => oiOppositeBandInfoValue; set => oiOppositeBandInfoValue = value; }
        public static string osRepeaterOffset { get => osRepeaterOffsetValue; set => osRepeaterOffsetValue = value; }
        public static string ctRepeaterTone { get => ctRepeaterToneValue; set => ctRepeaterToneValue = value; }
        public static string osSubRepeaterOffset { get => osSubRepeaterOffsetValue; set => osSubRepeaterOffsetValue = value; }
        public static string ctSubRepeaterTone { get => ctSubRepeaterToneValue; set => ctSubRepeaterToneValue = value; }
        public static string PreAmp { get => preAmpValue; set => preAmpValue = value; }
        public static string paSubPreAmp { get => paSubPreAmpValue; set => paSubPreAmpValue = value; }
        public static string pbPlayBack { get => pbPlayBackValue; set => pbPlayBackValue = value; }
        public static string pcRequestPowerOut { get => pcRequestPowerOutValue; set => pcRequestPowerOutValue = value; }
        public static string plProcessorLevel { get => plProcessorLevelValue; set => plProcessorLevelValue = value; }


        #endregion
    }
}

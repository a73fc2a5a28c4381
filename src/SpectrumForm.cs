/*
 * Holds the state of a Windows Forms spectrum window: capture and tuning settings kept as strings
 * and doubles, Mitov SignalLab, AudioLab and PlotLab components for audio input, Fourier
 * transforms, waterfall and scope display, menu and button controls, and native bindings to the
 * SDRplay API in sdrplay_api.dll. Instance fields belong to one window, while the static fields,
 * including the callback set and the two channel buffers, are shared by every instance in the
 * process. The native entry points cover the SDRplay lifecycle in its usual order: open the API,
 * enumerate and select a device, initialise streaming with callbacks, push parameter updates, then
 * uninitialise, release the device and close the API.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Mitov;
using Mitov.PlotLab;
using Mitov.SignalLab;
using Mitov.AudioLab;
using System.Runtime.InteropServices;
using System.Drawing;
using NAudio.Wave; 
using Newtonsoft.Json;
using System.Security.Principal;
using System.Security.Claims;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data;
using System.Media;
using System.ServiceProcess;
using Microsoft.Win32;
using ColorSlider;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.DirectoryServices;
using System.Security.Cryptography;
using System.Dynamic;
using System.ComponentModel;
using System.Net.NetworkInformation;

namespace RadioControl
{
    public partial class SpectrumForm : Form
    {
        /// <summary>
        /// The thread handle and the running and capturing flags are separate fields, so code that
        /// stops work has to clear the flag and deal with the thread on its own; nothing here links
        /// them.
        /// </summary>
        private Thread workerThread;
        private bool isRunning = false;
        private bool isCapturing = false;
        private bool isDeviceOpen = false;
        public string DeviceSerial = "";
        /// <summary>
        /// Unlike the other string fields, this one starts with a fixed non-empty text, so checks
        /// for an empty value will not treat it as unset.
        /// </summary>
        public string ActiveBand = "Variabler Text aus Frontend";
        private string errorMessage = "";
        private string deviceName = "";
        private string apiVersionText = "";
        private string StartFrequencyText = "";
        private string lastSampleRateText = "";
        private string frequencyText = "";
        public string BandKey = "";
        private string currentTuning = "";
        private string ModeCode = "";
        private string SpanLeftText = "";
        private string SpanRightText = "";
        private string SecondaryWidthText = "";
        private string SecondaryModeCode = "";
        private string span = "";
        /// <summary>
        /// DebuggerBrowsableState.Never hides the field from the debugger's variable and watch
        /// windows only; code still reads and writes it as usual, so inspect it through an explicit
        /// watch expression.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private double debugPeakLevel = 0;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private double debugNoiseFloor = 0;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private double debugCenter = 0;
        private double previousBandwidth = 0;
        public int SampleCount = 0;
        private string filePath = "";
        private double refreshInterval = 0;
        private System.Data.DataTable markerTable;
        private System.Data.DataTable channelTable;
        /// <summary>
        /// Each colour is an opaque RGB triple; for example FromArgb(64, 64, 64) gives alpha 255
        /// with equal red, green and blue at 64, a dark grey.
        /// </summary>
        private Color colorPrimary = Color.FromArgb(64, 64, 64);
        private Color colorSecondary = Color.FromArgb(48, 48, 48);
        private Color colorTertiary = Color.FromArgb(192, 192, 0);
        private Color backgroundColor = Color.FromArgb(192, 192, 0);
        private double frequencyAKhz = 0;
        /// <summary>
        /// Has no initializer, so like frequencyAKhz it starts at 0.0.
        /// </summary>
        private double frequencyBKhz;
        public bool IsDetailed = false;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so a handler that touches
        /// WinForms controls must marshal through Invoke unless SynchronizingObject is set to a
        /// control.
        /// </summary>
        private System.Timers.Timer refreshTimer;
        private System.Timers.Timer statusTimer;
        private string logFilePath2 = "";
        private string exportFolder = "";
        private RealBuffer bufferA;
        private RealBuffer bufferB;
        private ComplexBuffer complexBuffer;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread and raises ProgressChanged and
        /// RunWorkerCompleted on the thread that started it, which is the UI thread when started
        /// from the form.
        /// </summary>
        private BackgroundWorker acquisitionWorker;
        private ConfigurationForm2 settings;
        private string[] portNames;
        private double levelOffset = 2D;
        private double peakLevel = -10D;
        /// <summary>
        /// The level and scale fields below start at the literal values shown; the names alone do
        /// not fix their units, so check each use before changing a default.
        /// </summary>
        private double noiseLevel = 32767;
        private double averageLevel = -120D;
        private double binWidth = 120D;
        private double dcOffset = 5000;
        private double windowGain = 90D;
        private double scaleFactor = 0.5D;
        private double rangeDb = 1.1D;
        private double referenceLevel = 0.5D;
        private double smoothingFactor = 1.1D;
        private double timeStep = 32767;
        /// <summary>
        /// C# is case-sensitive, so this public CenterFrequency (starting at -120) and the private
        /// centerFrequency (starting at 0.5) are two distinct fields; editing one never changes the
        /// other.
        /// </summary>
        public double CenterFrequency = -120;
        private uint deviceIndex;
        private int gainReduction = 0;
        /// <summary>
        /// These public unsigned fields default to 0 until assigned, and uint cannot hold negative
        /// values, so a subtraction that goes below zero wraps to a large number instead.
        /// </summary>
        public uint BufferLength;
        public uint DecimationFactor;
        public uint ChannelBandwidth;
        private int AveragingCount = 0;
        private double centerFrequency = 0.5D;
        public double AmplifierCoefficient = 0;
        public double Bandwidth = 0;
        private double SecondCenterFrequency = 0;
        private string captureFileName = "";
        private string hostName = "";
        private string configText = "";
        private string frameRateSetting = "";
        private ReferenceLevelForm displayOptions;
        
        public CheckBox AutoGainCheck;
        
        public static string ApiLibraryPath = "";
        public static string DefaultSerialPort = "";
        public static string StatusPrefix = "";
        public static string ErrorPrefix = "";
        public static string DeviceLabelFormat = "";
        public static string CsvDelimiter = "";
        public static string TimestampFormat = "";
        public static string ChannelNameTemplate = "";
        public static string UnitLabel = "";
        public static string HelpUrl = "";
        public static string ReportTitle = "";
        public static string DefaultProfileName = "";
        /// <summary>
        /// The nested casts keep each value unchanged because 64 and 32 fit in a byte; the result
        /// is an opaque grey of 64 or 32 per channel.
        /// </summary>
        private Color activeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        private Color idleColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
        public string DisplayName;
        /// <summary>
        /// Byte arrays and the bitmap start as null, so any code that reads them has to run after
        /// they are allocated.
        /// </summary>
        private byte[] rawSamples;
        private byte[] packetBuffer;
        private Bitmap plotBitmap;
        private double lastPower;
        private Label frequencyLabel;
        
        private Button menuButton;
        
        private Label gainLabel;
        private DSAudioIn audioInMain;
        private RealToComplex fftConverter;
        
        private Waterfall waterfall;
        private Fourier fourier192k;
        private Button stopButton;
        private Button resetButton;
        private Button actionButton;
        private ChannelSplitter channelSplitter;
        private Label statusLabel;
        
        public Scope PlotScope;
        private Button zoomInButton;
        private Button firstToolButton;
        private SplitContainer mainSplitter;
        private Panel controlPanel;
        public Button Scope1Button;
        private ComboBox AveragingComboBox;
        public Button Scope8Button;
        public Button OpenButton;
        public Button CloseButton;
        public Button Scope6Button;
        public Button Scope7Button;
        public Button Scope3Button;
        public Button Scope2Button;

        Label rangeLabel;
        private ToolStripMenuItem step500MenuItem;
        
        private CheckBox autoScaleCheck;

        Panel spectrumPanel;
        Label infoLabel;
        Button calibrateButton;
        Panel legendPanel;
        CheckBox fillCheckBox;
        private CartToPolar cartToPolar;
        
        private Waterfall displayControl;
        private RealTodB realToDb;

        public ToolTip HintTooltip;
        CheckBox peakHoldCheck;
        private GenericReal levelSource;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem loadMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem printMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem optionsMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        /// <summary>
        /// Several DSAudioIn and Fourier components sit side by side with rate suffixes in their
        /// names; which input feeds which transform is set where they are wired, not here.
        /// </summary>
        private DSAudioIn audioIn96k;
        private Fourier fourier96k;
                private Fourier fourier48k;
        private DSAudioIn audioIn48k;
        private DSAudioIn audioIn44k;
        private Fourier fourier44k;
        private GenericComplex complexSource;
        
        public Button Scope10Button;
        
        public Button Scope9Button;
        public Button Scope5Button;
        public Button Scope4Button;
        private ToolStripMenuItem qsySnapMenuItem;
        private ToolStripSeparator toolsSeparator;
        private ToolStripMenuItem crosshairMenuItem;
        private Fourier fourier;
        private GenericComplex complexOutput;
        private Label timeLabel;
        private Button refreshButton;
        private ToolStripMenuItem qsy1kHzSnapMenuItem;
        private Panel colorPanel;
        private ColorSlider.ColorSlider maxSlider;
        private ColorSlider.ColorSlider minSlider;
        private ColorSlider.ColorSlider blueSlider;
        
        public GenericReal GainSource;
        
        private RealToAudio realToAudio;
        private DSAudioOut audioOut;
        
        public GenericReal OutputLevelSource;
        public Button LowBandButton;
        public Button StopAllButton;
        public Button HighBandButton;
        
        /// <summary>
        /// EntryPoint binds each C# name to the exported symbol, so CloseApi calls
        /// sdrplay_api_Close; Cdecl makes the caller clean the stack, matching the native export.
        /// </summary>
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_Open", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError sdrplay_api_Open();
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_Close", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError CloseApi();
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_ApiVersion", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern ApiError sdrplay_api_ApiVersion(float* version);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_LockDeviceApi", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError LockDeviceApi();
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_UnlockDeviceApi", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError UnlockDeviceApi();
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_GetDevices", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern ApiError sdrplay_api_GetDevices([In][Out] DeviceInfo[] devices, uint* numDevices, uint maxDevices);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_SelectDevice", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError sdrplay_api_SelectDevice(ref DeviceInfo device);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_ReleaseDevice", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError ReleaseDevice(ref DeviceInfo device);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_GetErrorString", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern char* sdrplay_api_GetErrorString(ApiError error);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_DebugEnable", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError sdrplay_api_DebugEnable(IntPtr deviceHandle, uint enable);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_GetDeviceParams", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError sdrplay_api_GetDeviceParams(IntPtr deviceHandle, out IntPtr controlPointers);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_Init", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern ApiError sdrplay_api_Init(IntPtr deviceHandle, ref CallbackFns callbackFns, void* callbackContext);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_Uninit", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError UninitApi(IntPtr deviceHandle);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_Update", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError UpdateDevice(IntPtr deviceHandle, TunerResource Tuner, UpdateFlags reason, ConfigFlags reasonExtended);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_SwapRspDuoActiveTuner", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError sdrplay_api_SwapRspDuoActiveTuner(IntPtr deviceHandle, ref TunerResource currentTuner, Direction direction);
        [DllImport("sdrplay_api.dll", EntryPoint = "sdrplay_api_SwapRspDuoDualTunerModeSampleRate", CallingConvention = CallingConvention.Cdecl)]
        public static extern ApiError sdrplay_api_SwapRspDuoDualTunerModeSampleRate(IntPtr deviceHandle, ref double currentSampleRate);
        private double lastAmplitude = 0;
        /// <summary>
        /// Constants are compiled into every use, so changing one needs a rebuild of everything
        /// that reads it.
        /// </summary>
        private const double BinScale = 1.074;
        /// <summary>
        /// 1000 milliseconds, one second per poll.
        /// </summary>
        private const int PollIntervalMs = 1000;
        private const int DefaultDecimation = 1;
        private bool isInitialized = false;

        /// <summary>
        /// Static fields stay reachable for the whole process, so delegates stored in this callback
        /// set are not collected by the garbage collector while native code may still call them.
        /// </summary>
        public static SpectrumForm.CallbackFns ApiCallbacks;
        /// <summary>
        /// Static and so shared across all SpectrumForm instances; two open windows would read and
        /// write the same channel buffers and device parameters.
        /// </summary>
        public static SpectrumForm.ByteBuffer PrimaryChannel;
        public static SpectrumForm.ByteBuffer SecondaryChannel;
        public static SpectrumForm.ApiParams DeviceParams;
        /// <summary>
        /// The pending flag and the two flag values together describe one change; setting the flags
        /// without the pending marker, or the reverse, leaves them out of step.
        /// </summary>
        private SpectrumForm.UpdateFlags changeFlags;
        private SpectrumForm.ConfigFlags eventFlags;
        private bool eventPending;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int retryCount;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int errorCount;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isRunning2;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private SpectrumForm.OperatingMode controlParams;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private SpectrumForm.TunerResource tunerResourceSelected;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private SpectrumForm.TunerResource programmedTuner;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static double baseFrequency;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static bool isCalibrated;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static bool isSimulated;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static bool hasStarted;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static bool isSweeping;
        /// <summary>
        /// An int beside the static flags, starting at 0; its meaning comes from the code that
        /// writes it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static int suspendStreamBValue;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static bool isDeviceReady;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static bool isDualTuner;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static bool isRecording;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static bool isMuted;
        /// <summary>
        /// Frame index and count start at 0, so any division by frameCount needs a guard while it
        /// is still zero.
        /// </summary>
        private int frameIndex;
        private int frameCount;
        /// <summary>
        /// Separate from isRunning and isCapturing, so pausing leaves those flags as they are.
        /// </summary>
        private bool isPaused = false;
    }
}

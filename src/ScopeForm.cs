/*
 * Declares the state and native entry points of a Windows Forms scope window. Its fields hold
 * receiver settings as text and numbers, cached values, sample buffers, timers and workers, the
 * form's controls, and Mitov plotting and signal-processing components. Static extern functions
 * bind to sdrplay_api.dll. Instance fields belong to one form, while the static fields are shared
 * by every ScopeForm and by any thread that reaches them. Every extern declaration uses the Cdecl
 * convention, and all but the error-string lookup return ApiResult.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Mitov.AudioLab;
using Mitov.PlotLab;
using Mitov.SignalLab;


namespace RadioControl
{
	public partial class ScopeForm : Form
	{
		/// <summary>
		/// A Thread object can be started only once, so each new acquisition run needs a freshly
		/// constructed instance here.
		/// </summary>
		private Thread acquisitionThread;

		private bool isRunning;

		private bool isPaused;

		private bool isInitialized;

		public string ResponseBuffer;

		public string DeviceModel;

		private const int DefaultDisplayCount = 1000;

		private const int DefaultChannel = 1;

		private string lastErrorText;

		private string frequencyText;

		private string sampleRateText;

		private string gainText;

		private string antennaText;

		private string bandwidthText;

		public string Band;

		private string filterText;

		private string modeText;

		private string tunerText;

		private string frequencyText2;

		private string bandwidthText2;

		private string Mode;

		private string labelText;

		/// <summary>
		/// DebuggerBrowsableState.Never hides this field, and the others marked the same way below,
		/// from the debugger's variable windows; inspect them through a watch expression instead.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double cachedCenterFrequency;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double samplingRate;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double cachedBandwidth;

		private double ViewSpan;

		public int ChannelCount;

		private string pendingCommand;

		private double displayOffset;

		private DataTable deviceTable;

		private DataTable channelTable;

		private Color colorPrimary;

		private Color colorSecondary;

		private Color colorTertiary;

		private Color colorQuaternary;

		private double minLevel;

		private double centerFrequencyMhz;

		public bool IsCapturing;

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject is
		/// set, so handlers must use Invoke or BeginInvoke before touching any control on this
		/// form.
		/// </summary>
		private System.Timers.Timer refreshTimer;

		private System.Timers.Timer statusTimer;

		private string recordingPath;

		private string playbackPath;

		private RealBuffer realInputBuffer;

		private RealBuffer realOutputBuffer;

		private ComplexBuffer complexBuffer;

		/// <summary>
		/// DoWork runs on a pool thread. ProgressChanged and RunWorkerCompleted return to the UI
		/// thread only when the worker is started from that thread, so form controls belong in
		/// those handlers and not in DoWork.
		/// </summary>
		private BackgroundWorker captureWorker;

		private string[] serialNumbers;

		private double frequencyMhz;

		private double sampleRateMhz;

		private double bandwidthMhz;

		private double ifFrequency;

		private double lowCutFrequency;

		private double highCutFrequency;

		private double gainReduction;

		private double noiseFloor;

		private double peakLevel;

		private double dcOffsetI;

		private double dcOffsetQ;

		private double averageLevel;

		public double ScaleFactor;

		private uint sampleCount;

		private int sampleRateIndex;

		public uint BufferLength;

		public uint LoFrequency;

		public uint TransferBlockSize;

		private int averagingCount;

		private double centerTime;

		public double AmplifierCoefficient;

		public double DisplayMaximum;

		private double centerFrequency;

		private string gainLabelText;

		private string frequencyLabelText;

		private string ifLabelText;

		private string errorLabelText;

		private UdpStreamSettingsForm receiverSettings;

		public CheckBox AutoScaleCheck;

		/// <summary>
		/// These messages and captions are static, so a value assigned through one form is seen by
		/// every ScopeForm in the process.
		/// </summary>
		public static string NoDeviceMessage;

		public static string StartCaptionText;

		public static string StopCaptionText;

		public static string CalibrationPrompt;

		public static string SaveDialogFilter;

		public static string OpenDialogFilter;

		public static string DefaultTitle;

		public static string WarningTitle;

		public static string ErrorTitle;

		public static string InfoTitle;

		public static string ConfirmTitle;

		public static string ReadyMessage;

		private Color busyColor;

		private Color idleColor;

		public string DeviceLabel;

		private byte[] rawSampleBytes;

		private byte[] convertedBytes;

		/// <summary>
		/// Bitmap wraps a GDI+ object; when this field is replaced, the old image should be
		/// disposed or its native memory lingers until finalization.
		/// </summary>
		private Bitmap waterfallBitmap;

		private double bandwidthLimit;

		private bool isSwapPending;

		/// <summary>
		/// Its type matches the ref parameter of SdrplayApiInit. Being static, one instance serves
		/// every form for as long as the type is loaded.
		/// </summary>
		public static ApiCallbacks2 ApiCallbacks;

		public static PointerHolder StreamCallbackHandler;

		public static PointerHolder ChannelStreamCallback;

		public static CallbackHandle EventCallbackHandler;

		/// <summary>
		/// These two fields have the types of the last two arguments of SdrplayApiUpdate, so they
		/// can carry the change flags for one call.
		/// </summary>
		private UpdateReason updateReason;

		private ChangeType updateFlags;

		private bool isDeviceLocked;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int cachedSelectedIndex;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int cachedChannelIndex;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool cachedIsEnabled;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OperatingMode2 cachedDeviceSettings;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TunerSelection cachedTunerSelection;

		/// <summary>
		/// Shares the type of the ref argument of SdrplayApiSwapRspDuoActiveTuner, which the native
		/// side may write back into.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TunerSelection pendingTunerSelection;

		/// <summary>
		/// These static flags and values are shared across every ScopeForm instance and thread. A
		/// change made by one form or callback is visible to all of them, and no locking is
		/// declared with them.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static double sharedSampleRate;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static bool sharedStreamActive;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static bool sharedIsPlaying;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static bool sharedIsRecording;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static bool sharedIsCalibrated;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static int sharedDeviceIndex;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static bool sharedIsDualTuner;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static bool sharedIsMasterInit;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static bool sharedIsTunerSwapped;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static bool sharedIsOverloaded;

		private double spanWidth;

		private double lastCenterFrequency;

		private const double BinScale = 1.074;

		private int displayWidth;

		private int displayHeight;

		private bool isAgcEnabled;

		private RealToComplex realToComplex;

		private Label gainValueLabel;

		private Label frequencyValueLabel;

		private Mitov.PlotLab.Waterfall waterfall;

		private Fourier fourierOrder14;

		private Button startButton;

		private Button stopButton;

		private Button calibrateButton;

		private Label statusLabel;

		private Button resetButton;

		private Button saveButton;

		private Panel leftPanel;

		private ComboBox averagingComboBox;

		public Button ConnectButton;

		private Panel rightPanel;

		private Label infoLabel;

		private Button accentButton;

		private Panel settingsPanel;

		private CheckBox fillVfobCheckBox;

		private CartToPolar cartToPolarBlock;

		private RealTodB realToDecibelBlock;

		private GenericReal genericRealBlock;

		private ContextMenuStrip trayContextMenu;

		private ToolStripMenuItem fileMenuItem;

		private ToolStripSeparator menuSeparator;

		private ToolStripMenuItem exitMenuItem;

		private ToolStripMenuItem aboutMenuItem;

		private ToolStripMenuItem gainMenuItem;

		private ToolStripMenuItem frequencyMenuItem;

		private ToolStripMenuItem sampleRateMenuItem;

		private ToolStripMenuItem bandwidthMenuItem;

		private ToolStripMenuItem antennaMenuItem;

		private ToolStripMenuItem modeMenuItem;

		private DSAudioIn audioInput;

		private Mitov.AudioLab.ChannelSplitter channelSplitter;

		public Mitov.PlotLab.Scope SpectrumScope;

		private SplitContainer mainSplitter;

		private Label titleLabel;

		private ToolStripMenuItem helpMenuItem;

		private CheckBox fillVfoaCheckBox;

		private Mitov.PlotLab.Waterfall displayArea;

		public ToolTip HelpToolTip;

		private CheckBox enableAudioCheck;

		private Fourier fourierOrder13;

		private DSAudioIn audioIn96k;

		private Fourier fourierOrder12A;

		private DSAudioIn audioIn48k;

		private DSAudioIn audioIn44k;

		private Fourier fourierOrder12B;

		private GenericComplex complexFilter;

		private ToolStripMenuItem qsySnapMenuItem;

		private ToolStripSeparator viewSeparator;

		private ToolStripMenuItem crosshairMenuItem;

		private Fourier fifthFourierTransform;

		private GenericComplex complexSource;

		private Label sampleRateLabel;

		private Button closeButton;

		private ToolStripMenuItem optionsMenuItem;

		private Panel bottomPanel;

		private ColorSlider.ColorSlider minLevelSlider;

		private ColorSlider.ColorSlider greenSlider;

		private ColorSlider.ColorSlider blueSlider;

		public GenericReal GainControlBlock;

		private RealToAudio realToAudioBlock;

		private DSAudioOut audioOutput;

		public GenericReal OffsetBlock;

		public Button OpenButton;

		public Button PlayButton;

		public Button RecordButton;

		public Button Scope10Button;

		public Button Scope9Button;

		public Button Scope5Button;

		public Button Scope4Button;

		public Button Scope1Button;

		public Button Scope8Button;

		public Button Scope6Button;

		public Button Scope7Button;

		public Button Scope3Button;

		public Button Scope2Button;

		/// <summary>
		/// Cdecl means the caller clears the stack after each native call; on 32-bit processes a
		/// mismatched convention here corrupts the stack, so every import below declares it
		/// explicitly.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_Open")]
		public static extern ApiResult SdrplayApiOpen();

		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_Close")]
		public static extern ApiResult CloseApi();

		/// <summary>
		/// Requires an unsafe context: the caller passes the address of a local float, which the
		/// native side fills with the library's version number.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_ApiVersion")]
		public unsafe static extern ApiResult SdrplayApiVersion(float* apiVersion);

		/// <summary>
		/// Takes the library's device lock; each successful call should be paired with
		/// SdrplayApiUnlockDeviceApi, including on error paths, or other users of the library stay
		/// blocked.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_LockDeviceApi")]
		public static extern ApiResult LockDeviceApi();

		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_UnlockDeviceApi")]
		public static extern ApiResult SdrplayApiUnlockDeviceApi();

		/// <summary>
		/// The [In][Out] array is marshaled to native code and its entries are copied back, so
		/// found devices appear in the caller's array. deviceCount points to a uint that receives
		/// how many entries were filled. maxDevices should not exceed the array's length.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_GetDevices")]
		public unsafe static extern ApiResult GetDevices([In][Out] DeviceInfo[] devices, uint* deviceCount, uint maxDevices);

		/// <summary>
		/// The struct is passed by reference, so any fields the native side writes become visible
		/// in the caller's DeviceInfo after the call.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_SelectDevice")]
		public static extern ApiResult SdrplayApiSelectDevice(ref DeviceInfo device);

		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_ReleaseDevice")]
		public static extern ApiResult SdrplayApiReleaseDevice(ref DeviceInfo device);

		/// <summary>
		/// Returns a raw pointer into native memory rather than a managed string, so the caller
		/// must read it in unsafe code.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_GetErrorString")]
		public unsafe static extern char* SdrplayApiGetErrorString(ApiResult error);

		/// <summary>
		/// deviceHandle is an unmanaged handle taken from the device information, not a managed
		/// object.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_DebugEnable")]
		public static extern ApiResult DebugEnable(IntPtr deviceHandle, uint debugLevel);

		/// <summary>
		/// On success the out parameter receives an unmanaged address. Its contents must be read
		/// and written through Marshal or unsafe code, because nothing is copied into managed
		/// memory.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_GetDeviceParams")]
		public static extern ApiResult SdrplayApiGetDeviceParams(IntPtr deviceHandle, out IntPtr controlPointers);

		/// <summary>
		/// callbacks is passed by reference as a struct, and callbackContext is an untyped pointer
		/// that native code hands back. A managed object can reach it only through pinning or a
		/// GCHandle converted to a pointer, and that handle must stay alive while streaming runs.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_Init")]
		public unsafe static extern ApiResult SdrplayApiInit(IntPtr deviceHandle, ref ApiCallbacks2 callbacks, void* callbackContext);

		/// <summary>
		/// Stops the streaming started by SdrplayApiInit for this handle; no callback should be
		/// relied on after it returns.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_Uninit")]
		public static extern ApiResult SdrplayApiUninit(IntPtr deviceHandle);

		/// <summary>
		/// Sends the changes named by the two flag arguments for the given tuner; settings altered
		/// in the parameter structure have no effect on the device until a matching flag is passed
		/// here.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_Update")]
		public static extern ApiResult SdrplayApiUpdate(IntPtr deviceHandle, TunerSelection Tuner, UpdateReason PendingChanges, ChangeType StreamPendingChanges);

		/// <summary>
		/// The tuner selection is passed by reference, so the native side may write back the tuner
		/// that is now active; callers should read the variable after the call rather than assume
		/// the requested value.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_SwapRspDuoActiveTuner")]
		public static extern ApiResult SdrplayApiSwapRspDuoActiveTuner(IntPtr deviceHandle, ref TunerSelection tunerSelection, SampleRateSetting sampleRateSetting);

		/// <summary>
		/// The sample rate is passed by reference and may be rewritten by the native call, so the
		/// caller's double holds the resulting rate afterwards.
		/// </summary>
		[DllImport("sdrplay_api.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sdrplay_api_SwapRspDuoDualTunerModeSampleRate")]
		public static extern ApiResult SdrplayApiSwapRspDuoDualTunerModeSampleRate(IntPtr deviceHandle, ref double currentSampleRate);
	}
}

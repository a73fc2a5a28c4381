using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mitov.SignalLab;

namespace RadioControl
{
    /// <summary>
    /// The state the pieces of ScopeForm use and none of them declares.
    /// </summary>
    public partial class ScopeForm : Form
    {
        /// <summary>The view spans offered (kHz before BinScale), one for each of the ten scale buttons.</summary>
        private static readonly int[] allowedSpans = { 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000 };

        private IContainer components;

        /// <summary>The radio's link, when the form is given one; the stream commands need it.</summary>
        private MainForm3 link;

        // Sample acquisition: the stream callback gathers I and Q into blocks of 16384.
        private double[] a_Is = new double[16384];
        private double[] a_Qs = new double[16384];
        private int a_index;
        private int countera;
        private bool skipFirstBlock;
        private bool rateChanged;
        private bool lowRateActive;
        private bool highRateActive;
        private bool ReDrawIQFlag;
        private bool IsReady;
        private bool acceptFrequencyUpdates;
        private readonly object lock_SDRPlayStart = new object();
        private DeviceInfo chosenDevice;
        private DeviceHandles controlPointers;
        private IntPtr deviceParamsPointer;
        private uint[] spectrumData2 = new uint[16];
        private string[] deviceNames = new string[16];
        private string ModelName;
        private bool isRunning2;
        private bool pendingRestart;
        private bool isScanning;
        private string StatusText;

        // IQ correction: with Gain 1 and Phase 0 a bin is passed on unchanged.
        private double Gain = 1.0;
        private double Phase;
        private bool NCO;
        private double[] TABLE_SIN;
        private double[] TABLE_COS;
        private bool IqSwapped;
        private bool iqSwapOverride;

        // Tuning and view.
        private double GlobalOffset;
        private double ViewShift;
        private double panOffsetZ;
        private double VfoaOffset;
        private double ifOffset;
        private double customIfFrequency;
        private bool CustomIfActive;
        private double binnedFrequency;
        private double previousFrequency;
        private int scaleIndex;
        private int currentDivisor;
        private bool isUpdatingSpan;
        private bool panning;
        private int lastDirection;
        private int tuneIncrementVoice;
        private int tuneIncrementDigital;
        private bool crosshairEnabled;
        private bool ShowVfobOnlyInSplit;

        // Spectrum and waterfall buffers.
        private readonly object bufferLock = new object();
        private ExponentialSmoother processor = new ExponentialSmoother();
        private RealBuffer inputBuffer;
        private double[] rawY = new double[16384];
        private double[] resampledY = new double[16384];
        private double[] frequencies = new double[16384];
        private double[] sampleBuffer = new double[16384];
        private double[] SpectrumBuffer = new double[16384];
        private double[] WaterfallBuffer = new double[16384];
        private double[] SmoothedBuffer = new double[16384];
        private double displayLimit = 16384;
        private int waterfallRowCount = 128;
        private bool buffersReady;
        private bool clearWaterfallPending;
        private bool needsRedraw;
        private bool resetFilterPending = true;
        private bool autoAveraging;
        private int refreshState;
        private bool refreshPending;

        private int reportCountdown;
        public bool UdpStreamEnabled;
        public bool UdpSettingsOpen;
        public int UdpReferenceLevel;

        // Log lookups shown on the spectrum: the names of the columns read.
        private string ct_Call;
        private string ct_CallCountryName;
        private string ct_CountryName;
        private string ct_GridLocation;
        private string ct_Labels;
        private string ct_Distance;
        private string ct_Azimuth;

        private bool isClosing;
        private readonly object logLock = new object();
        private string logPath;

        /// <summary>Clicks the calibrate button, which reconnects the stream (on the UI thread).</summary>
        private void RunReconnect() => calibrateButton.PerformClick();
    }
}

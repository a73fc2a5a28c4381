using System;
using System.Windows.Forms;
using Mitov.SignalLab;

namespace RadioControl
{
    /// <summary>
    /// The state the pieces of SpectrumForm use and none of them declares.
    /// </summary>
    public partial class SpectrumForm : Form
    {
        /// <summary>The view spans offered (kHz before BinScale), one for each of the ten scale buttons.</summary>
        private static readonly int[] SampleRateTable = { 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000 };

        private readonly ToolTip toolTip = new ToolTip();
        private readonly object lockObject = new object();

        // The device and its stream: the stream callback gathers I and Q into blocks of 16384.
        private double[] ringBufferA = new double[16384];
        private double[] ringBufferB = new double[16384];
        private int sampleIndex;
        private int skipCounter;
        private bool gainRefreshPending;
        public bool deviceOpen;
        private bool isReady;
        private bool running2;
        private bool isRunning3 = true;
        private bool isRestarting;
        private bool autoConnectPending;
        public string deviceModel;
        private string[] deviceNames = new string[16];
        private uint[] bufferSizes = new uint[16];
        private string[] RSP_DevNm;
        private uint[] RSP_Devices;
        private int RSP_DeviceCount;
        private int currentGain;
        private bool frequencyInitialized;
        private bool retuneRequested;
        private bool tuningChanged;
        private bool busy;

        // IQ correction: with Gain 1 and Phase 0 a bin is passed on unchanged.
        public double Gain = 1.0;
        public double Phase;
        private bool useTable;
        private double[] sinTable;
        private double[] cosTable;
        public bool IqSwapped;
        private bool iqSwapLatched;
        private bool IfMode;

        // Tuning and view.
        public double BaseOffset;
        private double CalibrationOffset;
        public double DisplayOffset;
        private double splitOffset;
        private int frequencyOffsetKhz;
        private double centerFreqMhz;
        private double previousCenter;
        private double lastFrequencyAKhz;
        private double scaledBandwidth;
        private int sampleRateIndex;
        private int sampleRateValue;
        private int sampleCount = 128;
        private bool isNarrowband;
        private bool isWideband;
        private bool isApplyingScale;
        private bool rateChangePending;
        private bool isPanning;
        private int lastDirection;
        private string lastBand;
        private string ModeName;
        public string PassbandMode;
        private int TuneIncrement;
        private int tuneIncrementVoice;
        private int tuneIncrementDigital;
        private bool qsySnap;
        private bool qsy1kHzSnap;
        private bool crosshairEnabled;
        public bool ShowCursors;
        private bool miniInterface;
        private bool optionsFormOpen;
        private int frameRateCode;
        private bool AutoUpdate;
        private int RefreshState;

        // Spectrum and waterfall buffers.
        private ExponentialSmoother averagingSettings = new ExponentialSmoother();
        private RealBuffer wholebuff;
        private double[] InputValues = new double[16384];
        private double[] DecimatedValues = new double[16384];
        private double[] binValues = new double[16384];
        private double[] BaselineValues = new double[16384];
        private double[] PeakHoldFull = new double[16384];
        private double[] AverageBuffer = new double[16384];
        private double[] PeakBuffer = new double[16384];
        private bool FFTcalibrationtriggered = true;

        private readonly object logLock = new object();
        private string logFilePath;

        /// <summary>Clicks the action button (on the UI thread).</summary>
        private void PressActionButton() => actionButton.PerformClick();
    }
}

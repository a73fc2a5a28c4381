/*
 * Holds the state of a Windows Forms main window that also implements IRecordStore. It keeps
 * static fields for the latest radio settings and readings (stored as strings), a few numbers,
 * public static status flags, and per-instance references to child windows, worker threads,
 * timers, child processes and the window's own controls. No method is declared here, so every
 * value is whatever other code last assigned: strings start as null, numbers as zero and flags as
 * false. Static fields belong to the type, so all instances and all threads share one copy of
 * each, while windows, threads, processes and controls belong to a single form instance. Each
 * private static field other than the timers carries DebuggerBrowsable(Never), which only hides it
 * from the debugger's variable views and changes nothing at run time.
 */
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl;

public partial class MainForm8 :
  Form,
  IRecordStore
{
  /// <summary>
  /// DebuggerBrowsableState.Never keeps the field that follows out of the debugger's locals, watch
  /// and data-tip views when the containing type is expanded. The same attribute repeats on each
  /// private static field through sculanModeValue.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string atuStatusValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string agAudioValue;
  /// <summary>
  /// Settings come in main and Sub pairs, such as agAudioValue and agSubAudioValue. The two are
  /// separate static strings, so assigning one leaves the other unchanged, and code that handles
  /// both sides must write each of them.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string agSubAudioValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string anAntennaValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string anSubAntennaValue;
  /// <summary>
  /// MaxGaugeValue and MinGaugeValue are doubles that start at 0.0, so their difference is zero
  /// until both are assigned. A scaling such as (v - MinGaugeValue) / (MaxGaugeValue -
  /// MinGaugeValue) done before then does not throw: with v = 5 it gives positive infinity, and
  /// with v = 0 it gives NaN, per double arithmetic.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static double MaxGaugeValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string bcAutoNotchValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string bcSubAutoNotchValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string biBreakInValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string bnBandValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string bnSubBandValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string bpManualNotchValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string bpSubManualNotchValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string bpManualNotchLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string bpSubManualNotchLevelValue;
  /// <summary>
  /// ErrorCount is shared by every thread that touches it. ErrorCount++ reads, adds and writes in
  /// separate steps, so two threads incrementing at once can lose a count. In the default unchecked
  /// context, one increment past int.MaxValue (2147483647) wraps it to int.MinValue.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static int ErrorCount;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string coContourAPFValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string coSubContourAPFValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string coContourLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string coSubContourLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string coAPFLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string coSubAPFLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string cwSideToneValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string returnedEXDataValue;
  /// <summary>
  /// Frequencies, like the other settings here, are stored as text, so arithmetic needs a parse
  /// first. Ordinal string comparison goes character by character, so "14000" sorts before "7000"
  /// because '1' is less than '7'. An unassigned value is null, and calling a method on it throws
  /// NullReferenceException.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string faFrequencyValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string fbFrequencyValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string frFunctionRXValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string fsFastStepValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string agcValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string gtSubAGCValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string idRadioInfoValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string ifGeneralInfoValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string isIFShiftValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string isIFSubShiftValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string km1MessageValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string km2MessageValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string km3MessageValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string km4MessageValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string km5MessageValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string kpKeyerPitchValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string krKeyerValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string ksKeyerSpeedValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string lkLockValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string mcMemoryChannelValue;
  /// <summary>
  /// Each side has both a mode field and a cached mode field (mdModeValue with mdCachedValue,
  /// mdSubModeValue with mdSubCachedValue). These are four independent strings, so nothing in their
  /// declarations keeps a cached copy equal to its current value.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string mdModeValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string mdCachedValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string mdSubCachedValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string mdSubModeValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string meterTypeValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string mgMicGainValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string mlMonitorStatusValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string mlMonitorLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string mxMoxStatusValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string naNarrowStatusValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string naSubNarrowStatusValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nbStatusValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nbSubStatusValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nbNoiseBlankerLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nbSubNoiseBlankerLevelValue;
  /// <summary>
  /// Three sub-side noise blanker strings are declared: nbSubStatusValue,
  /// nbSubNoiseBlankerLevelValue and this one. They share no storage, so setting the level does not
  /// touch the status or this value.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nbSubNoiseBlankerValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nrNoiseReductionStatusValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nrNoiseReductionSubStatusValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nrNoiseReductionLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nrNoiseReductionSubLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nlLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string nlSubLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string oiOppositeBandInfoValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string osRepeaterOffsetValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string ctRepeaterToneValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string osSubRepeaterOffsetValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string ctSubRepeaterToneValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string preAmpValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string paSubPreAmpValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string pbPlayBackValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string pcRequestPowerOutValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string plProcessorLevelValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string processorStatus;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string equalizerStatus;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string attenuator;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string subAttenuator;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string roofingFilter;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string subRoofingFilter;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string rfGain;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string subRfGain;
  /// <summary>
  /// radioInformation0 through radioInformation8 are nine separate fields, not an array. Choosing
  /// one by a computed index therefore needs an explicit switch or mapping, and a loop cannot step
  /// through them directly.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string radioInformation0;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string radioInformation1;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string radioInformation2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string radioInformation3;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string radioInformation4;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string radioInformation5;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string radioInformation6;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string radioInformation7;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string radioInformation8;
  /// <summary>
  /// readMeter0 through readMeter9 are likewise ten individual strings, so adding an eleventh
  /// reading means declaring another field rather than growing a collection.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string readMeter0;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string readMeter1;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string readMeter2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string readMeter3;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string readMeter4;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string readMeter5;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string readMeter6;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string readMeter7;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string readMeter8;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string readMeter9;
  /// <summary>
  /// The four main and four sub antenna flags are plain bools that start false, so before any
  /// assignment no antenna reads as selected on either side. Nothing in these declarations limits
  /// how many may be true at once.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static bool rxAntenna1Flag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static bool rxAntenna2Flag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static bool rxAntenna3Flag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static bool rxAntenna4Flag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static bool rxSubAntenna1Flag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static bool rxSubAntenna2Flag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static bool rxSubAntenna3Flag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static bool rxSubAntenna4Flag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string radioStatus;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string clarifierStatus;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string scan;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string qskDelay;
  /// <summary>
  /// Nothing forces MinGaugeValue below MaxGaugeValue. If they are swapped, say Min 100 and Max 0,
  /// a linear scale runs backwards: (25 - 100) / (0 - 100) maps 25 to 0.75 instead of 0.25.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static double MinGaugeValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string spectrumWidth;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string subSpectrumWidth;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string sMeter;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string subSMeter;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string highResSMeter;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string squelch;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string subSquelch;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string transmitStatus;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string txSetValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string pllUnlockStatus;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string voxDelay2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string voxGain2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string voxStatus2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string vfoSelect;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string xtClarifierStatus2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string vfFilter2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string subVfFilter;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string k3WriteCommand2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string k3WriteModeCommand2;
  /// <summary>
  /// These four flags are public and not hidden from the debugger, so any code in the program can
  /// read or set MainForm8.IsRunning and the others without a form instance; all start false. They
  /// are plain fields, not volatile, so a value written on one thread is only guaranteed visible on
  /// another after some synchronization such as a lock.
  /// </summary>
  public static bool IsRunning;
  public static bool IsConnected;
  public static bool IsCalibrated;
  public static bool IsLogging;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string ftSplit2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string bandwidth2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string subBandwidth;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string yaesuFtx1Power;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string ctcssToneValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string ctcssSubToneValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string dcsToneValue;
  /// <summary>
  /// WarningThreshold and AlarmThreshold both start at 0.0, and nothing here orders them, so until
  /// they are assigned any reading above zero exceeds both. For example, a reading of 0.5 passes
  /// reading &gt; WarningThreshold as well as reading &gt; AlarmThreshold.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static double WarningThreshold;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static double AlarmThreshold;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static string sculanModeValue;
  /// <summary>
  /// Child windows are kept by reference and start null. Closing a modeless Form disposes it but
  /// leaves this reference non-null, so a null check alone cannot tell whether the window is still
  /// open; Form.IsDisposed can.
  /// </summary>
  private Form MacroForm;
  private Form scopeForm;
  private Form ClForm;
  private Form RadioMenuFallbackForm;
  private Form PanelForm;
  private Form popupForm;
  private Form auxiliaryForm;
  private Form openDetailForm;
  private Form TerminalForm;
  private Form ShortwaveDbForm;
  private Form RadioMenuForm;
  private Form RadioMenuDefaultForm;
  private Form RadioMenuAltForm;
  private FrequencyMonitor controller;
  /// <summary>
  /// These are seven worker thread references. A Thread whose IsBackground stays at its default of
  /// false keeps the process running after the main window closes, until its method returns.
  /// </summary>
  private Thread WorkerThread1;
  private Thread WorkerThread2;
  private Thread WorkerThread3;
  private Thread WorkerThread4;
  private Thread WorkerThread5;
  private Thread WorkerThread6;
  private Thread WorkerThread7;
  /// <summary>
  /// System.Timers.Timer is written out in full because both System.Threading and
  /// System.Windows.Forms are imported and each declares its own Timer, so the short name would be
  /// ambiguous. These timers raise Elapsed on thread-pool threads unless SynchronizingObject is
  /// set, so a handler that touches controls must hand the work to the UI thread.
  /// </summary>
  private static System.Timers.Timer PollTimer;
  private static System.Timers.Timer RefreshTimer;
  private static System.Timers.Timer UpdateTimer;
  private static System.Timers.Timer AlarmTimer;
  private static System.Timers.Timer BlinkTimer;
  private static System.Timers.Timer TimeoutTimer;
  private string ConfigPath;
  /// <summary>
  /// Constants are fixed at compile time and copied into each place that uses them, so changing one
  /// takes effect only after a rebuild. The three values here are 1, 10 and 100.
  /// </summary>
  private const int MinRefreshRate = 1;
  /// <summary>
  /// ChannelCount is ten, the same as the number of channel menu items declared below
  /// (Channel1MenuItem to Channel10MenuItem).
  /// </summary>
  private const int ChannelCount = 10;
  private const int DelayMilliseconds = 100;
  private ContextMenuStrip gaugeContextMenu;
  public string ModeName;
  /// <summary>
  /// These are six child process references, each null until assigned. A Process object holds an
  /// operating-system handle until it is disposed, and reading HasExited or ExitCode on one with no
  /// process associated throws InvalidOperationException.
  /// </summary>
  private Process ChildProcess1;
  private Process ChildProcess2;
  private Process ChildProcess3;
  private Process ChildProcess4;
  private Process ChildProcess5;
  private Process ChildProcess6;
  /// <summary>
  /// blinkTimer is a different field from BlinkTimer declared above. C# names are case-sensitive,
  /// so starting, stopping or replacing one does not affect the other.
  /// </summary>
  private static System.Timers.Timer blinkTimer;
  private Form AudioFftForm;
  private Form AudioScopeForm;
  /// <summary>
  /// upTimer and downTimer are static like the other System.Timers fields, so one pair is shared by
  /// every MainForm8 instance rather than each window having its own.
  /// </summary>
  private static System.Timers.Timer upTimer;
  private static System.Timers.Timer downTimer;
  /// <summary>
  /// devices starts null, so reading devices.Length before an assignment throws
  /// NullReferenceException. selectedDevice below is a separate reference, and its declaration does
  /// not tie it to any element of this array.
  /// </summary>
  private RadioPort.PortInfo[] devices;
  private RadioPort selectedDevice;
  private Form SpectrumVfoBForm;
  private string LogPath;
  private ToolTip HelpToolTip;
  private MenuStrip MainMenu;
  private ToolStripMenuItem menuItem1;
  private ToolStripMenuItem menuItem2;
  private ToolStripMenuItem _reconnectMenuItem;
  private ToolStripMenuItem menuItem3;
  private ToolStripMenuItem menuItem4;
  private ToolStripMenuItem menuItem5;
  private ToolStripSeparator menuSeparator1;
  private ToolStripMenuItem menuItem6;
  /// <summary>
  /// formsTimer is the Windows Forms timer, written in full to avoid the same ambiguity. Unlike the
  /// System.Timers fields, its Tick runs on the UI thread through the message loop, so a handler
  /// may update controls directly but blocks the window while it runs.
  /// </summary>
  private System.Windows.Forms.Timer formsTimer;
  private ToolStripMenuItem menuItem7;
  private ToolStripSeparator menuSeparator2;
  private ContextMenuStrip contextMenu1;
  private ToolStripMenuItem menuItem8;
  private ToolStripMenuItem menuItem9;
  private ToolStripMenuItem menuItem10;
  /// <summary>
  /// Public menu items and controls such as FreqFormMenuItem, ModeButton or FrequencyBox can be
  /// reached from other classes. However, Windows Forms controls may only be used from the thread
  /// that created their handle, so from any other thread the call has to go through Invoke or
  /// BeginInvoke.
  /// </summary>
  public ToolStripMenuItem FreqFormMenuItem;
  public ToolStripMenuItem MacroFormMenuItem;
  private ContextMenuStrip contextMenu2;
  private ToolStripMenuItem menuItem11;
  public ToolStripMenuItem KX3ScopeMenuItem;
  public ToolStripMenuItem KX3SamplingMenuItem;
  public ToolStripMenuItem K3ScopeMenuItem;
  public ToolStripMenuItem K3ScopeAltMenuItem;
  private ToolStripMenuItem ClFormMenuItem;
  private ContextMenuStrip contextMenu3;
  private ToolStripMenuItem menuItem12;
  private ToolStripMenuItem menuItem13;
  private ToolStripMenuItem menuItem14;
  private ToolStripMenuItem menuItem15;
  private ToolStripMenuItem menuItem16;
  private ToolStripMenuItem menuItem17;
  private ToolStripMenuItem menuItem18;
  private ToolStripMenuItem menuItem19;
  private ToolStripMenuItem ClarifierMenuItem;
  private ToolStripMenuItem menuItem20;
  private ToolStripMenuItem menuItem21;
  private ToolStripMenuItem menuItem22;
  private ToolStripMenuItem Kx3ScopeFifthMenuItem;
  private ToolStripMenuItem menuItem23;
  private ToolStripMenuItem menuItem24;
  private ToolStripMenuItem ClarifierResetMenuItem;
  private Panel panel1;
  private Panel ArchivePanel;
  private Label label1;
  private Label label2;
  private Label label3;
  private Label label4;
  private Label label5;
  private Label label6;
  private Label label7;
  /// <summary>
  /// The window's panels are declared in groups: a panel, some labels and one Mitov InstrumentLab
  /// AngularGauge. Declaration order alone does not make a label or gauge a child of the panel
  /// before it.
  /// </summary>
  private Mitov.InstrumentLab.AngularGauge AngularGauge1;
  private Panel MemoryPanel;
  private Label label8;
  private Label label9;
  private Label label10;
  private Label label11;
  private Label label12;
  private Label label13;
  private Label label14;
  /// <summary>
  /// Gauge names do not follow declaration order: GaugeTwo is declared before GaugeOne, and
  /// SignalGauge7 through SignalGauge12 continue the numbering after GaugeSix.
  /// </summary>
  private Mitov.InstrumentLab.AngularGauge GaugeTwo;
  private Panel ProfilePanel;
  private Label label15;
  private Label label16;
  private Label label17;
  private Label label18;
  private Label label19;
  private Label label20;
  private Mitov.InstrumentLab.AngularGauge GaugeOne;
  private Panel HelpPanel;
  private Label label21;
  private Label label22;
  private Label label23;
  private Label label24;
  private Mitov.InstrumentLab.AngularGauge GaugeThree;
  private Panel HomePanel;
  private Label label25;
  private Mitov.InstrumentLab.AngularGauge GaugeFour;
  private Panel ReportsPanel;
  private Label label26;
  private Label label27;
  private Label label28;
  private Label label29;
  private Label label30;
  private Label label31;
  private Mitov.InstrumentLab.AngularGauge GaugeFive;
  private ContextMenuStrip contextMenu4;
  private ToolStripMenuItem HomeMenuItem;
  private ToolStripMenuItem ProfileMenuItem;
  private ToolStripMenuItem RightMeterOption5MenuItem;
  private ToolStripMenuItem ReportsMenuItem;
  private ToolStripMenuItem ArchiveMenuItem;
  private ToolStripMenuItem HelpMenuItem;
  /// <summary>
  /// channelMenu and its ten items are public, unlike most menus here, so other classes can reach
  /// them and change properties such as Checked or Text.
  /// </summary>
  public ContextMenuStrip channelMenu;
  public ToolStripMenuItem Channel1MenuItem;
  public ToolStripMenuItem Channel2MenuItem;
  public ToolStripMenuItem Channel3MenuItem;
  public ToolStripMenuItem Channel4MenuItem;
  public ToolStripMenuItem Channel5MenuItem;
  public ToolStripMenuItem Channel6MenuItem;
  public ToolStripMenuItem Channel7MenuItem;
  public ToolStripMenuItem Channel8MenuItem;
  public ToolStripMenuItem Channel9MenuItem;
  public ToolStripMenuItem Channel10MenuItem;
  private ContextMenuStrip contextMenu5;
  private ToolStripMenuItem menuItem25;
  private ContextMenuStrip contextMenu6;
  private ToolStripMenuItem menuItem26;
  private ContextMenuStrip contextMenu7;
  private ToolStripMenuItem menuItem27;
  /// <summary>
  /// contextMenu8 and menuItem28 to menuItem32 are public too; every other numbered context menu in
  /// this class is private.
  /// </summary>
  public ContextMenuStrip contextMenu8;
  public ToolStripMenuItem menuItem28;
  public ToolStripMenuItem menuItem29;
  public ToolStripMenuItem menuItem30;
  public ToolStripMenuItem menuItem31;
  public ToolStripMenuItem menuItem32;
  private ContextMenuStrip contextMenu9;
  private ToolStripMenuItem menuItem33;
  private ToolStripMenuItem menuItem34;
  private ToolStripMenuItem menuItem35;
  private ToolStripMenuItem menuItem36;
  private ToolStripMenuItem menuItem37;
  private ToolStripMenuItem menuItem38;
  private ToolStripMenuItem TerminalFormMenuItem;
  private ContextMenuStrip contextMenu10;
  private ToolStripMenuItem menuItem39;
  private ToolStripMenuItem MenuNoiseBlanker;
  private ToolStripSeparator menuSeparator3;
  private Panel panel2;
  private Panel StatusPanel0;
  private Label label32;
  private Label label33;
  private Label label34;
  private Label label35;
  private Label label36;
  private Label label37;
  private Label label38;
  private Label label39;
  private Label label40;
  private Mitov.InstrumentLab.AngularGauge GaugeSix;
  private Panel StatusPanel2;
  private Label label41;
  private Label label42;
  private Label label43;
  private Label label44;
  private Label label45;
  private Label label46;
  private Mitov.InstrumentLab.AngularGauge SignalGauge7;
  private Panel StatusPanel4;
  private Label label47;
  private Label label48;
  private Label label49;
  private Label label50;
  private Mitov.InstrumentLab.AngularGauge SignalGauge8;
  private Panel StatusPanelMain;
  private Label label51;
  private Label label52;
  private Label label53;
  private Label label54;
  private Label label55;
  private Label label56;
  private Mitov.InstrumentLab.AngularGauge SignalGauge9;
  private Panel StatusPanel3;
  private Label label57;
  private Label label58;
  private Label label59;
  private Label label60;
  private Label label61;
  private Label label62;
  private Label label63;
  private Mitov.InstrumentLab.AngularGauge SignalGauge10;
  private Panel StatusPanel1;
  private Label label64;
  private Mitov.InstrumentLab.AngularGauge SignalGauge11;
  private Panel StatusPanel0Alt;
  private Label label65;
  private Label label66;
  private Label label67;
  private Label label68;
  private Label label69;
  private Label label70;
  private Label label71;
  private Mitov.InstrumentLab.AngularGauge SignalGauge12;
  private ContextMenuStrip contextMenu11;
  private ToolStripMenuItem menuHome;
  private ToolStripMenuItem menuCalibrate;
  private ToolStripMenuItem menuFilter;
  private ToolStripMenuItem menuScan;
  private ToolStripMenuItem menuTune;
  private ToolStripMenuItem menuMode;
  private ToolStripMenuItem menuMeter;
  private ToolStripSeparator menuSeparator4;
  private ToolStripMenuItem menuTransmit;
  private ContextMenuStrip contextMenu12;
  private ToolStripMenuItem BandMenuItem;
  private ToolStripMenuItem MemoryMenuItem;
  private ContextMenuStrip contextMenu13;
  private ToolStripMenuItem menuItem40;
  private ToolStripMenuItem menuItem41;
  private ToolStripMenuItem AudioScopeMenuItem;
  private ToolStripMenuItem AudioFftMenuItem;
  private ToolStripSeparator menuSeparator5;
  /// <summary>
  /// contextMenu without a number is a separate field from contextMenu1 to contextMenu13. It is
  /// declared next to ToneComboBox, a ToolStripComboBox, but declaration order does not place that
  /// box in this menu.
  /// </summary>
  private ContextMenuStrip contextMenu;
  private ToolStripComboBox ToneComboBox;
  private ToolStripMenuItem menuItem42;
  private ToolStripMenuItem menuItem43;
  private ToolStripSeparator menuSeparator6;
  private Panel panel3;
  private Button button1;
  private Button button2;
  private Button button3;
  /// <summary>
  /// LinearGauge1 is the only linear gauge; every other gauge field here is an AngularGauge.
  /// </summary>
  private Mitov.InstrumentLab.LinearGauge LinearGauge1;
  private Button statusButton;
  private Label label72;
  private Panel panel4;
  private ColorSlider.ColorSlider ColorSliderPrimary;
  private Button ApplyButton;
  private Button EditButton;
  public Button ModeButton;
  public TextBox FrequencyBox;
  private TextBox KeyEntryBox;
  public Button ConnectButton;
  private Button button4;
  public Button RxButton;
  private Button button5;
  private Label LockLabel;
  public Button ResetButton;
  private Label MuteLabel;
  private Button MemoryButton2;
  private Label notchHintLabel;
  private Button button6;
  private Label equalizerIndicator;
  private Label label73;
  /// <summary>
  /// statusLabel, StatusLabel further down and _statusLabel near the end are three separate Label
  /// fields that differ only in case or a leading underscore. LockLabel and lockLabel are likewise
  /// two distinct labels.
  /// </summary>
  private Label statusLabel;
  public Button SaveButton;
  private Label channelCaption;
  public Button LoadButton;
  private Label lockLabel;
  public Button ExitButton;
  private Label secondaryLabel;
  private Label channelValue;
  private ColorSlider.ColorSlider ColorSliderSecondary;
  private Panel panel5;
  private Button button7;
  private Button button8;
  private Button button9;
  private Button button10;
  private Button button11;
  private Label label74;
  private Label label75;
  private Button secondButton;
  private Label label76;
  private Button firstButton;
  private Button button12;
  private Button button13;
  private Button DialButton;
  private Panel ChannelPanel;
  private Button button14;
  private Button keyerButton;
  private Label StatusLabel;
  private Label label77;
  private Button ChannelButton;
  private ColorSlider.ColorSlider keyerSpeedSlider;
  private ColorSlider.ColorSlider keyerPitchSlider;
  private Panel panel6;
  public Button CalibrateButton;
  private Label firstLabel;
  private Button statusButton2;
  /// <summary>
  /// StatusButton here and statusButton earlier are distinct buttons, as are ToggleButton and
  /// toggleButton, and statusButton2 beside them is a third. A search that ignores case finds them
  /// together even though each is its own control.
  /// </summary>
  public Button StatusButton;
  private Button ReloadButton;
  private Button lockButton;
  public Button ToggleButton;
  private Button RefreshButton;
  private Panel panel7;
  private ColorSlider.ColorSlider thirdSlider;
  private ColorSlider.ColorSlider secondSlider;
  private ColorSlider.ColorSlider firstSlider;
  private Button alertButton;
  private Label detailLabel;
  private Button SecondaryStatusButton;
  private Label label78;
  private Label label79;
  private Label label80;
  private Label label81;
  private Panel panel8;
  private Label label82;
  private Label label83;
  private ColorSlider.ColorSlider frequencySlider;
  private ColorSlider.ColorSlider greenSlider;
  private ColorSlider.ColorSlider levelSlider;
  private ColorSlider.ColorSlider slider1;
  private ColorSlider.ColorSlider FineSlider;
  private ColorSlider.ColorSlider bandwidthSlider;
  private ColorSlider.ColorSlider levelSlider2;
  private ColorSlider.ColorSlider noiseLimiterSlider;
  private CheckBox FirstOptionBox;
  private CheckBox SecondOptionBox;
  private Label levelLabel;
  private Label label84;
  private Label bandwidthLabel;
  private Label ValueLabel;
  private Button SecondaryButton2;
  private Button slotSixButton;
  private Button slotFiveButton;
  private CheckBox ModeCheckBox;
  private CheckBox checkBox1;
  private CheckBox enableCheckBox;
  private CheckBox autoCheckBox;
  private Button notchButton;
  private Label label85;
  private Button SlotButton4;
  private Button SlotButton3;
  private Button SlotButton2;
  private Button SlotButton1;
  private Label fourthLabel;
  private Panel BrowsePanel;
  /// <summary>
  /// The band buttons are declared out of numeric order: High1, High3, High2, then Low7 down to
  /// Low0 and Mid3 down to Mid0. The numbers in their names, not their position here, tell them
  /// apart.
  /// </summary>
  private Button BandButtonHigh1;
  private Button BandButtonHigh3;
  private Button BandButtonHigh2;
  private Button BandButtonLow7;
  private Label secondLabel;
  private Button BandButtonLow6;
  private Button BandButtonLow5;
  private Button BandButtonLow4;
  private Button BandButtonLow3;
  private Button BandButtonLow2;
  private Button BandButtonLow1;
  private Button BandButtonLow0;
  private Button BandButtonMid3;
  private Button BandButtonMid2;
  private Button BandButtonMid1;
  private Button BandButtonMid0;
  private Panel panel9;
  private Button ExtraButton;
  private Button button15;
  private Button button16;
  private Button button17;
  private Button button18;
  private Label thirdLabel;
  private Button PrimaryButton;
  private Button toggleButton;
  private Button SecondaryButton;
  private Button button19;
  private Button button20;
  private Button MemoryButton;
  private Panel panel10;
  private PictureBox pictureBox1;
  private Label _statusLabel;
  private ColorSlider.ColorSlider voxDelaySlider;
  private ColorSlider.ColorSlider voxGainSlider;
  private ColorSlider.ColorSlider processorSlider;
  private ColorSlider.ColorSlider delaySlider;
  private ColorSlider.ColorSlider volumeSlider;
  private ColorSlider.ColorSlider StepSlider;
  private Label label86;
  private Button voxButton;
  private Label label87;
  private Button txwButton;
  private Button equalizerButton;
  private CheckBox processorCheck;
  private CheckBox monitorCheck;
  private Button breakInButton;
  private PictureBox BlinkIndicator;
  private Button TransmitButton;
  private Label label88;
  private Label label89;
  private Label label90;
  private Panel panel11;
  private ColorSlider.ColorSlider fourthSlider;
  private ColorSlider.ColorSlider fifthSlider;
  private ColorSlider.ColorSlider AudioSlider;
  private Label secondaryLabel2;
  private Label label91;
  private Label label92;
  private Button PrimaryStatusButton;
  private Label label93;
  private Label label94;
  private Panel panel12;
  private ColorSlider.ColorSlider clarifierSlider;
  private Button button21;
  /// <summary>
  /// FrequencyTextBox is a different TextBox from the public FrequencyBox declared earlier. It is
  /// private, so only this class can reach it.
  /// </summary>
  private TextBox FrequencyTextBox;
  private Label label95;
  private Button MuteButton;
  private Button CutButton;
  /// <summary>
  /// MenuChannelList is a ToolStripMenuItem declared among the last panel's buttons rather than
  /// with the menus above. Its position here does not place it in any menu or strip.
  /// </summary>
  private ToolStripMenuItem MenuChannelList;
  private Button groupBButton;
  private Label recordLabel;
}

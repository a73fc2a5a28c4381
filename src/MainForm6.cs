/*
 * Declares the state of a Windows Forms main window that also implements IRecordStore. The state
 * falls into three groups: private static text and number settings hidden from the debugger, a few
 * public static flags, and per-instance references to child forms, threads, timers, processes and
 * on-screen controls. Static fields are shared by every MainForm6 instance in the process, while
 * instance fields belong to one open window. No code runs here except the four flag initializers.
 * Every other field starts at its type's default (null for references, zero for numbers, false for
 * bools) until code assigns it, so readers must allow for the unassigned case.
 */
using Microsoft.Win32;
using Mitov.InstrumentLab;
using Newtonsoft.Json;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using static RadioControl.MainForm6;
using Timer = System.Windows.Forms.Timer;
namespace RadioControl
{
public partial class MainForm6 : System.Windows.Forms.Form, IRecordStore
{
    /// <summary>
    /// Every static setting from here on carries DebuggerBrowsable(Never), which hides it when a
    /// MainForm6 object or the type is expanded in the debugger's variable windows. To inspect one
    /// while debugging, type its name directly into a watch expression. Each is static, so one
    /// value is shared by all form instances, and each string stays null until assigned.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string pageTitle;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string errorText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string warningText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string helpText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string messageText;
    /// <summary>
    /// A double with no initializer, so it holds 0.0 until set. Code that divides by it or
    /// multiplies a size by it gets zero or infinity on that first path unless it is assigned
    /// before use.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static double scaleFactor;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string statusMessage;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string logPath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string configPath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string userName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string accessToken;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string serverAddress;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string portName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string baudRateText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string deviceModel;
    /// <summary>
    /// An int that holds 0 until assigned. Because it is static, a count written by one MainForm6
    /// instance is seen by every other instance.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static int sampleCount;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string unitLabelText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string dateFormat;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string timeFormat;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string headerText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string footerText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string buttonCaption;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string tooltipText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string defaultFolder;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string recentFile;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string exportName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string importName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string profileName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string themeName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string languageCode;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string versionText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string copyrightText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string aboutText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string licenseText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string supportEmail;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string contactUrl;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string updateUrl;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string reportTitle;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string reportFooter;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string channelLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string channelUnit;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string sensorName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string sensorType;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string calibrationDate;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string calibrationNote;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string operatorName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string shiftLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string batchNumber;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string serialNumber;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string firmwareVersion;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string hardwareRevision;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string productCode;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string orderCode;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string customerLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string measureLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string measureUnit;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string thresholdLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string alarmText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string warningLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string errorLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string infoLabel2;
    /// <summary>
    /// statusLabel is a static string and is a different member from the StatusLabel control
    /// declared near the end. C# names are case-sensitive, so renaming either one must keep the
    /// case difference or the two will collide.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string statusLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string modeLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string rangeLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string offsetLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string gainLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string filterLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string sampleRateLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string triggerLabel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string channelTitle;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string displayTitle;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string exportTitle;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string importTitle;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string scanPath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string dataPath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string backupPath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string tempPath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string archivePath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string reportPath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string templatePath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string iconPath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string imagePath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string soundPath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string helpFilePath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string manualUrl;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string forumUrl;
    /// <summary>
    /// The radioInformation, readMeter and signal-meter strings below are plain static strings like
    /// the others. They hold null until assigned, and a write from any instance replaces the value
    /// that every instance sees.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string radioInformation3Value;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string companyName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string productName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string applicationTitle;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string radioInformation7Value;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string radioInformationAValue;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string readMeter0Value;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string connectFailedText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string readMeter2Value;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string busyText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string doneText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string cancelText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string confirmText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string promptText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string readMeter8Value;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string failureText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string receiveClarifierStatusValue;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string retryText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string idleText;
    /// <summary>
    /// Like scaleFactor, this double starts at 0.0. It is set per process, not per window.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static double refreshInterval;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string exitText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string loadingText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string savingText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string subSignalMeterValue;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string highResSignalMeterValue;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string columnHeader;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string rowHeader;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string groupHeader;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string sectionHeader;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string noteText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string tipText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string linkText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string hintText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string placeholderText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string searchText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string filterText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string sortText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string legendText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string axisLabel;
    /// <summary>
    /// These four public static flags are the only static fields with explicit initializers, and
    /// each starts at false, which is also bool's default. Being public and static, any code that
    /// can reach MainForm6 may read or change them, and one write affects every form instance.
    /// Threads and System.Timers callbacks can touch them too, and no lock guards access.
    /// </summary>
    public static bool IsCalibrated = false;
    public static bool IsConnected = false;
    public static bool IsRecording = false;
    public static bool IsDemoMode = false;
    /// <summary>
    /// deviceId and the fields through lastError return to the hidden static style. These strings
    /// are null until assigned, and the two doubles are 0.0.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string deviceId;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string bandwidthValue2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string scriptPath;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string ctcssToneValue;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string commandText;
    /// <summary>
    /// The scope-span values are two separate static doubles, one per name, both zero until set.
    /// Updating one does not change the other.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static double scopeSpanValue;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static double scopeSpanVfoBValue;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string currentFile;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static string lastError;
    /// <summary>
    /// Child-form references are null until a form is created and assigned. After a modeless form
    /// shown with Show is closed, Windows Forms disposes it, but the field still holds the
    /// reference. Check IsDisposed, or clear the field, before calling Show again, or the call
    /// throws ObjectDisposedException.
    /// </summary>
    private Form macroForm;
    private Form aboutForm;
    private Form auxWindow;
    private Form channelForm;
    private Form exportForm;
    private Form floatingPanel;
    private Form profileForm;
    private Form loginForm;
    private Form helpForm;
    private Form reportForm;
    private Form extraForm;
    private Form radioMenuFormAlt;
    /// <summary>
    /// An instance field of type FrequencyMonitor. It is null until assigned, and each MainForm6
    /// window has its own.
    /// </summary>
    private FrequencyMonitor radioLink2;
    /// <summary>
    /// A System.Threading.Thread can be started only once. Starting the same object again throws
    /// ThreadStateException, so each restart of polling, logging, scanning or similar work needs a
    /// new Thread assigned to these fields. Only threads marked IsBackground stop automatically
    /// when the process exits.
    /// </summary>
    private Thread pollingThread;
    private Thread logThread;
    private Thread scanThread;
    private Thread exportThread;
    private Thread calibrationThread;
    private Thread alarmThread;
    private Thread backgroundThread;
    /// <summary>
    /// These System.Timers.Timer fields are static, so one set is shared by all windows. Their
    /// Elapsed events run on thread-pool threads unless SynchronizingObject is set, so handlers
    /// that update controls must marshal to the UI thread with Invoke or BeginInvoke. AutoReset is
    /// true by default, which repeats the event until the timer is stopped.
    /// </summary>
    private static System.Timers.Timer refreshTimer;
    private static System.Timers.Timer pollTimer;
    private static System.Timers.Timer blinkTimer;
    private static System.Timers.Timer autoSaveTimer;
    private static System.Timers.Timer timeoutTimer;
    private static System.Timers.Timer statusTimer;

    /// <summary>
    /// Per-window status text. Unlike the static strings above, it is visible in the debugger and
    /// separate for each open MainForm6.
    /// </summary>
    private string currentStatus;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private MainForm6.ConnectionState2 connectionState;
    /// <summary>
    /// private const values are fixed when the code is compiled and are substituted at each use in
    /// this class. Changing one changes every expression that uses it, with no runtime setting
    /// involved.
    /// </summary>
    private const int defaultStep = 1;
    private const int CodeLength = 10;
    private const int HundredMultiplier = 100;
    /// <summary>
    /// A context menu shown only where code attaches it to a control, through its ContextMenuStrip
    /// property, or shows it explicitly.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip toolbarMenu;
    /// <summary>
    /// Color is a struct, so these two fields are never null. Until assigned, each holds
    /// default(Color), whose IsEmpty is true, and painting with it gives no visible color.
    /// </summary>
    private System.Drawing.Color activeColor;
    private System.Drawing.Color inactiveColor;
    /// <summary>
    /// Each Process object holds an operating-system handle to the process it started or attached
    /// to. Calling Dispose releases the handle but does not end the process. Ending the process
    /// needs Kill or a close request, and HasExited can be read to check whether it is still
    /// running.
    /// </summary>
    private System.Diagnostics.Process editorProcess;
    private System.Diagnostics.Process launch2Process;
    private System.Diagnostics.Process converterProcess;
    private System.Diagnostics.Process driverProcess;
    private System.Diagnostics.Process helperProcess;
    private System.Diagnostics.Process launch6Process;
    /// <summary>
    /// These two fields have the same Form type as the child-form fields above, written with the
    /// full namespace. The same rule applies: check for null and IsDisposed before reuse.
    /// </summary>
    private System.Windows.Forms.Form audioFftForm;
    private System.Windows.Forms.Form audioScopeForm;
    /// <summary>
    /// channelItems is an array and does not grow. Adding devices means allocating a new array and
    /// copying the old one.
    /// </summary>
    private RadioPort.PortInfo[] channelItems;
    /// <summary>
    /// The RadioPort the form talks through. It stays null until assigned, and so does channelItems
    /// above, so reading channelItems.Length needs a null check first.
    /// </summary>
    private RadioPort device;
    private System.Windows.Forms.Form progressForm;
    /// <summary>
    /// BandButton1 through BandButton14 are separate fields, not an array. They are declared out of
    /// order, and BandButton without a number is public. Code that treats them as a set has to name
    /// each one or search the Controls tree.
    /// </summary>
    private System.Windows.Forms.Button BandButton1;
    private System.Windows.Forms.Label ChannelLabel;
    private System.Windows.Forms.Label clarifierLabel;
    private System.Windows.Forms.Label infoLabel;
    private System.Windows.Forms.Label autoNotchLabel;
    /// <summary>
    /// The TabControl owns its TabPage fields, and each page owns its panel. Only pages added to
    /// mainTabs.TabPages are shown, and a control appears only once it is placed in a parent's
    /// Controls collection.
    /// </summary>
    private System.Windows.Forms.TabControl mainTabs;
    private System.Windows.Forms.TabPage overviewTab;
    private System.Windows.Forms.Panel overviewPanel;
    private System.Windows.Forms.Label noticeLabel;
    private System.Windows.Forms.Label overviewFooter;
    private System.Windows.Forms.Label overviewNote;
    private System.Windows.Forms.Button agcButton;
    private System.Windows.Forms.Label overviewStatusLabel;
    private System.Windows.Forms.Label overviewValueLabel;
    private System.Windows.Forms.Button overviewResetButton;
    private System.Windows.Forms.TabPage channelsTab;
    private System.Windows.Forms.Panel channelsPanel;
    private System.Windows.Forms.Button addChannelButton;
    private System.Windows.Forms.Button removeChannelButton;
    private System.Windows.Forms.Button moveUpButton;
    private System.Windows.Forms.Button moveDownButton;
    private System.Windows.Forms.Label channelsHeader;
    private System.Windows.Forms.Button editChannelButton;
    private System.Windows.Forms.Button duplicateChannelButton;
    private System.Windows.Forms.Button renameChannelButton;
    private System.Windows.Forms.Button enableChannelButton;
    private System.Windows.Forms.Button disableChannelButton;
    private System.Windows.Forms.Button importChannelButton;
    private System.Windows.Forms.Panel channelsToolbarPanel;
    private System.Windows.Forms.Label channelsStatusLabel;
    private System.Windows.Forms.Button BandButton11;
    private System.Windows.Forms.Button BandButton10;
    private System.Windows.Forms.Button BandButton9;
    private System.Windows.Forms.Button BandButton8;
    private System.Windows.Forms.Button BandButton7;
    private System.Windows.Forms.Button BandButton6;
    private System.Windows.Forms.Button BandButton5;
    private System.Windows.Forms.Button BandButton4;
    private System.Windows.Forms.Button BandButton3;
    private System.Windows.Forms.Button BandButton2;
    private System.Windows.Forms.TabPage diagnosticsTab;
    private System.Windows.Forms.Panel diagnosticsPanel;
    private System.Windows.Forms.Label diagnosticsHeader;
    private System.Windows.Forms.Button diagnosticsRunButton;
    private System.Windows.Forms.Label diagnosticsStatusLabel;
    private System.Windows.Forms.Button compactButton;
    private System.Windows.Forms.Button diagnosticsClearButton;
    private System.Windows.Forms.CheckBox autoScrollCheckBox;
    private System.Windows.Forms.CheckBox showGridCheckBox;
    private System.Windows.Forms.Button diagnosticsExportButton;
    /// <summary>
    /// MainButtonIcon and MainButton are separate controls. Moving or hiding the button leaves the
    /// icon where it is unless code updates both.
    /// </summary>
    private System.Windows.Forms.PictureBox MainButtonIcon;
    private System.Windows.Forms.Button MainButton;
    private System.Windows.Forms.Label diagnosticsTimeLabel;
    private System.Windows.Forms.Label diagnosticsCountLabel;
    private System.Windows.Forms.Label diagnosticsErrorLabel;
    private System.Windows.Forms.Panel diagnosticsFooterPanel;
    private System.Windows.Forms.Button helpButton;
    private System.Windows.Forms.Button aboutButton;
    private System.Windows.Forms.Button supportButton;
    private System.Windows.Forms.Button updateButton;
    private System.Windows.Forms.Button licenseButton;
    private System.Windows.Forms.Label versionLabel;
    private System.Windows.Forms.Label copyrightLabel;
    private System.Windows.Forms.Button checkUpdatesButton;
    private System.Windows.Forms.Label buildLabel;
    private System.Windows.Forms.Button logButton;
    private System.Windows.Forms.Button reportButton;
    private System.Windows.Forms.Button exportLogButton;
    /// <summary>
    /// ActionButton here and actionButton in the session section are two distinct Button fields
    /// that differ only by case. Event wiring must name the intended one exactly.
    /// </summary>
    private System.Windows.Forms.Button ActionButton;
    private System.Windows.Forms.TabPage calibrationTab;
    private System.Windows.Forms.Button calibrateStartButton;
    private System.Windows.Forms.Button calibrateStopButton;
    private System.Windows.Forms.Button macro19Button;
    private System.Windows.Forms.Button macro18Button;
    private System.Windows.Forms.Button linearizeButton;
    private System.Windows.Forms.Button macro16Button;
    private System.Windows.Forms.Button loadCalibrationButton;
    private System.Windows.Forms.Button macro14Button;
    private System.Windows.Forms.Button applyCalibrationButton;
    private System.Windows.Forms.Button cancelCalibrationButton;
    private System.Windows.Forms.Button macro12Button;
    private System.Windows.Forms.Button macro11Button;
    private System.Windows.Forms.Button finishButton;
    private System.Windows.Forms.Button exitButton;
    private System.Windows.Forms.Button helpCalibrationButton;
    private System.Windows.Forms.Button macro7Button;
    private System.Windows.Forms.Button macro6Button;
    private System.Windows.Forms.Button emailButton;
    private System.Windows.Forms.Button macro4Button;
    private System.Windows.Forms.Button macro3Button;
    private System.Windows.Forms.Button macro2Button;
    /// <summary>
    /// ConnectButton is public, so other classes can reach it directly. Windows Forms controls may
    /// only be touched on the thread that created them, so outside callers on worker or timer
    /// threads must go through Invoke.
    /// </summary>
    public System.Windows.Forms.Button ConnectButton;
    private System.Windows.Forms.Label calibrationHeader;
    private System.Windows.Forms.Label calibrationStatusLabel;
    private System.Windows.Forms.Label calibrationValueLabel;
    private System.Windows.Forms.Label calibrationUnitLabel;
    private System.Windows.Forms.Label calibrationNoteLabel;
    private System.Windows.Forms.Label calibrationRangeLabel;
    private System.Windows.Forms.Label calibrationOffsetLabel;
    private System.Windows.Forms.Label calibrationGainLabel;
    private System.Windows.Forms.Label calibrationErrorLabel;
    private System.Windows.Forms.Label calibrationTimeLabel;
    private System.Windows.Forms.Label calibrationCountLabel;
    private System.Windows.Forms.Label calibrationFooterLabel;
    /// <summary>
    /// Full qualification is needed because both Mitov.InstrumentLab and System.Windows.Forms
    /// define ProgressBar. With both namespaces imported, a bare ProgressBar would not compile. The
    /// six ChannelProgressBar fields are separate instances declared in separate panels.
    /// </summary>
    private Mitov.InstrumentLab.ProgressBar ChannelProgressBar1;
    private System.Windows.Forms.Label progressLabel;
    private System.Windows.Forms.Panel panelE;
    private System.Windows.Forms.Label progressHeader;
    private System.Windows.Forms.Label progressValueLabel;
    private System.Windows.Forms.Label progressUnitLabel;
    private System.Windows.Forms.Label progressStatusLabel;
    private System.Windows.Forms.Label progressNoteLabel;
    private Mitov.InstrumentLab.ProgressBar ChannelProgressBar2;
    private System.Windows.Forms.Label progressRangeLabel;
    private System.Windows.Forms.Label progressErrorLabel;
    private System.Windows.Forms.Label progressTimeLabel;
    private System.Windows.Forms.Label progressCountLabel;
    private System.Windows.Forms.Panel gaugePanel;
    private System.Windows.Forms.Label gaugeLabel;
    private System.Windows.Forms.Label gaugeValueLabel;
    private System.Windows.Forms.Label gaugeUnitLabel;
    private System.Windows.Forms.Label gaugeNoteLabel;
    private System.Windows.Forms.Label gaugeStatusLabel;
    private System.Windows.Forms.Panel gaugeContainerPanel;
    private System.Windows.Forms.Panel gaugeButtonPanel;
    private System.Windows.Forms.Button gaugeStartButton;
    private System.Windows.Forms.Button gaugeStopButton;
    private System.Windows.Forms.Button gaugeResetButton;
    private Mitov.InstrumentLab.ProgressBar ChannelProgressBar3;
    /// <summary>
    /// An AngularGauge from Mitov.InstrumentLab. It has no name clash with Windows Forms, but it is
    /// written in full like the progress bars for consistency.
    /// </summary>
    private Mitov.InstrumentLab.AngularGauge angularGauge;
    private System.Windows.Forms.Panel angularGaugePanel;
    private System.Windows.Forms.Label angularGaugeLabel;
    private System.Windows.Forms.Panel inputPanel;
    /// <summary>
    /// FrequencyBox is a public TextBox, so its Text can be read or set from other classes. It
    /// holds raw text, and any numeric use needs parsing, which can fail on empty or malformed
    /// input.
    /// </summary>
    public System.Windows.Forms.TextBox FrequencyBox;
    private System.Windows.Forms.Panel inputValuePanel;
    private System.Windows.Forms.TextBox EditBox;
    private System.Windows.Forms.Panel inputActionPanel;
    public System.Windows.Forms.Button BandButton;
    /// <summary>
    /// CancelButton2 is public and distinct from the private CancelButton declared later.
    /// </summary>
    public System.Windows.Forms.Button CancelButton2;
    /// <summary>
    /// This public field is named HelpButton, like Form's inherited HelpButton bool property, so it
    /// hides that property. Inside this class and through a MainForm6 reference, HelpButton means
    /// this Button. Form's setting can still be reached as base.HelpButton or through a Form-typed
    /// reference.
    /// </summary>
    public System.Windows.Forms.Button HelpButton;
    private System.Windows.Forms.Label inputHeaderLabel;
    private System.Windows.Forms.Label inputStatusLabel;
    private System.Windows.Forms.Label inputUnitLabel;
    private System.Windows.Forms.Label inputNoteLabel;
    private System.Windows.Forms.Panel inputFooterPanel;
    private System.Windows.Forms.Label inputRangeLabel;
    private System.Windows.Forms.Label inputOffsetLabel;
    private System.Windows.Forms.Panel inputGroupPanel;
    private Mitov.InstrumentLab.ProgressBar ChannelProgressBar4;
    private Mitov.InstrumentLab.ProgressBar ChannelProgressBar5;
    private System.Windows.Forms.Panel outputPanel;
    private Mitov.InstrumentLab.ProgressBar ChannelProgressBar6;
    private System.Windows.Forms.Label outputLabel;
    private System.Windows.Forms.Panel outputActionPanel;
    private System.Windows.Forms.Button outputSaveButton;
    private System.Windows.Forms.Button BandButton13;
    private System.Windows.Forms.Button BandButton14;
    private System.Windows.Forms.Panel outputValuePanel;
    private System.Windows.Forms.Label outputValueLabel;
    private System.Windows.Forms.CheckBox modeCheckBox;
    private System.Windows.Forms.Label outputUnitLabel;
    private System.Windows.Forms.Label outputStatusLabel;
    private System.Windows.Forms.Label outputNoteLabel;
    private System.Windows.Forms.Label outputErrorLabel;
    private System.Windows.Forms.Label bandwidthLabel;
    private System.Windows.Forms.Label outputTimeLabel;
    private System.Windows.Forms.Button narrowButton;
    private System.Windows.Forms.CheckBox autoApplyCheckBox;
    private System.Windows.Forms.CheckBox invertCheckBox;
    /// <summary>
    /// NoiseReductionCheckBox and OptionCheckBox follow the PascalCase style used for the form's
    /// public and primary controls. Both are still private.
    /// </summary>
    private System.Windows.Forms.CheckBox NoiseReductionCheckBox;
    private System.Windows.Forms.CheckBox OptionCheckBox;
    private System.Windows.Forms.Button autoNotchButton;
    private System.Windows.Forms.Label outputCountLabel;
    /// <summary>
    /// Each ContextMenuStrip owns the ToolStripMenuItems added to its Items collection. An item
    /// declared as a field appears only after it is added there, and disposing the strip disposes
    /// those items.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip channelContextMenu;
    private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem menuItemD;
    private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem menuItemE;
    private System.Windows.Forms.ToolStripMenuItem menuItemF;
    private System.Windows.Forms.ContextMenuStrip gridContextMenu;
    private System.Windows.Forms.ToolStripMenuItem gridSortMenuItem;
    private System.Windows.Forms.ToolStripMenuItem gridFilterMenuItem;
    /// <summary>
    /// The MenuStrip becomes the form's visible menu bar once it is added to the form's Controls.
    /// Setting MainMenuStrip also tells the form which strip receives merged menus and keyboard
    /// handling.
    /// </summary>
    private System.Windows.Forms.MenuStrip mainMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editMenuItem;
    private System.Windows.Forms.ToolStripSeparator fileSeparator;
    private System.Windows.Forms.ToolStripMenuItem ReconnectMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
    private System.Windows.Forms.ToolStripMenuItem radioMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoomMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
    private System.Windows.Forms.ToolStripMenuItem filterMenuItem;
    /// <summary>
    /// These public menu items can be enabled, checked or hidden from other classes. Their Click
    /// handlers still run on the UI thread.
    /// </summary>
    public System.Windows.Forms.ToolStripMenuItem FrequencyMenuItem;
    public System.Windows.Forms.ToolStripMenuItem MacroMenuItem;
    /// <summary>
    /// Rate44100Item, Rate96000Item and Rate192000Item are public items, while defaultRateItem is
    /// private. If they act as a one-of-several choice, code has to uncheck the others itself,
    /// because ToolStripMenuItem does not group checks on its own.
    /// </summary>
    public System.Windows.Forms.ToolStripMenuItem Rate44100Item;
    public System.Windows.Forms.ToolStripMenuItem DisplayMenuItem;
    public System.Windows.Forms.ToolStripMenuItem Rate96000Item;
    public System.Windows.Forms.ToolStripMenuItem Rate192000Item;
    private System.Windows.Forms.ToolStripMenuItem defaultRateItem;
    private System.Windows.Forms.ToolStripMenuItem favoritesMenuItem;
    private System.Windows.Forms.ToolStripMenuItem historyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem printMenuItem;
    private System.Windows.Forms.ToolStripMenuItem previewMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pageSetupMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
    private System.Windows.Forms.ToolStripSeparator printSeparator;
    private System.Windows.Forms.ToolStripMenuItem importMenuItem;
    private System.Windows.Forms.ContextMenuStrip treeContextMenu;
    private System.Windows.Forms.ToolStripMenuItem treeExpandMenuItem;
    private System.Windows.Forms.ToolStripMenuItem treeCollapseMenuItem;
    private System.Windows.Forms.ToolStripMenuItem treeSelectMenuItem;
    private System.Windows.Forms.ToolStripMenuItem treeRefreshMenuItem;
    private System.Windows.Forms.ToolStripMenuItem treeDeleteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem treeRenameMenuItem;
    private System.Windows.Forms.ToolStripMenuItem treeMoveMenuItem;
    private System.Windows.Forms.ToolStripMenuItem treeCopyMenuItem;
    private System.Windows.Forms.ContextMenuStrip tabContextMenu;
    private System.Windows.Forms.ToolStripMenuItem tabCloseMenuItem;
    private System.Windows.Forms.ContextMenuStrip TextContextMenu;
    /// <summary>
    /// Search and tone boxes here are ToolStrip-hosted controls, not ordinary TextBox or ComboBox
    /// controls. They only show up inside a ToolStrip or ContextMenuStrip Items collection.
    /// </summary>
    private System.Windows.Forms.ToolStripTextBox toolbarSearchBox;
    private System.Windows.Forms.ToolStripSeparator toolbarSeparator;
    /// <summary>
    /// CtcssToneBox and DcsToneBox are separate ToolStripComboBox fields. Reading SelectedItem on
    /// either returns null when nothing is chosen.
    /// </summary>
    private System.Windows.Forms.ToolStripComboBox CtcssToneBox;
    /// <summary>
    /// The only Windows Forms Timer among the timers here. Its Tick handler runs on the UI thread,
    /// so it can update controls directly, unlike the static System.Timers timers above.
    /// </summary>
    private System.Windows.Forms.Timer displayTimer;
    private System.Windows.Forms.ContextMenuStrip statusContextMenu;
    private System.Windows.Forms.ToolStripMenuItem statusCopyMenuItem;
    private System.Windows.Forms.ContextMenuStrip logContextMenu;
    private System.Windows.Forms.ToolStripMenuItem logClearMenuItem;
    private System.Windows.Forms.ContextMenuStrip chartContextMenu;
    private System.Windows.Forms.ToolStripMenuItem chartExportMenuItem;
    private System.Windows.Forms.ContextMenuStrip valueContextMenu;
    private System.Windows.Forms.ToolStripMenuItem valueResetMenuItem;
    /// <summary>
    /// A single ToolTip can provide tips for many controls through SetToolTip. One instance is
    /// enough for the whole form.
    /// </summary>
    private System.Windows.Forms.ToolTip helpToolTip;
    /// <summary>
    /// MenuContext and its Quick items are public, so other classes may add handlers or change
    /// visibility. Each item still has to be in MenuContext.Items to be shown.
    /// </summary>
    public System.Windows.Forms.ContextMenuStrip MenuContext;
    public System.Windows.Forms.ToolStripMenuItem QuickOpenMenuItem;
    public System.Windows.Forms.ToolStripMenuItem QuickSaveMenuItem;
    public System.Windows.Forms.ToolStripMenuItem QuickPrintMenuItem;
    public System.Windows.Forms.ToolStripMenuItem QuickExportMenuItem;
    public System.Windows.Forms.ToolStripMenuItem QuickHelpMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sessionMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sessionStartMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sessionStopMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sessionResetMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sessionExportMenuItem;
    private System.Windows.Forms.ContextMenuStrip DefaultContextMenu;
    private System.Windows.Forms.ToolStripTextBox sessionSearchBox;
    private System.Windows.Forms.ToolStripSeparator sessionSeparator;
    private System.Windows.Forms.ToolStripComboBox DcsToneBox;
    /// <summary>
    /// From here on, fields use short type names such as Label, Button and Panel. These resolve
    /// through the System.Windows.Forms import and are the same types as the fully qualified ones
    /// above.
    /// </summary>
    private Label sessionHeader;
    private Label sessionStatusLabel;
    private Panel sessionPanel;
    private Button sessionStartButton;
    /// <summary>
    /// ReadingTextBox holds plain text. Numbers shown in it are formatted text and must be parsed
    /// again to use them as values.
    /// </summary>
    private TextBox ReadingTextBox;
    private Label sessionNoteLabel;
    private Button actionButton;
    private Button clarifierButton;
    private Panel sessionFooterPanel;
    private Panel sessionHeaderPanel;
    /// <summary>
    /// SessionOpenButton, ProfileButton, SessionCloseButton and SessionRenameButton are public,
    /// while the other session controls are private. Only these four can be reached without going
    /// through the form's Controls collection.
    /// </summary>
    public Button SessionOpenButton;
    public Button ProfileButton;
    private Label sessionCountLabel;
    private Button secondaryStatusButton;
    public Button SessionCloseButton;
    private Button mainStatusButton;
    public Button SessionRenameButton;
    private Panel sessionListPanel;
    private Button sessionMoveUpButton;
    private Button keyerButton;
    private Label sessionTimeLabel;
    private Label sessionDetailLabel;
    private Button ToggleButton;
    /// <summary>
    /// ShowDialog on an OpenFileDialog blocks until the user closes it and must be called on the UI
    /// thread. FileName is only meaningful when the result is DialogResult.OK.
    /// </summary>
    private OpenFileDialog macroFileDialog;
    private ContextMenuStrip fileContextMenu;
    private ToolStripMenuItem fileOpenMenuItem;
    private ToolStripMenuItem ExtraWindowMenuItem;
    private ToolStripSeparator fileMenuSeparator;
    private Button PanelButtonTwo;
    private Button PanelButtonOne;
    private Button OkButton;
    /// <summary>
    /// Named CancelButton, this field hides Form's inherited CancelButton property (an
    /// IButtonControl). Inside the class, CancelButton means this field, so assigning the form's
    /// Escape-key button needs base.CancelButton = ...
    /// </summary>
    private Button CancelButton;
    private Panel fileListPanel;
    private Panel fileDetailPanel;
    private Label fileNameLabel;
    private Label fileSizeLabel;
    private Label fileDateLabel;
    private Label fileTypeLabel;
    private Label fileCountLabel;
    private Label fileStatusLabel;
    private Label fileErrorLabel;
    private Label fileNoteLabel;
    private Panel filePreviewPanel;
    private Panel fileActionPanel;
    private Panel fileStatusPanel;
    private Panel fileFooterPanel;
    /// <summary>
    /// Each ColorSlider comes from the ColorSlider namespace and class. Each one holds its own
    /// value independently; none is linked to another unless code does it.
    /// </summary>
    private ColorSlider.ColorSlider SquelchSlider;
    private ColorSlider.ColorSlider RfGainSlider;
    private ColorSlider.ColorSlider AudioSlider;
    private ColorSlider.ColorSlider VoxDelaySlider;
    private ColorSlider.ColorSlider VoxGainSlider;
    private ColorSlider.ColorSlider SpeedSlider;
    private ColorSlider.ColorSlider MonitorLevelSlider;
    private ColorSlider.ColorSlider MicGainSlider;
    private ColorSlider.ColorSlider RequestPowerSlider;
    private ColorSlider.ColorSlider keyerSpeedSlider;
    private ColorSlider.ColorSlider KeyerPitchSlider;
    /// <summary>
    /// clarifierSlider is separate from clarifierButton and clarifierLabel. Changing the slider
    /// does not update the label unless a handler does.
    /// </summary>
    private ColorSlider.ColorSlider clarifierSlider;
    private ColorSlider.ColorSlider bandwidthSlider;
    private ColorSlider.ColorSlider notchSlider;
    private ColorSlider.ColorSlider contourSlider;
    private ColorSlider.ColorSlider scaleSlider;
    private ColorSlider.ColorSlider offsetSlider;
    private ColorSlider.ColorSlider apfSlider;
    private ColorSlider.ColorSlider toleranceSlider;
    private ColorSlider.ColorSlider smoothingSlider;
    private ColorSlider.ColorSlider sensitivitySlider;
    private Label colorHeaderLabel;
    private Label colorValueLabel;
    private PictureBox colorPreviewBox;
    private Label colorNameLabel;
    private Label colorCodeLabel;
    /// <summary>
    /// lowSlider and highSlider are independent controls. If they describe a range, code must keep
    /// the low value at or below the high value, because the sliders do not enforce it.
    /// </summary>
    private ColorSlider.ColorSlider lowSlider;
    private ColorSlider.ColorSlider highSlider;
    private ContextMenuStrip colorContextMenu;
    private ToolStripMenuItem colorCopyMenuItem;
    private ToolStripMenuItem colorPasteMenuItem;
    private ToolStripMenuItem audioScopeMenuItem;
    private ToolStripMenuItem audioFftMenuItem;
    private ToolStripSeparator colorSeparator;
    /// <summary>
    /// Like macroFileDialog, this dialog returns a usable FileName only after ShowDialog returns
    /// DialogResult.OK.
    /// </summary>
    private OpenFileDialog imageOpenDialog;
    private Button imageBrowseButton;
    /// <summary>
    /// Two separate PictureBox fields. Showing the connection state means setting Visible or the
    /// image on each, because neither updates the other.
    /// </summary>
    private PictureBox ConnectedIcon;
    private PictureBox DisconnectedIcon;
    /// <summary>
    /// StatusLabel (a Label control) and the static string statusLabel are distinct members that
    /// differ only by case.
    /// </summary>
    private Label StatusLabel;
    private Button BandButton12;
    private ToolStripMenuItem MonitorMenuItem;
    private ToolStripMenuItem imageFlipMenuItem;
    /// <summary>
    /// A ToolStripSeparator draws only a divider line. It has no click behavior, and it is shown
    /// only once added to a strip's Items.
    /// </summary>
    private ToolStripSeparator imageSeparator;
}
}

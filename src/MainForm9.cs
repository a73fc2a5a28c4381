/*
 * Declares the state of a Windows Forms main window that also implements IRecordStore; the file
 * holds only field declarations and no methods. The fields fall into three groups: static values
 * hidden from the debugger, plus public static flags; references to other forms, worker threads,
 * external processes and timers; and the window's own controls, including angular gauges and
 * colour sliders. Static fields are shared by every instance of the form, while instance fields
 * belong to one window. Every field starts at its type's default (null, 0, 0.0 or false) until
 * code assigns it, so readers must allow for that state.
 */
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using System.Drawing;
using System.Diagnostics;

namespace RadioControl
{
	public partial class MainForm9 : Form, IRecordStore
	{
		/// <summary>
		/// DebuggerBrowsableState.Never hides this field from the debugger's variable windows, so
		/// its value can only be seen by evaluating it by name. Because the field is static, one
		/// value is shared by all instances of the form and lasts for the life of the AppDomain,
		/// not the life of a window. Like each static string here, it is null until something
		/// assigns it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text01;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text02;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text03;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text04;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text05;

		/// <summary>
		/// This static double starts at 0.0. Any code that divides by it or scales with it gets 0,
		/// Infinity or NaN until it has been assigned.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static double Ratio01;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text06;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text07;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text08;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text09;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text10;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text11;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text12;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text13;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text14;

		/// <summary>
		/// This static int starts at 0 and is shared across all form instances. A count kept here
		/// is therefore not reset when a new window is created, only when code writes to it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static int RetryCount;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text15;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text16;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text17;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text18;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text19;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text20;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text21;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text22;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text23;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text24;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text25;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text26;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text27;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text28;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text29;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text30;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text31;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text32;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text33;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text34;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text35;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text36;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text37;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text38;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text39;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text40;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text41;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text42;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text43;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text44;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text45;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text46;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text47;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text48;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text49;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text50;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text51;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text52;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text53;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text54;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text55;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text56;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text57;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text58;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text59;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text60;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text61;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text62;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text63;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text64;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text65;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text66;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text67;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text68;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text69;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text70;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text71;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text72;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text73;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text74;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text75;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text76;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text77;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text78;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text79;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text80;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text81;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text82;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text83;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text84;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text85;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text86;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text87;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text88;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text89;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text90;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text91;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text92;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text93;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text94;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text95;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text96;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text97;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text98;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text99;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text100;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text101;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text102;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text103;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static double Ratio02;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text104;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text105;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text106;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text107;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text108;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text109;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text110;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text111;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text112;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text113;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text114;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text115;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text116;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text117;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text118;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text119;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text120;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text121;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text122;

		/// <summary>
		/// Unlike the fields above, these flags are public and carry no debugger attribute. Any
		/// code in the program can read or set them, and they are visible while debugging. They are
		/// static, so a value set through one window is seen by all the others. Each starts as
		/// false.
		/// </summary>
		public static bool Flag01;

		public static bool Flag02;

		public static bool Flag03;

		public static bool Flag04;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text123;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text124;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text125;

		/// <summary>
		/// This static double and the next one also start at 0.0 and are hidden from the debugger,
		/// like Ratio01 and Ratio02.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static double Ratio03;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static double Ratio04;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text126;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text127;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text128;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string Text129;

		/// <summary>
		/// Each Form field below holds a reference to another window, and each is null until
		/// assigned. In Windows Forms, closing a form that was opened with Show disposes it. A
		/// reference kept here can therefore point to a disposed form, and IsDisposed should be
		/// checked before showing it again.
		/// </summary>
		private Form PrimaryPanelForm;

		private Form scopeForm;

		private Form SettingsForm;

		private Form radioMenuForm;

		private Form CalibrationForm;

		private Form LogForm;

		private Form HelpForm;

		private Form ExportForm;

		private Form ImportForm;

		private Form ProfileForm;

		private Form AlarmForm;

		private Form TrendForm;

		/// <summary>
		/// The FrequencyMonitor instance is null until assigned. Its behaviour comes from its own
		/// type, not from this declaration.
		/// </summary>
		private FrequencyMonitor DataSourceHandler;

		/// <summary>
		/// Each Thread field holds a thread object, and each is null until assigned. A Thread can
		/// be started only once, and calling Start again throws. Running the work again therefore
		/// needs a new Thread object. A thread whose IsBackground is left false keeps the process
		/// alive after the window closes, until the thread returns.
		/// </summary>
		private Thread PollThread;

		private Thread ReadThread;

		private Thread WriteThread;

		private Thread AlarmThread;

		private Thread LogThread;

		private Thread CalibrationThread;

		private Thread ExportThread;

		/// <summary>
		/// These System.Timers.Timer fields are static, so one set is shared by all form instances
		/// and is not released when a window closes. Their Elapsed events are raised on thread-pool
		/// threads, not the UI thread. A handler that touches a control must marshal the call
		/// through Invoke or BeginInvoke. A timer keeps firing until it is stopped or disposed.
		/// </summary>
		private static System.Timers.Timer RefreshTimer;

		private static System.Timers.Timer AlarmTimer;

		private static System.Timers.Timer LogTimer;

		private static System.Timers.Timer PollTimer;

		private static System.Timers.Timer TrendTimer;

		private static System.Timers.Timer ExportTimer;

		/// <summary>
		/// This string is null until assigned, so code that shows it or concatenates it must allow
		/// for null.
		/// </summary>
		private string statusMessage;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private LinkState linkState;

		/// <summary>
		/// These constants are compiled into each place that uses them. They are private, so only
		/// this class can read them. Changing a value changes every use in the class at the next
		/// build.
		/// </summary>
		private const int StepSize = 1;

		private const int DigitCount = 10;

		private const int ChannelCount = 100;

		/// <summary>
		/// This context menu, and each menu strip below, is empty until items are added and
		/// attached to a control.
		/// </summary>
		private ContextMenuStrip MainContextMenu;

		/// <summary>
		/// Each Process field holds a handle to an external process, and each is null until
		/// assigned. Process implements IDisposable, so the handle stays open until Dispose is
		/// called. Disposing the object does not end the process it refers to.
		/// </summary>
		private Process SensorProcess;

		private Process CalibrationProcess;

		private Process ExportProcess;

		private Process ImportProcess;

		private Process LogProcess;

		private Process HelpProcess;

		/// <summary>
		/// These two Form references follow the same rule as the forms above: once closed they may
		/// be disposed, so check IsDisposed before reuse.
		/// </summary>
		private Form OverlayForm;

		private Form ModalForm;

		/// <summary>
		/// The array of RadioPort.PortInfo is null until assigned, not empty. Code that reads
		/// Length or loops over it must check for null first.
		/// </summary>
		private RadioPort.PortInfo[] DeviceList;

		/// <summary>
		/// The RadioPort instance is per window and null until assigned.
		/// </summary>
		private RadioPort activeChannel;

		private Form SplashForm;

		/// <summary>
		/// This string is null until assigned, so comparisons should allow for null.
		/// </summary>
		private string portName;



		/// <summary>
		/// The fields from here on are the window's controls. As with all Windows Forms controls,
		/// they may be read or changed only on the thread that created them, and other threads must
		/// go through Invoke or BeginInvoke. Each field is null until it is assigned, which usually
		/// happens in the form's InitializeComponent.
		/// </summary>
		private Button ConnectButton;

		private Label TitleLabel;

		private Label ValueLabel1;

		private Label ValueLabel2;

		private Label ValueLabel3;

		private Label ValueLabel4;

		private Label ValueLabel5;

		private Label ValueLabel6;

		private Label ValueLabel7;

		private Label ValueLabel8;

		private Label ValueLabel9;

		private Label ValueLabel10;

		private Label ValueLabel11;

		private Label ValueLabel12;

		/// <summary>
		/// Each Panel groups the labels and gauge that follow it. Moving or hiding a panel moves or
		/// hides its child controls with it.
		/// </summary>
		private Panel GaugePanel1;

		/// <summary>
		/// This field is the gauge control from the Mitov InstrumentLab library. Its value, scale
		/// and look are set through that library's own properties.
		/// </summary>
		private Mitov.InstrumentLab.AngularGauge Gauge1;

		private Panel GaugePanel2;

		private Label GaugeLabel1;

		private Label GaugeLabel2;

		private Label GaugeLabel3;

		private Label GaugeLabel4;

		private Mitov.InstrumentLab.AngularGauge Gauge2;

		/// <summary>
		/// One ToolTip component can hold tip text for many controls, each set through SetToolTip.
		/// </summary>
		private ToolTip HelpTooltip;

		private Label StatusLabel1;

		private Panel GaugePanel3;

		private Label GaugeLabel5;

		private Label GaugeLabel6;

		private Label GaugeLabel7;

		private Label GaugeLabel8;

		private Label GaugeLabel9;

		private Mitov.InstrumentLab.AngularGauge Gauge3;

		private Label StatusLabel2;

		private Panel GaugePanel4;

		private Label GaugeLabel10;

		private Label GaugeLabel11;

		private Label GaugeLabel12;

		private Label GaugeLabel13;

		private Label GaugeLabel14;

		private Label GaugeLabel15;

		private Mitov.InstrumentLab.AngularGauge Gauge4;

		private Label StatusLabel3;

		private Panel GaugePanel5;

		private Mitov.InstrumentLab.AngularGauge Gauge5;

		private Label StatusLabel4;

		/// <summary>
		/// Menu items only appear once they are added to a menu strip's Items collection or to
		/// another item's DropDownItems.
		/// </summary>
		private ToolStripMenuItem FileMenuItem;

		private Button OpenButton;

		private ToolStripMenuItem ViewMenuItem;

		private Button StartButton;

		private Button StopButton;

		private Button ResetButton;

		private Panel ControlPanel;

		private Button SaveButton;

		private Label ChannelLabel1;

		private Label ChannelLabel2;

		private Button ClearButton;

		private Label ChannelLabel3;

		private Button ExportButton;

		private Button ImportButton;

		private Button CalibrateButton;

		private Button HelpButton;

		private ContextMenuStrip ChannelContextMenu;

		private ToolStripMenuItem ChannelRenameItem;

		private ContextMenuStrip TrendContextMenu;

		private ToolStripMenuItem TrendClearItem;

		private TextBox NameTextBox;

		/// <summary>
		/// This text box is public, so code outside the class can read and change it directly. The
		/// UI-thread rule still applies to such callers.
		/// </summary>
		public TextBox frequencyBox;

		private ContextMenuStrip AlarmContextMenu;

		private ToolStripMenuItem AlarmEnableItem;

		private ContextMenuStrip LogContextMenu;

		private ToolStripMenuItem LogClearItem;

		private ToolStripMenuItem LogExportItem;

		private ToolStripMenuItem LogFilterItem;

		private ToolStripMenuItem LogSearchItem;

		private Panel LogPanel;

		private Panel TrendPanel;

		private Label TrendLabel1;

		private Label TrendLabel2;

		private Label TrendLabel3;

		private Label TrendLabel4;

		private Label TrendLabel5;

		private Label TrendLabel6;

		private Label TrendLabel7;

		private Mitov.InstrumentLab.AngularGauge TrendGauge;

		private Button PauseButton;

		private Button ContinueButton;

		private ContextMenuStrip SettingsContextMenu;

		private ToolStripMenuItem SettingsResetItem;

		private Button ApplyButton;

		private Button CancelButton;

		private Label SettingsLabel1;

		private Label SettingsLabel2;

		private Label SettingsLabel3;

		private Label SettingsLabel4;

		/// <summary>
		/// Unlike the static System.Timers.Timer fields, this System.Windows.Forms.Timer raises
		/// Tick on the UI thread through the message loop. Its handlers may touch controls
		/// directly, but a long handler blocks the window for as long as it runs.
		/// </summary>
		private System.Windows.Forms.Timer RefreshTimerControl;

		private Label SettingsLabel5;

		private ContextMenuStrip GaugeContextMenu;

		private ToolStripMenuItem GaugeResetItem;

		private ToolStripMenuItem GaugeRangeItem;

		private ToolStripMenuItem GaugeUnitItem;

		private ToolStripSeparator GaugeSeparator1;

		private ToolStripMenuItem GaugeColorItem;

		private ToolStripMenuItem GaugeScaleItem;

		private ToolStripMenuItem GaugeNeedleItem;

		private ToolStripMenuItem GaugeLabelItem;

		private ToolStripMenuItem GaugeFaceItem;

		private ToolStripMenuItem GaugeMarkItem;

		private ToolStripMenuItem GaugeTextItem;

		/// <summary>
		/// This menu item and the other public items that follow are reachable from outside the
		/// class, so their Enabled, Checked and Text can be changed by other code.
		/// </summary>
		public ToolStripMenuItem ExportMenuItem;

		public ToolStripMenuItem ImportMenuItem;

		private ToolStripMenuItem ChannelMenuItem1;

		private ToolStripMenuItem ChannelMenuItem2;

		private ToolStripMenuItem ChannelMenuItem3;

		private ToolStripMenuItem ChannelMenuItem4;

		public ToolStripMenuItem ThemeMenuItem;

		public ToolStripMenuItem LanguageMenuItem;

		private Label FooterLabel;

		public ToolStripMenuItem HelpMenuItem;

		public ContextMenuStrip TrayContextMenu;

		public ToolStripMenuItem TrayShowItem;

		private ToolStripMenuItem TrayExitItem;

		private Label TrayLabel;

		/// <summary>
		/// The public sampling-rate items (A, B and C) are declared in different places. Their
		/// order in the menu is set where they are added to a menu, not by the order of these
		/// fields.
		/// </summary>
		public ToolStripMenuItem SamplingRateMenuItemB;

		private Label TrayStatusLabel;

		public ToolStripMenuItem SamplingRateMenuItemA;

		private Button ServiceButton;

		/// <summary>
		/// TextBox.Text is always a string, so any number typed here must be parsed before use.
		/// Empty or non-numeric text must be handled by the code that reads it.
		/// </summary>
		private TextBox offsetTextBox;

		private Panel FilterPanel;

		private Label FilterLabel;

		private Button FilterApplyButton;

		private Button FilterClearButton;

		private ToolStripMenuItem FilterMenuItem1;

		private ToolStripMenuItem AuxiliaryItem;

		private ToolStripMenuItem FilterMenuItem3;

		public ToolStripMenuItem FrequencyMenuItem;

		public ToolStripMenuItem MacroMenuItem;

		public ToolStripMenuItem SamplingRateMenuItemC;

		private ToolStripMenuItem ToolsSubItem1;

		private ToolStripMenuItem radioMenuItem;

		private ToolStripMenuItem ToolsSubItem3;

		private ToolStripMenuItem ToolsSubItem4;

		private ToolStripSeparator ToolsSeparator;

		private ToolStripMenuItem ToolsSubItem5;

		private ToolStripMenuItem ToolsSubItem6;

		private MenuStrip MainMenu;

		private ToolStripMenuItem MainMenuItem;

		private Button DetailButton1;

		private Button DetailButton2;

		private Label DetailLabel1;

		private Button DetailButton3;

		private Label DetailLabel2;

		private Button DetailButton4;

		private Panel DetailPanel;

		private CheckBox EnableCheckBox1;

		private CheckBox EnableCheckBox2;

		private Button ModeButton2;

		private PictureBox LogoPictureBox;

		private Button UpdateButton;

		private Label UpdateLabel1;

		private Label UpdateLabel2;

		private Label UpdateLabel3;

		private Button UpdateButton2;

		private Label UpdateLabel4;

		private Button RestartButton;

		private Label RestartLabel;

		private Panel RestartPanel;

		private Label RestartLabel2;

		private Label RestartLabel3;

		private Button ExitButton;

		private Label ExitLabel1;

		private Label ExitLabel2;

		private Button ExitButton2;

		private Button ExitButton3;

		private Label ExitLabel3;

		private Label ExitLabel4;

		private Panel ExitPanel;

		/// <summary>
		/// These button fields are declared out of numeric order. Their on-screen layout comes from
		/// their Location and Size or from their parent container, not from this order.
		/// </summary>
		private Button Key10Button;

		private Button Key9Button;

		private Button Key8Button;

		private Button Key7Button;

		private Button Key6Button;

		private Button Key5Button;

		private Button FitButton;

		private Button Key3Button;

		private Button ExpandButton;

		private Label ViewLabel;

		private Button CollapseButton;

		private Button PrintButton;

		public Button ShareButton;

		private Button MailButton;

		private Panel ShareMenuPanel;

		private Button ShareButton2;

		private Button ShareButton3;

		private Button ShareButton4;

		private Button ShareButton5;

		private Button ShareButton6;

		private Button ShareButton7;

		/// <summary>
		/// These mode buttons are public, so other code can read and change them.
		/// </summary>
		public Button Mode10Button;

		public Button Mode100Button;

		public Button Mode1Button;

		private Label PageLabel;

		private Button PageButton;

		private ContextMenuStrip PageContextMenu;

		private ToolStripMenuItem PageItem1;

		private ToolStripMenuItem PageItem2;

		private ToolStripMenuItem PageItem3;

		private ToolStripMenuItem PageItem4;

		private ToolStripMenuItem PageItem5;

		private ToolStripMenuItem PageItem6;

		private ToolStripMenuItem PageItem7;

		private ToolStripMenuItem PageItem8;

		private ContextMenuStrip ViewContextMenu;

		private ToolStripMenuItem ViewResetItem;

		private Label ViewStatusLabel;

		private Panel ViewPanel1;

		private Panel ViewPanel2;

		private Button ViewButton1;

		public Button MonitorButton;

		private Panel ViewPanel3;

		private Label ValueLabel;

		private Label ViewLabel3;

		private Label bandwidthLabel;

		private Label ViewLabel5;

		private Button ViewButton3;

		/// <summary>
		/// A CheckBox reports its state through Checked, and a change raises CheckedChanged.
		/// Setting Checked from code also raises that event.
		/// </summary>
		private CheckBox ShowGridCheckBox;

		private CheckBox DcsCheckBox;

		private CheckBox ShowAxisCheckBox;

		private CheckBox AutoScaleCheckBox;

		private Button SquelchButton;

		private Label ViewLabel6;

		private Button Key16Button;

		private Button Key15Button;

		private Button ToneButton11;

		private Label ViewLabel7;

		private Label ViewLabel8;

		public Button ModeButton;

		public Button ViewButton9;

		private Label ViewLabel9;

		private CheckBox ViewCheckBox;

		private ContextMenuStrip UnitContextMenu;

		/// <summary>
		/// A ToolStripComboBox hosts a ComboBox inside a menu. SelectedIndex is -1 while nothing is
		/// selected.
		/// </summary>
		private ToolStripComboBox UnitComboBox;

		private ContextMenuStrip ScaleContextMenu;

		/// <summary>
		/// Text from a ToolStripTextBox arrives as a string, like any text box, and must be parsed
		/// before it is used as a number.
		/// </summary>
		private ToolStripTextBox ScaleTextBox;

		private ToolStripSeparator ScaleSeparator;

		private ToolStripComboBox ScaleComboBox;

		private ContextMenuStrip ColorContextMenu;

		private ToolStripMenuItem ColorItem1;

		private ToolStripMenuItem ColorItem2;

		private ToolStripSeparator ColorSeparator;

		private Panel ColorPanel;

		private Button ColorButton1;

		private Button CancelButton2;

		private Panel ColorPanel2;

		/// <summary>
		/// Each field from here on is a slider from the ColorSlider library. Its range and current
		/// value come from that control's own properties.
		/// </summary>
		private ColorSlider.ColorSlider ColorSlider1;

		private ColorSlider.ColorSlider ColorSlider2;

		private ColorSlider.ColorSlider ColorSlider3;

		private ColorSlider.ColorSlider ColorSlider4;

		/// <summary>
		/// The sliders with descriptive names, such as this one, sit among numbered ones of the
		/// same type. All of them behave the same way as controls, and their meaning comes only
		/// from the code that reads them.
		/// </summary>
		private ColorSlider.ColorSlider micGainSlider;

		private ColorSlider.ColorSlider monitorLevelSlider;

		private ColorSlider.ColorSlider ColorSlider7;

		private ColorSlider.ColorSlider ColorSlider8;

		private ColorSlider.ColorSlider ColorSlider9;

		private ColorSlider.ColorSlider keyerSpeedSlider;

		private ColorSlider.ColorSlider keyerPitchSlider;

		private ColorSlider.ColorSlider ColorSlider12;

		private ColorSlider.ColorSlider ColorSlider13;

		private ColorSlider.ColorSlider ColorSlider14;

		private ColorSlider.ColorSlider ColorSlider15;

		private ColorSlider.ColorSlider ColorSlider16;

		private ColorSlider.ColorSlider bandwidthSlider;

		private ColorSlider.ColorSlider noiseBlankerLevelSlider;

		private ColorSlider.ColorSlider noiseReductionLevelSlider;

		private ColorSlider.ColorSlider ColorSlider20;

		private ColorSlider.ColorSlider ColorSlider21;

		/// <summary>
		/// Each reading panel holds a set of labels and one InstrumentLab angular gauge, following
		/// the same pattern as the gauge panels above.
		/// </summary>
		private Panel ReadingPanel1;

		private Label ReadingLabel1;

		private Mitov.InstrumentLab.AngularGauge ReadingGauge1;

		private Panel ReadingPanel2;

		private Label ReadingLabel2;

		private Label ReadingLabel3;

		private Label ReadingLabel4;

		private Label ReadingLabel5;

		private Label ReadingLabel6;

		private Label ReadingLabel7;

		private Mitov.InstrumentLab.AngularGauge ReadingGauge2;

		private Panel ReadingPanel3;

		private Label ReadingLabel8;

		private Label ReadingLabel9;

		private Label ReadingLabel10;

		private Label ReadingLabel11;

		private Mitov.InstrumentLab.AngularGauge ReadingGauge3;

		private Panel ReadingPanel4;

		private Label ReadingLabel12;

		private Label ReadingLabel13;

		private Label ReadingLabel14;

		private Label ReadingLabel15;

		private Label ReadingLabel16;

		private Label ReadingLabel17;

		private Mitov.InstrumentLab.AngularGauge ReadingGauge4;

		private Panel ReadingPanel5;

		private Label ReadingLabel18;

		private Label ReadingLabel19;

		private Label ReadingLabel20;

		private Label ReadingLabel21;

		private Label ReadingLabel22;

		private Label ReadingLabel23;

		private Label ReadingLabel24;

		private Mitov.InstrumentLab.AngularGauge ReadingGauge5;

		private Panel ReadingPanel6;

		private Label ReadingLabel25;

		private Mitov.InstrumentLab.AngularGauge ReadingGauge6;

		private Panel ReadingPanel7;

		private Label ReadingLabel26;

		private Label ReadingLabel27;

		private Label ReadingLabel28;

		private Label ReadingLabel29;

		private Label ReadingLabel30;

		private Label ReadingLabel31;

		private Label ReadingLabel32;

		private Mitov.InstrumentLab.AngularGauge ReadingGauge7;

		/// <summary>
		/// This context menu's items are declared in order, with a separator before the last item.
		/// The order users see is the order in which the items are added to the menu's Items
		/// collection.
		/// </summary>
		private ContextMenuStrip GaugeSettingsContextMenu;

		private ToolStripMenuItem GaugeSettingsItem1;

		private ToolStripMenuItem GaugeSettingsItem2;

		private ToolStripMenuItem GaugeSettingsItem3;

		private ToolStripMenuItem GaugeSettingsItem4;

		private ToolStripMenuItem GaugeSettingsItem5;

		private ToolStripMenuItem GaugeSettingsItem6;

		private ToolStripMenuItem GaugeSettingsItem7;

		private ToolStripSeparator GaugeSettingsSeparator;

		private ToolStripMenuItem GaugeSettingsItem8;

		private Label GaugeSettingsLabel1;

		private Label GaugeSettingsLabel2;

		/// <summary>
		/// This slider sits among the gauge-settings fields, but as a control it is the same
		/// ColorSlider type as the others.
		/// </summary>
		private ColorSlider.ColorSlider DcsCodeSlider;

		private ColorSlider.ColorSlider GaugeSlider2;

		private ContextMenuStrip SliderContextMenu;

		private ToolStripMenuItem SliderItem1;

		private ToolStripMenuItem SliderItem2;

		private ToolStripMenuItem SliderItem3;

		private ToolStripMenuItem SliderItem4;

		private ToolStripSeparator SliderSeparator;

		/// <summary>
		/// OpenFileDialog.ShowDialog returns a DialogResult. FileName is only meaningful when that
		/// result is OK; after Cancel it can hold an earlier value or an empty string.
		/// </summary>
		private OpenFileDialog FileOpenDialog;

		private ToolStripMenuItem FileItem1;

		private ToolStripMenuItem FileItem2;

		private ToolStripMenuItem FileItem3;

		private ToolStripMenuItem FileItem4;

		private ToolStripMenuItem FileItem5;

		private Button FileButton;

		private ToolStripMenuItem FileItem6;

		/// <summary>
		/// A PictureBox shows whatever Image is assigned to it and shows nothing while Image is
		/// null.
		/// </summary>
		private PictureBox IconPictureBox1;

		private PictureBox IconPictureBox2;

		private PictureBox IconPictureBox3;

		private Label IconLabel;

		private Button IconButton;

		private ToolStripMenuItem IconItem1;

		private ToolStripMenuItem IconItem2;

		/// <summary>
		/// A ToolStripSeparator only draws a dividing line and has no click behaviour of its own.
		/// </summary>
		private ToolStripSeparator IconSeparator;
	}
}

/*
 * Main window for a radio-control program that also implements ICommandEncoder. It holds empty
 * named DataTables, a DataSet, JSON objects, a TCP client and stream, two timers and the form's
 * controls. The constructor builds the controls first, stores the given record store, routes grid
 * data errors to a handler, turns on grid double buffering and records the culture's decimal
 * separator. IsPointOnScreen tests a point against every attached monitor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Net.Sockets;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm2 : Form, ICommandEncoder
    {
        string serverAddress;

        string pendingCommand;
        /// <summary>
        /// Static, so one table is shared by every MainForm2 instance and can be reached without an
        /// instance.
        /// </summary>
        public static DataTable LogTable;
        string lookupResponse;

        /// <summary>
        /// Each table is created empty when the form is constructed, with a name read through
        /// EmbeddedStrings; columns and rows are added elsewhere.
        /// </summary>
        private DataTable bandTable160 = new DataTable(EmbeddedStrings.ReadString(6899));
        private DataTable bandMapTable = new DataTable(EmbeddedStrings.ReadString(6912));
        private DataTable bandTable60 = new DataTable(EmbeddedStrings.ReadString(6923));
        private DataTable alarmsTable = new DataTable(EmbeddedStrings.ReadString(6934));
        private DataTable bandTable30 = new DataTable(EmbeddedStrings.ReadString(6945));
        private DataTable bandTable20 = new DataTable(EmbeddedStrings.ReadString(6956));
        private DataTable bandTable17 = new DataTable(EmbeddedStrings.ReadString(6967));
        private DataTable bandTable15 = new DataTable(EmbeddedStrings.ReadString(6978));
        private DataTable bandTable12 = new DataTable(EmbeddedStrings.ReadString(6989));
        private DataTable bandTable10 = new DataTable(EmbeddedStrings.ReadString(7000));
        private DataTable bandTable6 = new DataTable(EmbeddedStrings.ReadString(7011));
        private DataTable bandTable2 = new DataTable(EmbeddedStrings.ReadString(7020));
        private DataSet dataSet = new DataSet(EmbeddedStrings.ReadString(19687));

        private double smallestGap = 8000;
        Dictionary<string, string> callsignList = new Dictionary<string, string>();
        private BackgroundWorker worker = new BackgroundWorker();


        string connectionTemplate = "@";
      

  
        string UserKey = "$";
        bool credentialsValid = false;
   
        string lastCommand;
        Newtonsoft.Json.Linq.JObject accountInfo;
        Newtonsoft.Json.Linq.JObject latestMessage;
        Newtonsoft.Json.Linq.JObject callsignInfo;
        public bool AutoReconnect = true;
        public bool CloseWhenDone = false;
        public bool ReadOnly = false;
        public bool ShowTooltips = true;
        public bool IsDirty = false;
        public bool IsPaused = false;
        string messagePayload;
        public string ClientName;
        public string Password;
        public string DeviceId;
        public DateTime LastUpdated;
        public string ClusterHost;
        public string ClusterPortText;
        public string Callsign;
        public bool IsFixedWidthFormat;

        IRecordStore configStore = null;
        public string Comment;
        public string CustomClusterPort;
        public string Suffix;
        public Color SelectedColor;
        /// <summary>
        /// 1,800,000 milliseconds is 30 minutes (1,800,000 / 60,000).
        /// </summary>
        double retryIntervalMs = 1800000;
        string endpointUrl = "Logbook";
        ClubLogCache callsignLookup = new ClubLogCache();
        string clusterMode;
        /// <summary>
        /// The Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
        /// directly.
        /// </summary>
        System.Windows.Forms.Timer refreshTimer;
        /// <summary>
        /// By default a System.Timers.Timer raises Elapsed on a thread-pool thread, so its handler
        /// cannot touch controls directly; it needs Invoke or BeginInvoke.
        /// </summary>
        System.Timers.Timer pollTimer;
        NetworkStream clusterStream;
        Color idleColor;
        /// <summary>
        /// Static, so a value set here is seen by every form instance.
        /// </summary>
        public static bool ReloadTables = false;
        TcpClient clusterClient;

        private Button connectButton;
        public CheckBox AutoConnectCheckBox;
        private Button band6mButton;
        private Panel headerPanel;
        public CheckBox ConfirmedCheckBox;
        public CheckBox ShowLogCheckBox;
        public CheckBox EnableAlertsCheckBox;
        private Label versionLabel;
        private Button band10mButton;
        private Button bandVhfButton;
        private Panel bandPanel;
        private Button band12mButton;
        private Button band15mButton;
        private Button addButton;
        private Button band30mButton;
        private Button band60mButton;
        private Button band80mButton;
        private Button band160mButton;
        private Label statusLabel;
        private Button band40mButton;
        private Button band20mButton;
        private Button bandAllButton;
        private Label titleLabel;
        private PictureBox logoPictureBox;
        private ToolTip toolTip;
        private Panel gridPanel;
        private DataGridView dataGrid;
        private Button filterButton;
        private Button clearButton;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn valueColumn;
        private DataGridViewTextBoxColumn dateColumn;
        private DataGridViewTextBoxColumn typeColumn;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn sizeColumn;
        private DataGridViewTextBoxColumn pathColumn;
        private DataGridViewTextBoxColumn descriptionColumn;
        private DataGridViewTextBoxColumn ownerColumn;
        private Button searchButton;
        public CheckBox AutoTune;
        private Button bandP2Button;
        private Button bandP1Button;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem copyMenuItem;
        private ContextMenuStrip trayContextMenu;
        private ToolStripMenuItem exitMenuItem;
        private Panel colorPanel;
        private Button resetButton;

        IContainer components = null;
        public MainForm2(IRecordStore recordStore)
        {
            
            // Must run first: the lines below use dataGrid, which only exists once the designer
            // code has created it.
            InitializeComponent();
            configStore = recordStore;
            // With a DataError handler attached, the DataGridView does not show its default error
            // dialog when a cell value fails to format or parse.
            this.dataGrid.DataError += new DataGridViewDataErrorEventHandler(this.OnDataError);
            // DoubleBuffered is a protected property, so it is set through reflection with
            // NonPublic and Instance flags; double buffering cuts flicker when the grid redraws
            // many rows.
            typeof(System.Windows.Forms.DataGridView).InvokeMember("DoubleBuffered",System.Reflection.BindingFlags.NonPublic |System.Reflection.BindingFlags.Instance |System.Reflection.BindingFlags.SetProperty,null,dataGrid,new object[] { true });
            // Stores the current culture's decimal separator, for example "." under en-US or ","
            // under de-DE; Convert.ToString returns the string as it is.
            clusterMode = System.Convert.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

           
        }
        private bool IsPointOnScreen(Point point)
        {
            // Returns true on the first screen whose bounds contain the point, so the order of
            // screens does not change the result.
            foreach (var screen in Screen.AllScreens)
            {
                // The comparisons are strict, so a point exactly on an edge does not count. For a
                // screen whose Left is 0 and Right is 1920, X = 0 fails because 0 > 0 is false,
                // while X = 1919 passes.
                if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
                {
                    return true;
                }
            }
            // Reached only when no attached screen contains the point.
            return false;
        }
    }
}

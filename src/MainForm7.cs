/*
 * Declares the controls and helper components of a settings window, a Windows Forms Form declared
 * as a partial class. The field names cover connection, paths, appearance, proxy and limits,
 * logging, backup, startup and device choices, laid out across tab pages and panels. Only
 * declarations appear here, and every field is a reference type that stays null until something
 * assigns it, so code that touches a control must run after the controls are created. Public
 * fields expose the live controls, so code holding a MainForm7 can read or set their values
 * directly, while private ones are reachable only from inside the class.
 */
using System.Windows.Forms;
namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        /// <summary>
        /// Per-instance reference to a second form, null until assigned, so each MainForm7 holds at
        /// most one such form at a time through this field.
        /// </summary>
        private AutoSettingsForm autoSettingsForm;
        /// <summary>
        /// Static, so one value is shared by every MainForm7 instance: assigning it from one window
        /// changes what all the others see. It starts as null.
        /// </summary>
        private static string settingsFilePath;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// The three open dialogs and the save dialog are separate instances, so each keeps its own
        /// FileName and other properties between uses instead of sharing them.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Holding a Process object starts nothing by itself; a process runs only when Start is
        /// called on it.
        /// </summary>
        private System.Diagnostics.Process process1;
        /// <summary>
        /// After a dialog closes with OK, the Color property holds the colour that was picked and
        /// keeps it until the next change.
        /// </summary>
        private ColorDialog colorDialog1;
        private OpenFileDialog openFileDialog2;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Public, so outside code can switch pages through SelectedTab or SelectedIndex;
        /// SelectedIndex is -1 when the control has no pages.
        /// </summary>
        public TabControl MainTabs;
        public TabPage GeneralTab;
        private TabPage tabPage1;
        private Button button1;
        private Button button2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Every TextBox yields a string, so numeric entries such as ports, timeouts, retry counts
        /// and pool sizes must be parsed by whoever reads them. For example, int.TryParse accepts
        /// "8080" but returns false for "" or "80a".
        /// </summary>
        public TextBox HostNameBox;
        public TextBox HostPortBox;
        public TextBox UserNameBox;
        /// <summary>
        /// Text returns the full typed characters whatever masking character the box uses for
        /// display.
        /// </summary>
        public TextBox PasswordBox;
        public TextBox DatabaseNameBox;
        public TextBox ConnectionStringBox;
        public TextBox TimeoutBox;
        public TextBox RetryCountBox;
        public TextBox PoolSizeBox;
        public TextBox BasePathBox;
        public TextBox CachePathBox;
        public TextBox LogPathBox;
        public TextBox BackupPathBox;
        public TextBox TempPathBox;
        public TextBox ExportPathBox;
        public TextBox ImportPathBox;
        public TextBox ThemeNameBox;
        public TextBox FontNameBox;
        public TextBox FontSizeBox;
        public TextBox LanguageBox;
        public TextBox LocaleBox;
        public TextBox CurrencyBox;
        public TextBox DateFormatBox;
        public TextBox TimeFormatBox;
        public TextBox ProxyAddressBox;
        public TextBox ProxyPortBox;
        public TextBox ProxyUserBox;
        public TextBox ProxyPasswordBox;
        public TextBox MaxUploadBox;
        public TextBox MaxDownloadBox;
        public TextBox MaxConnectionsBox;
        public TextBox MaxThreadsBox;
        public TextBox MinThreadsBox;
        public TextBox QueueLimitBox;
        public TextBox RefreshIntervalBox;
        public TextBox CacheTtlBox;
        public TextBox LogRetentionBox;
        public TextBox LogLevelBox;
        public TextBox ServiceNameBox;
        public TextBox ServiceDescriptionBox;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private TabPage tabPage2;
        /// <summary>
        /// CheckBox.Checked is true both for the Checked state and for Indeterminate when
        /// three-state mode is on, so only CheckState tells the two apart.
        /// </summary>
        public CheckBox HrdVersion6CheckBox;
        private Button button3;
        public TextBox LogFileNameBox;
        public TextBox LogFileExtensionBox;
        public TextBox LogHeaderBox;
        public TextBox LogFooterBox;
        private Button button4;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        /// <summary>
        /// A Panel groups its child controls: setting its Visible to false hides every control
        /// inside it, and disabling it disables them all.
        /// </summary>
        private Panel panel1;
        private Label label29;
        public Button Aux2Button;
        /// <summary>
        /// For each ComboBox, SelectedIndex is -1 and SelectedItem is null while nothing is chosen.
        /// When typing is allowed, Text can hold a value that is not one of the items.
        /// </summary>
        public ComboBox ThemeComboBox;
        private Label label30;
        public ComboBox LanguageComboBox;
        private Label label31;
        private Label aux1TitleLabel;
        public Button Aux1Button;
        public ComboBox FontComboBox;
        private Label label32;
        public ComboBox FontSizeComboBox;
        private Label label33;
        private Panel panel2;
        public Button Aux4Button;
        private Label label34;
        public ComboBox PrimaryColorComboBox;
        private Label label35;
        public ComboBox SecondaryColorComboBox;
        private Label label36;
        public Button Aux3Button;
        private Label label37;
        public ComboBox AccentColorComboBox;
        private Label label38;
        public ComboBox BorderStyleComboBox;
        private Label label39;
        private OpenFileDialog openFileDialog3;
        private Panel aux3Panel;
        public TextBox IconPathBox;
        private Button button5;
        private Button button6;
        public TextBox IconSizeBox;
        public CheckBox ShowTrayIconCheck;
        public CheckBox MinimizeToTrayCheck;
        public CheckBox StartMinimizedCheck;
        public CheckBox AutoStartCheck;
        public TextBox WindowTitleBox;
        public TextBox WindowWidthBox;
        public TextBox WindowHeightBox;
        public TextBox WindowXBox;
        public TextBox WindowYBox;
        public TextBox StatusTextBox;
        public TextBox TooltipTextBox;
        public TextBox GreetingTextBox;
        public TextBox FooterTextBox;
        public TextBox AboutTextBox;
        public TextBox ContactEmailBox;
        public TextBox SupportUrlBox;
        public TextBox UpdateUrlBox;
        public TextBox ReleaseNotesUrlBox;
        public TextBox LicenseKeyBox;
        public TextBox ProductIdBox;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private Label label48;
        private Panel panel3;
        /// <summary>
        /// These input boxes are controls separate from the like-named boxes above, such as
        /// ContactEmailBox. Each has its own Text, and nothing here keeps the two in step.
        /// </summary>
        public TextBox ContactEmailInputBox;
        public TextBox SupportUrlInputBox;
        public TextBox UpdateUrlInputBox;
        public TextBox ReleaseNotesInputBox;
        private Label label49;
        private Label label50;
        private Label label51;
        public CheckBox CheckForUpdatesCheck;
        private TabPage tabPage3;
        private Label label52;
        public TextBox ProxyAddressInputBox;
        private Label label53;
        public TextBox ProxyPortInputBox;
        private Label label54;
        public TextBox ProxyUserInputBox;
        private Label label55;
        public TextBox ProxyPasswordInputBox;
        private Label label56;
        public TextBox MaxUploadInputBox;
        private Label label57;
        public TextBox MaxDownloadInputBox;
        private Label label58;
        public TextBox MaxConnectionsInputBox;
        private Label label59;
        private Label label60;
        private Label label61;
        private Label label62;
        public TextBox CacheTtlInputBox;
        private Button button7;
        private Panel panel4;
        private Panel panel5;
        private Label label63;
        private Label label64;
        private Label label65;
        /// <summary>
        /// A single ToolTip component can serve many controls, one text per control, set through
        /// SetToolTip.
        /// </summary>
        private ToolTip toolTip1;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label71;
        private Label label72;
        private Label noticeLabel;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        public Button ApplyCacheButton;
        public ComboBox CacheModeComboBox;
        public ComboBox CacheStorageComboBox;
        private Label label77;
        private Label label78;
        private TextBox textBox6;
        private Label label79;
        private Label label80;
        public Button ExportSettingsButton;
        private Label label81;
        public ComboBox ExportFormatComboBox;
        private Label label82;
        public ComboBox ImportFormatComboBox;
        private Label label83;
        private Label label84;
        private TabPage tabPage4;
        private Label label85;
        private Label label86;
        /// <summary>
        /// Checked on these boxes is a plain bool. AutoSaveIntervalBox, like the other text fields,
        /// still needs parsing before it can be used as a number.
        /// </summary>
        public CheckBox AutoSaveCheck;
        public CheckBox ConfirmExitCheck;
        public CheckBox ShowHintsCheck;
        public CheckBox CheckSpellingCheck;
        public CheckBox ReopenLastFileCheck;
        public CheckBox TrackUsageCheck;
        public TextBox AutoSaveIntervalBox;
        private Button button8;
        public CheckBox CheckUpdatesOnStartCheck;
        public CheckBox SendErrorReportsCheck;
        public TextBox StartupDelayBox;
        private Button button9;
        private Panel panel6;
        public TextBox StartupCommandBox;
        private Label label87;
        private Label label88;
        private TabPage tabPage5;
        private CheckBox checkBox1;
        private Label label89;
        private Label label90;
        private Label label91;
        private Label label92;
        private Label label93;
        private CheckBox checkBox2;
        private Label label94;
        private Label aux4TitleLabel;
        private TabPage tabPage6;
        private Panel panel7;
        public Button resetLoggingButton;
        private Label label95;
        public CheckBox LogToFileCheck;
        private Label aux4RateLabel;
        public CheckBox LogToConsoleCheck;
        private Label aux3TitleLabel;
        public CheckBox LogToEventLogCheck;
        private Label label96;
        private Label label97;
        private Panel panel8;
        private Label label98;
        public ComboBox voiceComboBox;
        public CheckBox LogRotateCheck;
        private Label label99;
        private Panel panel9;
        private Label label100;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private Label label101;
        private Label label102;
        private Label label103;
        private Label label104;
        private Label label105;
        private Label label106;
        private Panel panel10;
        private Label aux3RateLabel;
        private Label aux1RateLabel;
        /// <summary>
        /// RadioButtons with AutoCheck that share one parent container exclude each other, so
        /// checking one clears the rest. These four log-level options behave as one choice only if
        /// they sit in the same container.
        /// </summary>
        public RadioButton LogLevelDebugRadio;
        public RadioButton LogLevelInfoRadio;
        public RadioButton LogLevelWarnRadio;
        public RadioButton LogLevelErrorRadio;
        private Label label107;
        private Panel panel11;
        public CheckBox BackupEnabledCheck;
        private Label label108;
        public ComboBox BaudRateComboBox;
        /// <summary>
        /// Public, so outside code can change its Text or Enabled state or add its own Click
        /// handlers.
        /// </summary>
        public Button ConnectButton;
        private Label aux2TitleLabel;
        public ComboBox channelComboBox;
        private Label aux2RateLabel;
        private Label label109;
        /// <summary>
        /// NumericUpDown.Value is a decimal bounded by Minimum and Maximum, which default to 0 and
        /// 100. Setting Value outside that range, for example 150 with the defaults, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private NumericUpDown numericUpDown1;
        private Label label110;
        private Label label111;
        private Label label112;
        public TextBox BackupNameBox;
        public TextBox BackupNoteBox;
        public TextBox BackupTimeBox;
        public TextBox BackupDestinationBox;
        public TextBox BackupSourceBox;
        private Label label113;
        public TextBox BackupPasswordBox;
        private Label label114;
        public RadioButton BackupFullRadio;
        /// <summary>
        /// Same rule as above: the backup interval can only be set within this control's Minimum
        /// and Maximum.
        /// </summary>
        public NumericUpDown BackupIntervalUpDown;
        private Label label115;
        private Panel aux1Panel;
        public CheckBox playbackCheckBox;
        private Label label116;
        private Label label117;
        private Panel aux2Panel;
        private Label label118;
        private TextBox textBox10;
        private Label label119;
        private Label label120;
        private Label label121;
        private TextBox textBox11;
        private TextBox textBox12;
        public Button DetectButton;
        private Label label122;
        private Label label123;
        private Label label124;
        /// <summary>
        /// The transmit and receive device lists are separate controls, each with its own
        /// selection, so picking one does not change the other.
        /// </summary>
        public ComboBox transmitDeviceComboBox;
        public ComboBox receiveDeviceComboBox;
        private Panel aux4Panel;
        public TextBox BackupFilterBox;
        private Label label125;
        private Label label126;
        private ComboBox comboBox3;
        private Label label127;
        private Label label128;
        private Label label129;
        private Label label130;
        private Label label131;
        /// <summary>
        /// MaskedTextBox.Text may include the mask's literal and prompt characters depending on
        /// TextMaskFormat. MaskCompleted stays false until every required position is filled.
        /// </summary>
        private MaskedTextBox maskedTextBox1;
        private MaskedTextBox maskedTextBox2;
        private MaskedTextBox maskedTextBox3;
        private Label label132;
        /// <summary>
        /// The order in which fields are declared does not set screen layout or tab order; those
        /// come from each control's Location, Dock and TabIndex.
        /// </summary>
        private MaskedTextBox maskedTextBox4;
        private Button button10;
        private Label label133;
    }
}

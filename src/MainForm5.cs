/*
 * Builds a settings window with three groups of three track bars. A check box switches each group
 * on or off, and each switch is written as "ON" or "OFF" through an IRecordStore under a key
 * chosen from modeKey. The constructor takes the store, clears the scope's four channels and reads
 * the store's source string. On load the form restores its saved position if that point lies on a
 * screen, hooks every direct child of four panels to a spoken-name handler, and sets some track
 * bar minimums by source. Speech output runs only while the SpeechEnable setting is on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mitov.PlotLab;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm5 : Form
    {
        private DataSet dataSet;
        private DataTable dataTable;
        private DataTable channelTable;
        private Color activeColor;
        private Color inactiveColor;
        private Panel firstChannelPanel;
        private TextBox descriptionBox;
        private TextBox firstChannelBoxB;
        private TextBox amountBox;
        private Label firstChannelLabelA;
        private Label firstChannelLabelB;
        public TrackBar LevelTrackBar;
        public TrackBar StageTrackBar;
        private Label firstChannelTitleA;
        private Label firstChannelTitleB;
        public TrackBar AmountTrackBar;
        private Panel secondChannelPanel;
        private TextBox secondChannelBoxA;
        private TextBox secondChannelBoxB;
        private TextBox secondChannelBoxC;
        private Label secondChannelTitleA;
        private Label secondChannelTitleB;
        public TrackBar secondChannelTrackC;
        public TrackBar secondChannelTrackB;
        private Label thirdChannelTitleA;
        private Label thirdChannelTitleB;
        public TrackBar secondChannelTrackA;
        private Panel modePanel;
        private RadioButton primaryRadio;
        private RadioButton secondaryRadio;
        private Button saveButton;
        private Button loadButton;
        private Panel thirdChannelPanel;
        private TextBox primaryRatioBox;
        private TextBox primaryLimitBox;
        private TextBox primaryReadingBox;
        private Label thirdChannelLabelA;
        private Label thirdChannelLabelB;
        public TrackBar primaryRatioBar;
        public TrackBar primaryLevelBar;
        private Label scopeLabelA;
        private Label scopeLabelB;
        public TrackBar primaryReadingBar;
        private Panel scopePanel;
        private Scope scope;
        private CheckBox firstChannelCheck;
        private CheckBox secondChannelCheck;
        private CheckBox speakCheckBox;
        private Button resetButtonA;
        private Button resetButtonB;
        private OpenFileDialog filePicker;
        private SaveFileDialog saveDialog;
        private Panel colorPanel;
        /// <summary>
        /// Four buffers of 5000 doubles each. The constructor clears the scope's channels but
        /// leaves these arrays as allocated.
        /// </summary>
        private double[] sampleBufferA = new double[5000];
        private double[] sampleBufferB = new double[5000];
        private double[] sampleBufferC = new double[5000];
        private double[] sampleBufferD = new double[5000];
        /// <summary>
        /// The defaults repeat in triples: 750/600/0, then 2875/600/0, then 3700/600/0. The first
        /// group also carries multiplier 2.5 beside its third triple; the second and third groups
        /// follow the same sequence.
        /// </summary>
        private double primaryLimit = 750d;
        private double primaryOffset = 600d;
        private double primaryProduct = 0d;
        private double scale1High = 2875d;
        private double scale1Mid2 = 600d;
        private double scale1Zero2 = 0d;
        private double baseRate = 3700d;
        private double maxRate = 600d;
        private double scale1Zero3 = 0d;
        private double multiplier = 2.5;
        private double primaryLevel = 750d;
        private double primaryRatio = 600d;
        private double primaryReading = 0d;
        private double scale2High = 2875d;
        private double scale2Mid2 = 600d;
        private double scale2Zero2 = 0d;
        private double scale2Max = 3700d;
        private double level = 600d;
        private double amount = 0d;
        private double scale3Low = 750d;
        private double scale3Mid = 600d;
        private double scale3Zero = 0d;
        private double scale3High = 2875d;
        private double scale3Mid2 = 600d;
        private double scale3Zero2 = 0d;
        private double scale3Max = 3700d;
        private double scale3Mid3 = 600d;
        private double scale3Zero3 = 0d;
        /// <summary>
        /// Filled once in the constructor from appSettings.GetSource(); HandleFormLoad calls
        /// GetSource again instead of reading this field.
        /// </summary>
        private string currentMode = "";
        /// <summary>
        /// Stays null until the constructor assigns the store passed in. Every On/Off write and the
        /// header read below go through it, so the constructor must run before any of them.
        /// </summary>
        private IRecordStore appSettings = null;
        /// <summary>
        /// Selects which store key the three Update methods and GetModeCommand use: the literal
        /// here, or the other key in each else branch. No code in this file reassigns it.
        /// </summary>
        private string modeKey = "FT-DX101D";
        private bool isInitialized = false;
        private IContainer components = null;

        /// <summary>
        /// Takes the store the form reads and writes its settings through.
        /// </summary>
        public MainForm5(IRecordStore pAudioProcessor)
        {
            InitializeComponent();
            appSettings = pAudioProcessor;

            // Clearing the scope's channels comes after InitializeComponent, the only call before
            // it that could set scope. Indexes 0 to 3 must exist on scope.Channels or these lines
            // throw.
            scope.Channels[0].Data.Clear();
            scope.Channels[1].Data.Clear();
            scope.Channels[2].Data.Clear();
            scope.Channels[3].Data.Clear();

            currentMode = appSettings.GetSource();
        }

        /// <summary>
        /// This function checks to make sure the requested
        /// screen index exists
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
#pragma warning disable
        private bool IsOnScreen(Point p)
        {
            // A point counts as on screen if it lies strictly inside any attached screen's bounds.
            // With a screen at Left 0, Right 1920, Top 0, Bottom 1080, the point (20,20) passes.
            // The point (0,5) fails that screen because X must be greater than Left, so a point on
            // a left or top edge is treated as off that screen.
            foreach (Screen screen in Screen.AllScreens)
            {
                if (p.X < screen.Bounds.Right &&
                    p.X > screen.Bounds.Left &&
                    p.Y > screen.Bounds.Top &&
                    p.Y < screen.Bounds.Bottom)
                {
                    return true;
                }
            }
            return false;
        }
#pragma warning restore

        /// <summary>
        /// This routine is called each time an entry gets focus
        /// It reads out the name value for that entry.
        /// If it is a check box, it adds on whether it is on or off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpeakControlName(object sender, EventArgs e)
        {
            // Every spoken announcement in this handler is gated on this setting; when it is off,
            // the handler does nothing.
            if (Settings.Default.SpeechEnable)
            {
                string name = ((Control)sender).AccessibleName;
                // Buttons speak their AccessibleName as is, after any speech in progress is
                // cancelled.
                if (sender is Button)
                {
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(name);
                    }
                }
                else if (sender is CheckBox)
                {
                    // Check boxes add their state to the AccessibleName; a box named "Speak" that
                    // is ticked is spoken as "Speak checked".
                    SpeechAnnouncer.CancelSpeech();
                    CheckBox ccB = (CheckBox)sender;
                    if (ccB.Checked)
                    {
                        SpeechAnnouncer.Speak(name + " checked");
                    }
                    else
                    {
                        SpeechAnnouncer.Speak(name + " unchecked");
                    }
                }
                else if (sender is TrackBar)
                {
                    SpeechAnnouncer.CancelSpeech();
                    // For track bars the AccessibleName is replaced by the control's Name, which
                    // picks a phrase. The phrase has the matching text box's current contents
                    // appended directly, with no separator. A Name that matches no branch still
                    // cancels speech but speaks nothing.
                    name = (sender as TrackBar).Name;
                    if (name == "YtTrackBar")
                    {
                        SpeechAnnouncer.Speak("Your voice low" + primaryReadingBox.Text);
                    }
                    else if (name == EmbeddedStrings.ReadString(151032))
                    {
                        SpeechAnnouncer.Speak("Your voice peak" + primaryLimitBox.Text);
                    }
                    else if (name == "YsTrackBar")
                    {
                        SpeechAnnouncer.Speak("Your voice mid" + primaryRatioBox.Text);
                    }
                    else if (name == "P0TrackBar")
                    {
                        SpeechAnnouncer.Speak("Program peak" + secondChannelBoxC.Text);
                    }
                    else if (name == "P1TrackBar")
                    {
                        SpeechAnnouncer.Speak("Program mid" + secondChannelBoxA.Text);
                    }
                    else if (name == "P2TrackBar")
                    {
                        SpeechAnnouncer.Speak("Program low" + secondChannelBoxB.Text);
                    }
                    else if (name == "P0TbTrackBar")
                    {
                        SpeechAnnouncer.Speak("Voice return peak" + amountBox.Text);
                    }
                    else if (name == "P1TbTrackBar")
                    {
                        SpeechAnnouncer.Speak("Voice return mid" + descriptionBox.Text);
                    }
                    else if (name == "P2TbTrackBar")
                    {
                        SpeechAnnouncer.Speak("Voice return low" + firstChannelBoxB.Text);
                    }
                }
                else if (sender is RadioButton)
                {
                    SpeechAnnouncer.CancelSpeech();
                    // A radio button with a null or empty AccessibleName only cancels speech.
                    // Other control types, such as text boxes, neither cancel nor speak.
                    if (!string.IsNullOrEmpty(name))
                    {
                        RadioButton rb = (RadioButton)sender;

                        if (rb.Checked)
                        {
                            SpeechAnnouncer.Speak(name + " selected");
                        }
                        else
                        {
                            SpeechAnnouncer.Speak(name + " not selected");
                        }
                    }
                }
            }
        }

        private void HandleFormLoad(object sender, EventArgs e)
        {
            // A saved coordinate of -32000 on either axis replaces both coordinates with 20.
            int PositionX = Settings.Default.YaesuPEqualizerXPosition;
            int PositionY = Settings.Default.YaesuPEqualizerYPosition;
            if ((PositionX == -32000) || (PositionY == -32000))
            {
                PositionX = 20;
                PositionY = 20;
            }
            Point loc = new Point(PositionX, PositionY);

            // A saved or defaulted point that lies on no screen falls back to (100,100). That
            // fallback is set without checking it against the screens.
            if (IsOnScreen(loc))
            {
                this.Location = loc;
            }
            else
            {
                PositionX = 100;
                PositionY = 100;
                loc = new Point(PositionX, PositionY);
                this.Location = loc;
            }
            // Controls returns only direct children, so controls nested inside a child container
            // get no Enter handler. Each Enter then routes to SpeakControlName.
            foreach (Control ctrl in thirdChannelPanel.Controls)
            {
                ctrl.Enter += new EventHandler(SpeakControlName);
            }
            foreach (Control ctrl in secondChannelPanel.Controls)
            {
                ctrl.Enter += new EventHandler(SpeakControlName);
            }
            foreach (Control ctrl in firstChannelPanel.Controls)
            {
                ctrl.Enter += new EventHandler(SpeakControlName);
            }
            foreach (Control ctrl in modePanel.Controls)
            {
                ctrl.Enter += new EventHandler(SpeakControlName);
            }

            // The voice is set only when speech is enabled at load. Enabling speech later leaves
            // whatever voice SpeechAnnouncer already had.
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.SetVoice(Settings.Default.SpeechVoice);
            }
            // The first set of three source strings lowers three track bar minimums to -10, and
            // the second pair lowers them to -20. Both sets hide the two reset buttons. Any other
            // source keeps the minimums and button visibility from InitializeComponent.
            if ((appSettings.GetSource() == "FT-991A") || (appSettings.GetSource() == "FT-710") || (appSettings.GetSource() == EmbeddedStrings.ReadString(148357)))
            {
                primaryReadingBar.Minimum = -10;
                secondChannelTrackA.Minimum = -10;
                AmountTrackBar.Minimum = -10;
                resetButtonB.Visible = false;
                resetButtonA.Visible = false;
            }
            else if ((appSettings.GetSource() == "FT-991") || (appSettings.GetSource() == "FT891"))
            {
                primaryReadingBar.Minimum = -20;
                secondChannelTrackA.Minimum = -20;
                AmountTrackBar.Minimum = -20;
                resetButtonB.Visible = false;
                resetButtonA.Visible = false;
            }
            // Runs after the minimums are set, so they are already in place when RefreshReadings
            // reads or writes the bars.
            RefreshReadings();
        }

        /// <summary>
        /// Mirrors speakCheckBox onto the three primary track bars and records "ON" or "OFF" with
        /// SetHeader. The two branches differ only in the key passed to the store. When the box is
        /// ticked, the bars are enabled before RefreshPrimaryValues runs.
        /// </summary>
        private void UpdateThirdChannelEnabled()
        {
            if (modeKey == "FT-DX101D")
            {
                if (speakCheckBox.Checked)
                {
                    primaryReadingBar.Enabled = true;
                    primaryLevelBar.Enabled = true;
                    primaryRatioBar.Enabled = true;
                    appSettings.SetHeader("ON", "FT-DX101D");
                    RefreshPrimaryValues();
                }
                else
                {
                    // ResetChannelA runs while the bars are still enabled, before they are
                    // disabled and "OFF" is stored.
                    ResetChannelA();
                    primaryReadingBar.Enabled = false;
                    primaryLevelBar.Enabled = false;
                    primaryRatioBar.Enabled = false;
                    appSettings.SetHeader("OFF", "FT-DX101D");
                }
            }
            else
            {
                if (speakCheckBox.Checked)
                {
                    primaryReadingBar.Enabled = true;
                    primaryLevelBar.Enabled = true;
                    primaryRatioBar.Enabled = true;
                    appSettings.SetHeader("ON", "FT-DX10");
                    RefreshPrimaryValues();
                }
                else
                {
                    ResetChannelA();
                    primaryReadingBar.Enabled = false;
                    primaryLevelBar.Enabled = false;
                    primaryRatioBar.Enabled = false;
                    appSettings.SetHeader("OFF", "FT-DX10");
                }
            }
        }

        /// <summary>
        /// Does the same for secondChannelCheck and the three secondChannelTrack bars, storing the
        /// state with SetFooter. RefreshSecondaryValues runs on enable, and ResetChannelB runs
        /// first on disable.
        /// </summary>
        private void UpdateSecondChannelEnabled()
        {
            if (modeKey == "FT-DX101D")
            {
                if (secondChannelCheck.Checked)
                {
                    secondChannelTrackA.Enabled = true;
                    secondChannelTrackB.Enabled = true;
                    secondChannelTrackC.Enabled = true;
                    appSettings.SetFooter("ON", "FT-DX101D");
                    RefreshSecondaryValues();
                }
                else
                {
                    ResetChannelB();

                    secondChannelTrackA.Enabled = false;
                    secondChannelTrackB.Enabled = false;
                    secondChannelTrackC.Enabled = false;
                    appSettings.SetFooter("OFF", "FT-DX101D");
                }
            }
            else
            {
                if (secondChannelCheck.Checked)
                {
                    secondChannelTrackA.Enabled = true;
                    secondChannelTrackB.Enabled = true;
                    secondChannelTrackC.Enabled = true;
                    appSettings.SetFooter("ON", "FT-DX10");
                    RefreshSecondaryValues();
                }
                else
                {
                    ResetChannelB();

                    secondChannelTrackA.Enabled = false;
                    secondChannelTrackB.Enabled = false;
                    secondChannelTrackC.Enabled = false;
                    appSettings.SetFooter("OFF", "FT-DX10");
                }
            }
        }

        /// <summary>
        /// Does the same for firstChannelCheck and the Amount, Stage and Level bars, storing the
        /// state with SetTooltip. RefreshDisplay runs on enable, and ResetChannelC runs first on
        /// disable.
        /// </summary>
        private void UpdateFirstChannelEnabled()
        {
            if (modeKey == "FT-DX101D")
            {
                if (firstChannelCheck.Checked)
                {
                    AmountTrackBar.Enabled = true;
                    StageTrackBar.Enabled = true;
                    LevelTrackBar.Enabled = true;
                    appSettings.SetTooltip("ON", "FT-DX101D");
                    RefreshDisplay();
                }
                else
                {
                    ResetChannelC();

                    AmountTrackBar.Enabled = false;
                    StageTrackBar.Enabled = false;
                    LevelTrackBar.Enabled = false;
                    appSettings.SetTooltip("OFF", "FT-DX101D");
                }
            }
            else
            {
                if (firstChannelCheck.Checked)
                {
                    AmountTrackBar.Enabled = true;
                    StageTrackBar.Enabled = true;
                    LevelTrackBar.Enabled = true;
                    appSettings.SetTooltip("ON", "FT-DX10");
                    RefreshDisplay();
                }
                else
                {
                    ResetChannelC();

                    AmountTrackBar.Enabled = false;
                    StageTrackBar.Enabled = false;
                    LevelTrackBar.Enabled = false;
                    appSettings.SetTooltip("OFF", "FT-DX10");
                }
            }
        }

        /// <summary>
        /// Reads the header slot that UpdateThirdChannelEnabled writes with SetHeader, choosing
        /// between the same two keys by the same modeKey test. Whatever the store returns for that
        /// key is passed back unchanged.
        /// </summary>
        private string GetModeCommand()
        {
            string str = "";
            if (modeKey == "FT-DX101D")
            {
                str = appSettings.GetHeader("FT-DX101D");
            }
            else
            {
                str = appSettings.GetHeader("FT-DX10");
            }
            return str;
        }
    }
}

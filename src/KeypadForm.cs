/*
 * A small tool window with an on-screen numeric keypad and a text box for entering a frequency.
 * Each entry is multiplied by 1000 and sent to an IRecordStore: it is added as a tag when the
 * window's label reads "VFO A" and removed otherwise. The static _keypadLabel must be set before
 * the form loads, because Load copies it into VfoLabel and every later branch compares that
 * label's text. Load restores the saved window position for that label and attaches the keypad
 * click handler. FormClosed writes the position and open flag back to application settings and
 * refreshes the store, while F1 to F8 forward stored macro strings to the store's SetFormat.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Properties = ElmeLix.Properties;

namespace RadioControl
{
    public class KeypadForm : Form
    {
        /// <summary>
        /// Static, so every KeypadForm instance shares it, and the value present at a form's Load
        /// decides that form's label. Any value other than exactly "VFO A" selects the VFO B
        /// settings and the RemoveTag path.
        /// </summary>
        public static string _keypadLabel { get; set; }
        /// <summary>
        /// Read once in the constructor from the current culture; both Enter paths use it to turn
        /// '.' or ',' into the separator double.TryParse expects.
        /// </summary>
        string decSeparator;
        /// <summary>
        /// Filled in keypadForm_Shown from the first two colours SkinPalette returns for
        /// panelMacros.
        /// </summary>
        Color bgColour, fgColour;

        /// <summary>
        /// NudgeButton_Click tells these buttons apart by the Name values given in
        /// InitializeComponent, not by these field names, so changing a Name there breaks its key.
        /// </summary>
        public Button KeyRow1Col1Button;
        public Button KeyRow1Col2Button;
        public Button KeyRow1Col3Button;
        public Button KeyRow2Col3Button;
        public Button KeyRow2Col2Button;
        public Button KeyRow2Col1Button;
        public Button KeyRow3Col3Button;
        public Button KeyRow3Col2Button;
        public Button KeyRow3Col1Button;
        public Button KeyRow4Col2Button;
        public Button BackspaceButton;
        /// <summary>
        /// MaxLength 9 limits only typed input; text appended by keypad clicks is set in code and
        /// is not held to that length.
        /// </summary>
        public TextBox FrequencyTextBox;
        private Panel panelKeys;
        public Label VfoLabel;
        public Button EnterButton;
        private Label labelHint;
        public Button DecimalPointButton;
        private Panel panelEntry;
        private Panel panelMacros;
        private Panel panelVfo;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Receives every AddTag, RemoveTag, SetFormat and Refresh call; it is stored as passed and
        /// used without a null check.
        /// </summary>
        IRecordStore _recordStore = null;
        public KeypadForm(IRecordStore recordStore)
        {
            this._recordStore = recordStore;

            // Must run before the next line, because it creates FrequencyTextBox and every other
            // control.
            InitializeComponent();
            FrequencyTextBox.Text = "";
            decSeparator = Convert.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        /// <summary>
        /// Returns true when the point lies strictly inside any screen's bounds, so edges count as
        /// off screen. With a primary screen at Left 0 and Top 0, a saved (0, 50) fails because X
        /// &gt; Left is false, and Load falls back to (100, 100). Only the window's top-left corner
        /// is tested.
        /// </summary>
        bool ValidatePoint(Point point)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (point.X < screen.Bounds.Right & point.X > screen.Bounds.Left & point.Y > screen.Bounds.Top & point.Y < screen.Bounds.Bottom)
                {
                    return true;
                }
            }
            return false;
        }

        private void keypadForm_Load(object sender, EventArgs e)
        {
            VfoLabel.Text = _keypadLabel;

            // The exact label text picks which pair of saved settings to use; the two branches
            // differ only in those settings.
            if (VfoLabel.Text == "VFO A")
            {
                int x = Properties.Settings.Default.vfoaXPosition;
                int y = Properties.Settings.Default.vfoaYPosition;
                Point point_1 = new Point(x, y);
                bool foundOnScreen = ValidatePoint(point_1);
                if (foundOnScreen == true)
                {
                    this.Location = point_1;
                }
                else
                {
                    // Fixed fallback used when the saved point is on no screen, for example after
                    // a monitor has been removed.
                    x = 100;
                    y = 100;
                    point_1 = new Point(x, y);
                    this.Location = point_1;
                }
            }
            else
            {
                int x = Properties.Settings.Default.vfobXPosition;
                int y = Properties.Settings.Default.vfobYPosition;
                Point point_1 = new Point(x, y);
                bool foundOnScreen = ValidatePoint(point_1);
                if (foundOnScreen == true)
                {
                    this.Location = point_1;
                }
                else
                {
                    this.Location = new Point(100, 100);
                }
            }

            // Every keypad button, including backspace, the point and Enter, shares one handler
            // that dispatches on the button's Name. The handlers are attached here rather than in
            // InitializeComponent.
            KeyRow1Col1Button.Click += new EventHandler(NudgeButton_Click);
            KeyRow1Col2Button.Click += new EventHandler(NudgeButton_Click);
            KeyRow1Col3Button.Click += new EventHandler(NudgeButton_Click);
            KeyRow2Col1Button.Click += new EventHandler(NudgeButton_Click);
            KeyRow2Col2Button.Click += new EventHandler(NudgeButton_Click);
            KeyRow2Col3Button.Click += new EventHandler(NudgeButton_Click);
            KeyRow3Col1Button.Click += new EventHandler(NudgeButton_Click);
            KeyRow3Col2Button.Click += new EventHandler(NudgeButton_Click);
            KeyRow3Col3Button.Click += new EventHandler(NudgeButton_Click);
            KeyRow4Col2Button.Click += new EventHandler(NudgeButton_Click);
            DecimalPointButton.Click += new EventHandler(NudgeButton_Click);
            BackspaceButton.Click += new EventHandler(NudgeButton_Click);
            EnterButton.Click += new EventHandler(NudgeButton_Click);
        }

        /// <summary>
        /// Builds the entry one character at a time from keypad clicks and submits it on Enter,
        /// following the same VFO A / other split as the Enter key in nudgeTextBox1_KeyPress.
        /// </summary>
        private void NudgeButton_Click(object sender, EventArgs e)
        {
            Button btnClicked = sender as Button;
            switch (btnClicked.Name)
            {

                case "btnNudgeEnter":

                    if (FrequencyTextBox.Text != "")
                    {
                        // Same label test as Load: "VFO A" adds the tag and any other label
                        // removes it.
                        if (VfoLabel.Text == "VFO A")
                        {
                            // The keypad button always inserts '.', so under a comma culture it is
                            // swapped for ',' before parsing, and a typed ',' is swapped for '.'
                            // under a point culture. Otherwise "14.074" or "14,074" would not parse
                            // as intended.
                            if (decSeparator == ",")
                            {
                                FrequencyTextBox.Text = FrequencyTextBox.Text.Replace(".", ",");
                            }
                            else
                            {
                                FrequencyTextBox.Text = FrequencyTextBox.Text.Replace(",", ".");
                            }
                            double a;
                            // Worked trace: "14.25" parses to 14.25, times 1000 is 14250, and
                            // Convert.ToString passes "14250" to AddTag. Text that fails TryParse
                            // sends nothing but is still cleared below.
                            if (double.TryParse(FrequencyTextBox.Text, out a))
                                _recordStore.AddTag(Convert.ToString(a * 1000));
                        }
                        else
                        {
                            if (decSeparator == ",")
                            {
                                FrequencyTextBox.Text = FrequencyTextBox.Text.Replace(".", ",");
                            }
                            else
                            {
                                FrequencyTextBox.Text = FrequencyTextBox.Text.Replace(",", ".");
                            }
                            double b;
                            // Same scaling as the VFO A branch, but the resulting string goes to
                            // RemoveTag.
                            if (double.TryParse(FrequencyTextBox.Text, out b))
                                _recordStore.RemoveTag(Convert.ToString(b * 1000));
                        }
                        // Clearing after sending readies the box for the next entry. An empty box
                        // makes Enter a no-op, and text that is no number sends nothing.
                        FrequencyTextBox.Text = "";
                    }
                    break;
                // Drops the last character; the empty check keeps the Substring length from
                // reaching -1.
                case "btnDEL":

                    if (FrequencyTextBox.Text != "")
                    {
                        FrequencyTextBox.Text = FrequencyTextBox.Text.Substring(0, FrequencyTextBox.Text.Length - 1);
                    }
                    break;

                // Always appends '.', whatever the culture, and only while no '.' is present; a
                // ',' already typed does not block it.
                case "btn10D":

                    if (!FrequencyTextBox.Text.Contains("."))
                        FrequencyTextBox.Text += ".";
                    break;

                // Digits are appended with no length or format check.
                case "btn1":

                    FrequencyTextBox.Text += "1";
                    break;

                case "btn2":

                    FrequencyTextBox.Text += "2";
                    break;

                case "btn3":

                    FrequencyTextBox.Text += "3";
                    break;
                case "btn4":

                    FrequencyTextBox.Text += "4";
                    break;

                case "btn5":

                    FrequencyTextBox.Text += "5";
                    break;

                case "btn6":

                    FrequencyTextBox.Text += "6";
                    break;

                case "btn7":

                    FrequencyTextBox.Text += "7";
                    break;
                case "btn8":

                    FrequencyTextBox.Text += "8";
                    break;

                case "btn9":

                    FrequencyTextBox.Text += "9";
                    break;

                case "btn0":

                    FrequencyTextBox.Text += "0";
                    break;

            }
        }

        /// <summary>
        /// Filters typing in the text box: digits pass, '.' and ',' are each accepted once, Enter
        /// submits, and anything else is dropped by setting e.Handled.
        /// </summary>
        private void nudgeTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            switch (ch)
            {
                // e.Handled stays false here, so the text box's own backspace handling still runs
                // after this block moves the caret to the end.
                case (char)8:
                    if (FrequencyTextBox.Text != "")
                    {
                        FrequencyTextBox.Text = FrequencyTextBox.Text.Substring(0, FrequencyTextBox.Text.Length);
                        FrequencyTextBox.Select(FrequencyTextBox.Text.Length, 0);
                    }
                    break;

                // Mirrors the btnNudgeEnter case, so a change to the parsing or scaling there must
                // be repeated here.
                case (char)13:
                    if (FrequencyTextBox.Text != "")
                    {
                        if (VfoLabel.Text == "VFO A")
                        {


                            if (decSeparator == ",")
                            {
                                FrequencyTextBox.Text = FrequencyTextBox.Text.Replace(".", ",");
                            }
                            else
                            {
                                FrequencyTextBox.Text = FrequencyTextBox.Text.Replace(",", ".");
                            }
                            double a;
                            if (double.TryParse(FrequencyTextBox.Text, out a))
                                _recordStore.AddTag(Convert.ToString(a * 1000));
                        }
                        else
                        {

                            if (decSeparator == ",")
                            {

                                FrequencyTextBox.Text = FrequencyTextBox.Text.Replace(".", ",");
                            }
                            else
                            {
                                FrequencyTextBox.Text = FrequencyTextBox.Text.Replace(",", ".");
                            }
                            double b;
                            if (double.TryParse(FrequencyTextBox.Text, out b))
                                _recordStore.RemoveTag(Convert.ToString(b * 1000));

                        }
                        FrequencyTextBox.Text = "";

                    }
                    break;

                // Digits break out with e.Handled still false, so the text box inserts them as
                // typed.
                case (char)48: break;
                case (char)49: break;
                case (char)50: break;
                case (char)51: break;
                case (char)52: break;
                case (char)53: break;
                case (char)54: break;
                case (char)55: break;
                case (char)56: break;
                case (char)57: break;

                case ('.'):
                    // Counts existing points by splitting: "14.2" splits into two parts, giving a
                    // count of 1, so a second '.' is rejected.
                    int decCount = FrequencyTextBox.Text.Split(new Char[] { '.' }).Length - 1;
                    if (decCount > 0)
                    {
                        e.Handled = true;
                    }
                    break;
                case (','):
                    int commaCount = FrequencyTextBox.Text.Split(new Char[] { ',' }).Length - 1;
                    if (commaCount > 0)
                    {
                        e.Handled = true;
                    }
                    break;
                // Letters, spaces and any other character are suppressed.
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Saves the window position under the current label's settings and records whether the
        /// keypad should count as open. These lines only assign the settings values.
        /// </summary>
        private void keypadForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (VfoLabel.Text == "VFO A")
            {
                Properties.Settings.Default.vfoaXPosition = Location.X;
                Properties.Settings.Default.vfoaYPosition = Location.Y;

                // A close by the user marks the keypad closed; any other reason, such as the
                // application exiting, leaves it marked open.
                if (e.CloseReason.ToString() == "UserClosing")
                {
                    Properties.Settings.Default.vfoaOpen = false;
                }
                else
                    Properties.Settings.Default.vfoaOpen = true;

            }
            else
            {
                Properties.Settings.Default.vfobXPosition = Location.X;
                Properties.Settings.Default.vfobYPosition = Location.Y;

                if (e.CloseReason.ToString() == "UserClosing")
                {
                    Properties.Settings.Default.vfobOpen = false;
                }
                else
                    Properties.Settings.Default.vfobOpen = true;


            }
            // Called on every close, whichever label the form had.
            this._recordStore.Refresh();


        }

        /// <summary>
        /// KeyPreview is set, so these keys reach the form even while the text box has focus. Each
        /// of F1 to F8 reads its own macro setting, and only a macro ending in "/" is passed to
        /// SetFormat. An empty macro makes Substring start at -1 and throw, and a null one throws
        /// as well; these errors and any error from SetFormat are swallowed, so the key then does
        /// nothing.
        /// </summary>
        private void keypadForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                try
                {
                    string F1settings = Properties.Settings.Default.F1Macro;
                    if (F1settings.Substring(F1settings.Length - 1, 1) == "/")
                    {
                        _recordStore.SetFormat(F1settings);
                    }
                }
                catch (Exception)
                {

                }

            }
            else if (e.KeyCode == Keys.F2)
            {
                try
                {
                    string F1settings = Properties.Settings.Default.F2Macro;
                    if (F1settings.Substring(F1settings.Length - 1, 1) == "/")
                    {
                        _recordStore.SetFormat(F1settings);
                    }
                }
                catch (Exception)
                {

                }

            }
            else if (e.KeyCode == Keys.F3)
            {
                try
                {
                    string F1settings = Properties.Settings.Default.F3Macro;
                    if (F1settings.Substring(F1settings.Length - 1, 1) == "/")
                    {
                        _recordStore.SetFormat(F1settings);
                    }
                }
                catch (Exception)
                {

                }

            }
            else if (e.KeyCode == Keys.F4)
            {
                try
                {
                    string F1settings = Properties.Settings.Default.F4Macro;
                    if (F1settings.Substring(F1settings.Length - 1, 1) == "/")
                    {
                        _recordStore.SetFormat(F1settings);
                    }
                }
                catch (Exception)
                {

                }

            }
            else if (e.KeyCode == Keys.F5)
            {
                try
                {
                    string F1settings = Properties.Settings.Default.F5Macro;
                    if (F1settings.Substring(F1settings.Length - 1, 1) == "/")
                    {
                        _recordStore.SetFormat(F1settings);
                    }
                }
                catch (Exception)
                {

                }

            }
            else if (e.KeyCode == Keys.F6)
            {
                try
                {
                    string F1settings = Properties.Settings.Default.F6Macro;
                    if (F1settings.Substring(F1settings.Length - 1, 1) == "/")
                    {
                        _recordStore.SetFormat(F1settings);
                    }
                }
                catch (Exception)
                {

                }

            }
            else if (e.KeyCode == Keys.F7)
            {
                try
                {
                    string F1settings = Properties.Settings.Default.F7Macro;
                    if (F1settings.Substring(F1settings.Length - 1, 1) == "/")
                    {
                        _recordStore.SetFormat(F1settings);
                    }
                }
                catch (Exception)
                {

                }

            }
            else if (e.KeyCode == Keys.F8)
            {
                try
                {
                    string F1settings = Properties.Settings.Default.F8Macro;
                    if (F1settings.Substring(F1settings.Length - 1, 1) == "/")
                    {
                        _recordStore.SetFormat(F1settings);
                    }
                }
                catch (Exception)
                {

                }

            }

        }

        /// <summary>
        /// Runs after the form is first displayed, so the skin colours are read from panelMacros as
        /// it is shown.
        /// </summary>
        private void keypadForm_Shown(object sender, EventArgs e)
        {
            Color[] macroButtonColours = new Color[4];
            // Replaces the four-element array just created; index 0 is taken as the background and
            // index 1 as the foreground, so the result must hold at least two colours.
            macroButtonColours = SkinPalette.GetSkinColors(panelMacros);
            bgColour = macroButtonColours[0];
            fgColour = macroButtonColours[1];
        }

        /// <summary>
        /// Standard form disposal: components are released only on an explicit dispose, then the
        /// base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the shared digit-key style and 28 by 23 size; the name given here is the value
        /// NudgeButton_Click switches on.
        /// </summary>
        private void SetupKeyButton(Button button, string name, string text, int x, int y, int tabIndex)
        {
            button.BackColor = Color.Gainsboro;
            button.FlatStyle = FlatStyle.Popup;
            button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(28, 23);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Builds the control tree: keys in panelKeys, the label and text box in panelEntry, and
        /// the VFO label in panelVfo, all inside panelMacros, which fills the window. It wires the
        /// text box KeyPress and the form's Load, Shown, FormClosed and KeyDown events, and sets
        /// KeyPreview so function keys are seen by the form first.
        /// </summary>
        private void InitializeComponent()
        {
            this.KeyRow1Col1Button = new Button();
            this.KeyRow1Col2Button = new Button();
            this.KeyRow1Col3Button = new Button();
            this.KeyRow2Col3Button = new Button();
            this.KeyRow2Col2Button = new Button();
            this.KeyRow2Col1Button = new Button();
            this.KeyRow3Col3Button = new Button();
            this.KeyRow3Col2Button = new Button();
            this.KeyRow3Col1Button = new Button();
            this.KeyRow4Col2Button = new Button();
            this.BackspaceButton = new Button();
            this.FrequencyTextBox = new TextBox();
            this.panelKeys = new Panel();
            this.DecimalPointButton = new Button();
            this.EnterButton = new Button();
            this.VfoLabel = new Label();
            this.labelHint = new Label();
            this.panelEntry = new Panel();
            this.panelMacros = new Panel();
            this.panelVfo = new Panel();
            this.panelKeys.SuspendLayout();
            this.panelEntry.SuspendLayout();
            this.panelMacros.SuspendLayout();
            this.panelVfo.SuspendLayout();
            this.SuspendLayout();

            SetupKeyButton(this.KeyRow1Col1Button, "btn1", "1", 15, 11, 0);
            SetupKeyButton(this.KeyRow1Col2Button, "btn2", "2", 49, 11, 1);
            SetupKeyButton(this.KeyRow1Col3Button, "btn3", "3", 83, 11, 2);
            SetupKeyButton(this.KeyRow2Col3Button, "btn6", "6", 83, 40, 5);
            SetupKeyButton(this.KeyRow2Col2Button, "btn5", "5", 49, 40, 4);
            SetupKeyButton(this.KeyRow2Col1Button, "btn4", "4", 15, 40, 3);
            SetupKeyButton(this.KeyRow3Col3Button, "btn9", "9", 83, 69, 8);
            SetupKeyButton(this.KeyRow3Col2Button, "btn8", "8", 49, 69, 7);
            SetupKeyButton(this.KeyRow3Col1Button, "btn7", "7", 15, 69, 6);
            SetupKeyButton(this.KeyRow4Col2Button, "btn0", "0", 49, 98, 9);

            this.BackspaceButton.BackColor = Color.Gainsboro;
            this.BackspaceButton.FlatStyle = FlatStyle.Popup;
            this.BackspaceButton.Font = new Font("Wingdings 3", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(2)));
            this.BackspaceButton.Location = new Point(15, 98);
            this.BackspaceButton.Name = "btnDEL";
            this.BackspaceButton.Size = new Size(28, 23);
            this.BackspaceButton.TabIndex = 12;
            this.BackspaceButton.Text = "3";
            this.BackspaceButton.UseVisualStyleBackColor = false;

            this.FrequencyTextBox.BackColor = Color.Black;
            this.FrequencyTextBox.ForeColor = Color.Gold;
            this.FrequencyTextBox.Location = new Point(35, 8);
            this.FrequencyTextBox.MaxLength = 9;
            this.FrequencyTextBox.Name = "nudgeTextBox1";
            this.FrequencyTextBox.Size = new Size(78, 20);
            this.FrequencyTextBox.TabIndex = 13;
            this.FrequencyTextBox.Text = "";
            this.FrequencyTextBox.TextAlign = HorizontalAlignment.Center;
            this.FrequencyTextBox.KeyPress += new KeyPressEventHandler(this.nudgeTextBox1_KeyPress);

            this.panelKeys.BorderStyle = BorderStyle.FixedSingle;
            this.panelKeys.Controls.Add(this.DecimalPointButton);
            this.panelKeys.Controls.Add(this.EnterButton);
            this.panelKeys.Controls.Add(this.BackspaceButton);
            this.panelKeys.Controls.Add(this.KeyRow4Col2Button);
            this.panelKeys.Controls.Add(this.KeyRow3Col3Button);
            this.panelKeys.Controls.Add(this.KeyRow3Col2Button);
            this.panelKeys.Controls.Add(this.KeyRow3Col1Button);
            this.panelKeys.Controls.Add(this.KeyRow2Col3Button);
            this.panelKeys.Controls.Add(this.KeyRow2Col2Button);
            this.panelKeys.Controls.Add(this.KeyRow2Col1Button);
            this.panelKeys.Controls.Add(this.KeyRow1Col3Button);
            this.panelKeys.Controls.Add(this.KeyRow1Col2Button);
            this.panelKeys.Controls.Add(this.KeyRow1Col1Button);
            this.panelKeys.Location = new Point(23, 26);
            this.panelKeys.Name = "panelKeys";
            this.panelKeys.Size = new Size(129, 164);
            this.panelKeys.TabIndex = 14;

            this.DecimalPointButton.BackColor = Color.Gainsboro;
            this.DecimalPointButton.FlatStyle = FlatStyle.Popup;
            this.DecimalPointButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.DecimalPointButton.Location = new Point(83, 97);
            this.DecimalPointButton.Name = "btn10D";
            this.DecimalPointButton.Size = new Size(28, 23);
            this.DecimalPointButton.TabIndex = 14;
            this.DecimalPointButton.Text = ".";
            this.DecimalPointButton.UseVisualStyleBackColor = false;

            this.EnterButton.BackColor = Color.Gainsboro;
            this.EnterButton.FlatStyle = FlatStyle.Popup;
            this.EnterButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.EnterButton.Location = new Point(31, 127);
            this.EnterButton.Name = "btnNudgeEnter";
            this.EnterButton.Size = new Size(68, 23);
            this.EnterButton.TabIndex = 13;
            this.EnterButton.Text = "Enter";
            this.EnterButton.UseVisualStyleBackColor = false;

            this.VfoLabel.AutoSize = true;
            this.VfoLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.VfoLabel.ForeColor = Color.Gold;
            this.VfoLabel.Location = new Point(52, 2);
            this.VfoLabel.Name = "labelVfo";
            this.VfoLabel.Size = new Size(43, 13);
            this.VfoLabel.TabIndex = 15;
            this.VfoLabel.Tag = "vfo";
            this.VfoLabel.Text = "VFO A";

            this.labelHint.AutoSize = true;
            this.labelHint.ForeColor = Color.Gold;
            this.labelHint.Location = new Point(18, 37);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new Size(118, 13);
            this.labelHint.TabIndex = 16;
            this.labelHint.Text = "Enter frequency";

            this.panelEntry.Controls.Add(this.labelHint);
            this.panelEntry.Controls.Add(this.FrequencyTextBox);
            this.panelEntry.Location = new Point(11, 198);
            this.panelEntry.Name = "panelEntry";
            this.panelEntry.Size = new Size(151, 60);
            this.panelEntry.TabIndex = 17;

            this.panelMacros.Controls.Add(this.panelVfo);
            this.panelMacros.Controls.Add(this.panelEntry);
            this.panelMacros.Controls.Add(this.panelKeys);
            this.panelMacros.Dock = DockStyle.Fill;
            this.panelMacros.Location = new Point(0, 0);
            this.panelMacros.Name = "panelMacros";
            this.panelMacros.Size = new Size(175, 264);
            this.panelMacros.TabIndex = 18;

            this.panelVfo.Controls.Add(this.VfoLabel);
            this.panelVfo.Location = new Point(13, 5);
            this.panelVfo.Name = "panelVfo";
            this.panelVfo.Size = new Size(139, 17);
            this.panelVfo.TabIndex = 18;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(175, 264);
            this.Controls.Add(this.panelMacros);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "keypadForm";
            this.Text = "Keypad";
            this.FormClosed += new FormClosedEventHandler(this.keypadForm_FormClosed);
            this.Load += new EventHandler(this.keypadForm_Load);
            this.Shown += new EventHandler(this.keypadForm_Shown);
            this.KeyDown += new KeyEventHandler(this.keypadForm_KeyDown);
            this.panelKeys.ResumeLayout(false);
            this.panelEntry.ResumeLayout(false);
            this.panelEntry.PerformLayout();
            this.panelMacros.ResumeLayout(false);
            this.panelVfo.ResumeLayout(false);
            this.panelVfo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

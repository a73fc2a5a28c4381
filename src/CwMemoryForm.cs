/*
 * Shows a small tool window with five CW message slots, each with a memory button, a text box and
 * a play button, and passes the user's choices to the radio object as strings. On Shown it fills
 * the text boxes from static km1Message to km5Message fields of one of four main forms. Save sends
 * each non-empty box to the radio with a prefix for its slot. The memory and play buttons send
 * fixed strings, and which ones they send depends on the radio source cached in Load. Load
 * restores the saved window position, FormClosed stores it again along with an open flag, and
 * focus changes are spoken aloud when speech is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Works through one IRecordStore supplied by the caller, and every radio action here goes
    /// through it. The buttons depend on the source string that Load caches from it.
    /// </summary>
    public class CwMemoryForm : Form
    {
        /// <summary>
        /// Skin colors are filled in during Shown from the first two entries of the palette that
        /// SkinPalette returns for skinPanel.
        /// </summary>
        private Color primaryColor;
        private Color secondaryColor;
        /// <summary>
        /// Memory buttons, message text boxes and play buttons come in five rows. The handlers for
        /// row n read messageTextBoxn and send the strings for slot n, so each row has its own
        /// handlers and layout entries.
        /// </summary>
        private Button memoryButton1;
        private Button memoryButton2;
        private Button memoryButton3;
        private Button memoryButton4;
        private Button memoryButton5;
        private Panel mainPanel;
        private Button playButton5;
        private Button playButton1;
        private Button playButton4;
        private Button playButton2;
        private Button playButton3;
        private TextBox messageTextBox5;
        private TextBox messageTextBox4;
        private TextBox messageTextBox3;
        private TextBox messageTextBox2;
        private TextBox messageTextBox1;
        private Label playLabel;
        private Label messageLabel;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextMenuItem;
        private Button closeButton;
        private Button saveButton;
        private Panel skinPanel;
        /// <summary>
        /// Receives every command string. It is assigned in the constructor after
        /// InitializeComponent and first used in Load.
        /// </summary>
        private IRecordStore radio = null;
        /// <summary>
        /// Source string cached in Load. Each memory and play handler compares it with
        /// EmbeddedStrings entry 19780 to pick between two sets of command strings.
        /// </summary>
        private string radioModel = "";
        private System.ComponentModel.IContainer components = null;

        public CwMemoryForm(IRecordStore radio)
        {
            InitializeComponent();
            this.radio = radio;
        }

        /// <summary>
        /// Tests the saved top-left corner against each monitor's bounds using strict comparisons,
        /// so a point exactly on a left or top edge counts as off screen. For example, with one
        /// screen at (0,0)-(1920,1080), the point (0,50) fails X &gt; Left and returns false. Only
        /// the corner is checked, so a window lying mostly off screen still passes.
        /// </summary>
        private bool IsOnScreen(Point point)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Shared Enter handler that Load attaches to each direct child of mainPanel. Buttons speak
        /// their AccessibleName, and only when it is non-empty. Text boxes speak AccessibleName
        /// followed by their current text, and other control types say nothing. Speech in progress
        /// is cancelled before each announcement.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                string accessibleName = ((Control) sender).AccessibleName;

                if (sender is Button)
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();

                        if (!string.IsNullOrEmpty(accessibleName))
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(accessibleName);
                        }
                    }
                }
                else if (sender is TextBox)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.CancelSpeech();

                    // The text boxes get no AccessibleName in InitializeComponent, so
                    // accessibleName can be null here. C# string concatenation treats null as
                    // empty, so only the text is spoken.
                    SpeechAnnouncer.Speak(accessibleName + (sender as TextBox).Text);
                }
            }
        }

        private void CwMemoryForm_Load(object sender, EventArgs e)
        {
            int x = ElmeLix.Properties.Settings.Default.YaesuCWMemoryXPosition;
            int y = ElmeLix.Properties.Settings.Default.YaesuCWMemoryYPosition;
            Point location = new Point(x, y);
            // A saved position that fails the screen test falls back to (100,100), so the window
            // is not placed where the user cannot reach it.
            bool onScreen = IsOnScreen(location);

            if (onScreen)
            {
                Location = location;
            }
            else
            {
                x = 100;
                y = 100;
                location = new Point(x, y);

                Location = location;
            }

            // The source is cached once, and every handler compares against this copy rather than
            // asking the radio on each click. A source change after Load is therefore not seen by
            // the buttons.
            radioModel = radio.GetSource();

            // Only direct children of mainPanel are hooked. That covers every button and text box,
            // because InitializeComponent adds all of them to mainPanel.
            foreach (Control control in mainPanel.Controls)
                control.Enter += Control_Enter;
        }

        private void CwMemoryForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The close reason is compared as text with EmbeddedStrings entry 19757. On a match
            // the open flag is cleared and radio.Close2 is called. For any other reason the flag
            // is set true, so the form is recorded as open.
            if (e.CloseReason.ToString() == EmbeddedStrings.ReadString(19757))
            {
                ElmeLix.Properties.Settings.Default.YaesuCWMemoryFormOpen = false;

                radio.Close2();
            }
            else
            {
                ElmeLix.Properties.Settings.Default.YaesuCWMemoryFormOpen = true;
            }

            // A minimized form reports a placeholder location far off screen. Restoring it first
            // makes the stored X and Y the normal position, which IsOnScreen can accept on the
            // next Load.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            ElmeLix.Properties.Settings.Default.YaesuCWMemoryXPosition = Location.X;
            ElmeLix.Properties.Settings.Default.YaesuCWMemoryYPosition = Location.Y;
            // Save persists the open flag and the position together in the user settings.
            ElmeLix.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// For sources other than entry 19780, this button always sends one fixed string. For that
        /// source it sends a different string, and only when messageTextBox1 holds text, so
        /// clicking an empty slot sends nothing. The slot's text itself is not passed here; only
        /// SaveButton_Click sends text.
        /// </summary>
        private void MemoryButton1_Click(object sender, EventArgs e)
        {
            if (radioModel != EmbeddedStrings.ReadString(19780))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19801));
            }
            else
            {
                if (messageTextBox1.Text.Length > 0)
                {
                    radio.ApplyFilter(EmbeddedStrings.ReadString(19810));
                }
            }
        }

        /// <summary>
        /// Slots 2 to 5 repeat the slot 1 logic with their own string ids and text box, so a change
        /// to the rule has to be made in all five handlers.
        /// </summary>
        private void MemoryButton2_Click(object sender, EventArgs e)
        {
            if (radioModel != EmbeddedStrings.ReadString(19780))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19821));
            }
            else
            {
                if (messageTextBox2.Text.Length > 0)
                {
                    radio.ApplyFilter(EmbeddedStrings.ReadString(19830));
                }
            }
        }

        private void MemoryButton3_Click(object sender, EventArgs e)
        {
            if (radioModel != EmbeddedStrings.ReadString(19780))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19841));
            }
            else
            {
                if (messageTextBox3.Text.Length > 0)
                {
                    radio.ApplyFilter(EmbeddedStrings.ReadString(19850));
                }
            }
        }

        private void MemoryButton4_Click(object sender, EventArgs e)
        {
            if (radioModel != EmbeddedStrings.ReadString(19780))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19861));
            }
            else
            {
                if (messageTextBox4.Text.Length > 0)
                {
                    radio.ApplyFilter(EmbeddedStrings.ReadString(19870));
                }
            }
        }

        private void MemoryButton5_Click(object sender, EventArgs e)
        {
            if (radioModel != EmbeddedStrings.ReadString(19780))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19881));
            }
            else
            {
                if (messageTextBox5.Text.Length > 0)
                {
                    radio.ApplyFilter(EmbeddedStrings.ReadString(19890));
                }
            }
        }

        /// <summary>
        /// Play buttons send one of two strings chosen only by the cached source. Unlike the memory
        /// buttons, they do not check whether the slot's text box is empty.
        /// </summary>
        private void PlayButton1_Click(object sender, EventArgs e)
        {
            if (radioModel != EmbeddedStrings.ReadString(19780))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19901));
            }
            else
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19910));
            }
        }

        private void PlayButton2_Click(object sender, EventArgs e)
        {
            if (radioModel != EmbeddedStrings.ReadString(19780))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19921));
            }
            else
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19930));
            }
        }

        private void PlayButton3_Click(object sender, EventArgs e)
        {
            if (radioModel != EmbeddedStrings.ReadString(19780))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19941));
            }
            else
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19952));
            }
        }

        private void PlayButton4_Click(object sender, EventArgs e)
        {
            if (radioModel != EmbeddedStrings.ReadString(19780))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19963));
            }
            else
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19972));
            }
        }

        private void PlayButton5_Click(object sender, EventArgs e)
        {
            if (radioModel != EmbeddedStrings.ReadString(19780))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19983));
            }
            else
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(19992));
            }
        }

        /// <summary>
        /// Makes one OpenFile call per non-empty box, in slot order 1 to 5, each with the prefix
        /// string for its slot followed by the raw text. For example, if box 2 holds "CQ TEST", the
        /// call receives ReadString(20010) + "CQ TEST". Empty boxes get no call. Only
        /// messageTextBox1 has a MaxLength (50); the other boxes keep the TextBox default.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (messageTextBox1.Text.Length != 0)
            {
                radio
                    .OpenFile(EmbeddedStrings.ReadString(20003) + messageTextBox1.Text);
            }

            if (messageTextBox2.Text.Length != 0)
            {
                radio
                    .OpenFile(EmbeddedStrings.ReadString(20010) + messageTextBox2.Text);
            }

            if (messageTextBox3.Text.Length != 0)
            {
                radio.OpenFile(EmbeddedStrings.ReadString(20017) + messageTextBox3.Text);
            }

            if (messageTextBox4.Text.Length != 0)
            {
                radio
                    .OpenFile(EmbeddedStrings.ReadString(20024) + messageTextBox4.Text);
            }

            if (messageTextBox5.Text.Length != 0)
            {
                radio
                    .OpenFile(EmbeddedStrings.ReadString(20031) + messageTextBox5.Text);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(20038));
            }

            // Close raises FormClosed, which stores the position and the open flag.
            Close();
        }

        private void CwMemoryForm_Shown(object sender, EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(20093));
            }

            // The array returned by SkinPalette.GetSkinColors replaces the one allocated here, and
            // only its first two entries are read.
            Color[] colors = new Color[4];
            colors = SkinPalette.GetSkinColors(skinPanel);
            primaryColor = colors[0];
            secondaryColor = colors[1];

            string model = radio.GetSource();
            bool miniInterface = ElmeLix.Properties.Settings.Default.MiniInterface;

            // Two tests pick where the messages come from. The MiniInterface setting chooses
            // between the pair MainForm6/MainForm4 and the pair MainForm9/MainForm8. A source that
            // matches entry 20245, 20266 or 19780 selects the first form of the chosen pair.
            try
            {
                if (miniInterface)
                {
                    if (radio.GetSource() ==
                        EmbeddedStrings.ReadString(20245) ||
                        radio.GetSource() ==
                        EmbeddedStrings.ReadString(20266) ||
                        radio.GetSource() ==
                        EmbeddedStrings.ReadString(19780))
                    {
                        // Each stored message is read as a 3-character prefix followed by text.
                        // The prefix is dropped and surrounding spaces are trimmed, so "xyzHELLO "
                        // becomes "HELLO". In this branch, a message of 3 characters or fewer
                        // leaves its box unchanged.
                        if (MainForm6.km1Message.Length > 3)
                        {
                            messageTextBox1.Text = MainForm6.km1Message.Substring(3,
                                MainForm6.km1Message.Length - 3).Trim();
                        }

                        if (MainForm6.km2Message.Length > 3)
                        {
                            messageTextBox2.Text = MainForm6.km2Message.Substring(3,
                                MainForm6.km2Message.Length - 3).Trim();
                        }

                        if (MainForm6.km3Message.Length > 3)
                        {
                            messageTextBox3.Text = MainForm6.km3Message.Substring(3,
                                MainForm6.km3Message.Length - 3).Trim();
                        }

                        if (MainForm6.km4Message.Length > 3)
                        {
                            messageTextBox4.Text = MainForm6.km4Message.Substring(3,
                                MainForm6.km4Message.Length - 3).Trim();
                        }

                        if (MainForm6.km5Message.Length > 3)
                        {
                            messageTextBox5.Text = MainForm6.km5Message.Substring(3,
                                MainForm6.km5Message.Length - 3).Trim();
                        }
                    }
                    else
                    {
                        // This branch extracts without a length test. A message shorter than 3
                        // characters makes Substring throw, and so does a null one. The catch
                        // below then ends the filling, so the later boxes stay empty. A message of
                        // exactly 3 characters gives an empty box.
                        messageTextBox1.Text = MainForm4.km1Message.Substring(3,
                            MainForm4.km1Message.Length - 3).Trim();
                        messageTextBox2.Text = MainForm4.km2Message.Substring(3,
                            MainForm4.km2Message.Length - 3).Trim();
                        messageTextBox3.Text = MainForm4.km3Message.Substring(3,
                            MainForm4.km3Message.Length - 3).Trim();
                        messageTextBox4.Text = MainForm4.km4Message.Substring(3,
                            MainForm4.km4Message.Length - 3).Trim();
                        messageTextBox5.Text = MainForm4.km5Message.Substring(3,
                            MainForm4.km5Message.Length - 3).Trim();
                    }
                }
                else
                {
                    if (radio.GetSource() ==
                        EmbeddedStrings.ReadString(20245) ||
                        radio.GetSource() ==
                        EmbeddedStrings.ReadString(20266) ||
                        radio.GetSource() ==
                        EmbeddedStrings.ReadString(19780))
                    {
                        if (MainForm9.km1Message.Length > 3)
                        {
                            messageTextBox1.Text = MainForm9.km1Message.Substring(3,
                                MainForm9.km1Message.Length - 3).Trim();
                        }

                        if (MainForm9.km2Message.Length > 3)
                        {
                            messageTextBox2.Text = MainForm9.km2Message.Substring(3,
                                MainForm9.km2Message.Length - 3).Trim();
                        }

                        if (MainForm9.km3Message.Length > 3)
                        {
                            messageTextBox3.Text = MainForm9.km3Message.Substring(3,
                                MainForm9.km3Message.Length - 3).Trim();
                        }

                        if (MainForm9.km4Message.Length > 3)
                        {
                            messageTextBox4.Text = MainForm9.km4Message.Substring(3,
                                MainForm9.km4Message.Length - 3).Trim();
                        }

                        if (MainForm9.km5Message.Length > 3)
                        {
                            messageTextBox5.Text = MainForm9.km5Message.Substring(3,
                                MainForm9.km5Message.Length - 3).Trim();
                        }
                    }
                    else
                    {
                        // Same extraction without a length test as the MainForm4 branch, so here
                        // too the first failing message stops the rest.
                        messageTextBox1.Text = MainForm8.km1Message.Substring(3,
                            MainForm8.km1Message.Length - 3).Trim();
                        messageTextBox2.Text = MainForm8.km2Message.Substring(3,
                            MainForm8.km2Message.Length - 3).Trim();
                        messageTextBox3.Text = MainForm8.km3Message.Substring(3,
                            MainForm8.km3Message.Length - 3).Trim();
                        messageTextBox4.Text = MainForm8.km4Message.Substring(3,
                            MainForm8.km4Message.Length - 3).Trim();
                        messageTextBox5.Text = MainForm8.km5Message.Substring(3,
                            MainForm8.km5Message.Length - 3).Trim();


                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these shortcuts reach the form even while a
        /// text box has focus. Ctrl+S speaks an announcement and then runs the save handler through
        /// PerformClick. Ctrl+X goes through CloseButton_Click, which makes its own announcement.
        /// </summary>
        private void CwMemoryForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(
                        EmbeddedStrings.ReadString(20289));
                }

                saveButton.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                closeButton.PerformClick();
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns contextMenu, before the base form disposes
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. skinPanel fills the 518x218 client area and holds mainPanel, which
        /// holds every button, label and text box. Rows are 29 pixels apart starting at y=25, with
        /// memory buttons at x=12, text boxes at x=76 and play buttons at x=437. Tab order takes
        /// each row's memory button and then its text box (0 to 9), then play buttons 10 to 14,
        /// Save 15 and Close 16. Each play button shows the same text string as the memory button
        /// in its row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            memoryButton1 = new Button();
            memoryButton2 = new Button();
            memoryButton3 = new Button();
            memoryButton4 = new Button();
            memoryButton5 = new Button();
            mainPanel = new Panel();
            closeButton = new Button();
            saveButton = new Button();
            playLabel = new Label();
            messageLabel = new Label();
            playButton5 = new Button();
            playButton1 = new Button();
            playButton4 = new Button();
            playButton2 = new Button();
            playButton3 = new Button();
            messageTextBox5 = new TextBox();
            messageTextBox4 = new TextBox();
            messageTextBox3 = new TextBox();
            messageTextBox2 = new TextBox();
            messageTextBox1 = new TextBox();
            contextMenu = new ContextMenuStrip(components);
            contextMenuItem = new ToolStripMenuItem();
            skinPanel = new Panel();
            mainPanel.SuspendLayout();
            contextMenu.SuspendLayout();
            skinPanel.SuspendLayout();
            SuspendLayout();
            // 
            // memoryButton1
            // 
            memoryButton1.AccessibleName = EmbeddedStrings.ReadString(20322);
            memoryButton1.BackColor = Color.Gainsboro;
            memoryButton1.FlatStyle = FlatStyle.Popup;
            memoryButton1.Location = new Point(12, 25);
            memoryButton1.Name = EmbeddedStrings.ReadString(20351);
            memoryButton1.Size = new Size(45, 23);
            memoryButton1.TabIndex = 0;
            memoryButton1.Text = EmbeddedStrings.ReadString(20366);
            memoryButton1.UseVisualStyleBackColor = false;
            memoryButton1.Click += MemoryButton1_Click;
            // 
            // memoryButton2
            // 
            memoryButton2.AccessibleName = EmbeddedStrings.ReadString(20375);
            memoryButton2.BackColor = Color.Gainsboro;
            memoryButton2.FlatStyle = FlatStyle.Popup;
            memoryButton2.Location = new Point(12, 54);
            memoryButton2.Name = EmbeddedStrings.ReadString(20404);
            memoryButton2.Size = new Size(45, 23);
            memoryButton2.TabIndex = 2;
            memoryButton2.Text = EmbeddedStrings.ReadString(20419);
            memoryButton2.UseVisualStyleBackColor = false;
            memoryButton2.Click += MemoryButton2_Click;
            // 
            // memoryButton3
            // 
            memoryButton3.AccessibleName = EmbeddedStrings.ReadString(20428);
            memoryButton3.BackColor = Color.Gainsboro;
            memoryButton3.FlatStyle = FlatStyle.Popup;
            memoryButton3.Location = new Point(12, 83);
            memoryButton3.Name = EmbeddedStrings.ReadString(20457);
            memoryButton3.Size = new Size(45, 23);
            memoryButton3.TabIndex = 4;
            memoryButton3.Text = EmbeddedStrings.ReadString(20472);
            memoryButton3.UseVisualStyleBackColor = false;
            memoryButton3.Click += MemoryButton3_Click;
            // 
            // memoryButton4
            // 
            memoryButton4.AccessibleName = EmbeddedStrings.ReadString(20481);
            memoryButton4.BackColor = Color.Gainsboro;
            memoryButton4.FlatStyle = FlatStyle.Popup;
            memoryButton4.Location = new Point(12, 112);
            memoryButton4.Name = EmbeddedStrings.ReadString(20510);
            memoryButton4.Size = new Size(45, 23);
            memoryButton4.TabIndex = 6;
            memoryButton4.Text = EmbeddedStrings.ReadString(20525);
            memoryButton4.UseVisualStyleBackColor = false;
            memoryButton4.Click += MemoryButton4_Click;
            // 
            // memoryButton5
            // 
            memoryButton5.AccessibleName = EmbeddedStrings.ReadString(20534);
            memoryButton5.BackColor = Color.Gainsboro;
            memoryButton5.FlatStyle = FlatStyle.Popup;
            memoryButton5.Location = new Point(12, 141);
            memoryButton5.Name = EmbeddedStrings.ReadString(20563);
            memoryButton5.Size = new Size(45, 23);
            memoryButton5.TabIndex = 8;
            memoryButton5.Text = EmbeddedStrings.ReadString(20578);
            memoryButton5.UseVisualStyleBackColor = false;
            memoryButton5.Click += MemoryButton5_Click;
            // 
            // mainPanel
            // 
            mainPanel.BorderStyle = BorderStyle.FixedSingle;
            mainPanel.Controls.Add(closeButton);
            mainPanel.Controls.Add(saveButton);
            mainPanel.Controls.Add(playLabel);
            mainPanel.Controls.Add(messageLabel);
            mainPanel.Controls.Add(playButton5);
            mainPanel.Controls.Add(playButton1);
            mainPanel.Controls.Add(playButton4);
            mainPanel.Controls.Add(playButton2);
            mainPanel.Controls.Add(playButton3);
            mainPanel.Controls.Add(messageTextBox5);
            mainPanel.Controls.Add(messageTextBox4);
            mainPanel.Controls.Add(messageTextBox3);
            mainPanel.Controls.Add(messageTextBox2);
            mainPanel.Controls.Add(messageTextBox1);
            mainPanel.Controls.Add(memoryButton5);
            mainPanel.Controls.Add(memoryButton1);
            mainPanel.Controls.Add(memoryButton4);
            mainPanel.Controls.Add(memoryButton2);
            mainPanel.Controls.Add(memoryButton3);
            mainPanel.Location = new Point(6, 6);
            mainPanel.Name = EmbeddedStrings.ReadString(873);
            mainPanel.Size = new Size(506, 205);
            mainPanel.TabIndex = 0;
            // 
            // closeButton
            // 
            closeButton.AccessibleName = EmbeddedStrings.ReadString(5638);
            closeButton.BackColor = Color.Gainsboro;
            closeButton.FlatStyle = FlatStyle.Popup;
            closeButton.Location = new Point(333, 169);
            closeButton.Name = EmbeddedStrings.ReadString(4924);
            closeButton.Size = new Size(58, 23);
            closeButton.TabIndex = 16;
            closeButton.Text = EmbeddedStrings.ReadString(20587);
            closeButton.UseVisualStyleBackColor = false;
            closeButton.Click += CloseButton_Click;
            // 
            // saveButton
            // 
            saveButton.AccessibleName = EmbeddedStrings.ReadString(9178);
            saveButton.BackColor = Color.Gainsboro;
            saveButton.FlatStyle = FlatStyle.Popup;
            saveButton.Location = new Point(76, 169);
            saveButton.Name = EmbeddedStrings.ReadString(9163);
            saveButton.Size = new Size(58, 23);
            saveButton.TabIndex = 15;
            saveButton.Text = EmbeddedStrings.ReadString(9178);
            saveButton.UseVisualStyleBackColor = false;
            saveButton.Click += SaveButton_Click;
            // 
            // playLabel
            // 
            playLabel.AutoSize = true;
            playLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F,
                FontStyle.Bold, GraphicsUnit.Point, 0);
            playLabel.ForeColor = Color.Gold;
            playLabel.Location = new Point(411, 6);
            playLabel.Name = EmbeddedStrings.ReadString(2506);
            playLabel.Size = new Size(84, 13);
            playLabel.TabIndex = 126;
            playLabel.Tag = EmbeddedStrings.ReadString(8351);
            playLabel.Text = EmbeddedStrings.ReadString(20622);
            // 
            // messageLabel
            // 
            messageLabel.AutoSize = true;
            messageLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F,
                FontStyle.Bold, GraphicsUnit.Point, 0);
            messageLabel.ForeColor = Color.Gold;
            messageLabel.Location = new Point(179, 6);
            messageLabel.Name = EmbeddedStrings.ReadString(2397);
            messageLabel.Size = new Size(89, 13);
            messageLabel.TabIndex = 125;
            messageLabel.Tag = EmbeddedStrings.ReadString(8351);
            messageLabel.Text = EmbeddedStrings.ReadString(20645);
            // 
            // playButton5
            // 
            playButton5.AccessibleName = EmbeddedStrings.ReadString(20672);
            playButton5.BackColor = Color.Gainsboro;
            playButton5.FlatStyle = FlatStyle.Popup;
            playButton5.Location = new Point(437, 141);
            playButton5.Name = EmbeddedStrings.ReadString(20697);
            playButton5.Size = new Size(45, 23);
            playButton5.TabIndex = 14;
            playButton5.Text = EmbeddedStrings.ReadString(20578);
            playButton5.UseVisualStyleBackColor = false;
            playButton5.Click += PlayButton5_Click;
            // 
            // playButton1
            // 
            playButton1.AccessibleName = EmbeddedStrings.ReadString(20712);
            playButton1.BackColor = Color.Gainsboro;
            playButton1.FlatStyle = FlatStyle.Popup;
            playButton1.Location = new Point(437, 25);
            playButton1.Name = EmbeddedStrings.ReadString(20737);
            playButton1.Size = new Size(45, 23);
            playButton1.TabIndex = 10;
            playButton1.Text = EmbeddedStrings.ReadString(20366);
            playButton1.UseVisualStyleBackColor = false;
            playButton1.Click += PlayButton1_Click;
            // 
            // playButton4
            // 
            playButton4.AccessibleName = EmbeddedStrings.ReadString(20752);
            playButton4.BackColor = Color.Gainsboro;
            playButton4.FlatStyle = FlatStyle.Popup;
            playButton4.Location = new Point(437, 112);
            playButton4.Name = EmbeddedStrings.ReadString(20777);
            playButton4.Size = new Size(45, 23);
            playButton4.TabIndex = 13;
            playButton4.Text = EmbeddedStrings.ReadString(20525);
            playButton4.UseVisualStyleBackColor = false;
            playButton4.Click += PlayButton4_Click;
            // 
            // playButton2
            // 
            playButton2.AccessibleName = EmbeddedStrings.ReadString(20792);
            playButton2.BackColor = Color.Gainsboro;
            playButton2.FlatStyle = FlatStyle.Popup;
            playButton2.Location = new Point(437, 54);
            playButton2.Name = EmbeddedStrings.ReadString(20817);
            playButton2.Size = new Size(45, 23);
            playButton2.TabIndex = 11;
            playButton2.Text = EmbeddedStrings.ReadString(20419);
            playButton2.UseVisualStyleBackColor = false;
            playButton2.Click += PlayButton2_Click;
            // 
            // playButton3
            // 
            playButton3.AccessibleName = EmbeddedStrings.ReadString(20832);
            playButton3.BackColor = Color.Gainsboro;
            playButton3.FlatStyle = FlatStyle.Popup;
            playButton3.Location = new Point(437, 83);
            playButton3.Name = EmbeddedStrings.ReadString(20857);
            playButton3.Size = new Size(45, 23);
            playButton3.TabIndex = 12;
            playButton3.Text = EmbeddedStrings.ReadString(20472);
            playButton3.UseVisualStyleBackColor = false;
            playButton3.Click += PlayButton3_Click;
            // 
            // messageTextBox5
            // 
            messageTextBox5.BackColor = Color.Black;
            messageTextBox5.ForeColor = Color.Gold;
            messageTextBox5.Location = new Point(76, 143);
            messageTextBox5.Name = EmbeddedStrings.ReadString(20872);
            messageTextBox5.Size = new Size(315, 20);
            messageTextBox5.TabIndex = 9;
            // 
            // messageTextBox4
            // 
            messageTextBox4.BackColor = Color.Black;
            messageTextBox4.ForeColor = Color.Gold;
            messageTextBox4.Location = new Point(76, 114);
            messageTextBox4.Name = EmbeddedStrings.ReadString(20885);
            messageTextBox4.Size = new Size(315, 20);
            messageTextBox4.TabIndex = 7;
            // 
            // messageTextBox3
            // 
            messageTextBox3.BackColor = Color.Black;
            messageTextBox3.ForeColor = Color.Gold;
            messageTextBox3.Location = new Point(76, 85);
            messageTextBox3.Name = EmbeddedStrings.ReadString(20898);
            messageTextBox3.Size = new Size(315, 20);
            messageTextBox3.TabIndex = 5;
            // 
            // messageTextBox2
            // 
            messageTextBox2.BackColor = Color.Black;
            messageTextBox2.ForeColor = Color.Gold;
            messageTextBox2.Location = new Point(76, 56);
            messageTextBox2.Name = EmbeddedStrings.ReadString(20911);
            messageTextBox2.Size = new Size(315, 20);
            messageTextBox2.TabIndex = 3;
            // 
            // messageTextBox1
            // 
            messageTextBox1.BackColor = Color.Black;
            messageTextBox1.ForeColor = Color.Gold;
            messageTextBox1.Location = new Point(76, 27);
            messageTextBox1.MaxLength = 50;
            messageTextBox1.Name = EmbeddedStrings.ReadString(20924);
            messageTextBox1.Size = new Size(315, 20);
            messageTextBox1.TabIndex = 1;
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(new ToolStripItem[]
            {
                contextMenuItem
            });
            contextMenu.Name = EmbeddedStrings.ReadString(20937);
            contextMenu.Size = new Size(156, 26);
            // 
            // contextMenuItem
            // 
            contextMenuItem.Name = EmbeddedStrings.ReadString(20972);
            contextMenuItem.Size = new Size(155, 22);
            contextMenuItem.Text = EmbeddedStrings.ReadString(20993);
            // 
            // skinPanel
            // 
            skinPanel.Controls.Add(mainPanel);
            skinPanel.Dock = DockStyle.Fill;
            skinPanel.Location = new Point(0, 0);
            skinPanel.Name = EmbeddedStrings.ReadString(3071);
            skinPanel.Size = new Size(518, 218);
            skinPanel.TabIndex = 0;
            // 
            // CwMemoryForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new Size(518, 218);
            Controls.Add(skinPanel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            Name = EmbeddedStrings.ReadString(21018);
            Text = EmbeddedStrings.ReadString(20622);
            FormClosed += CwMemoryForm_FormClosed;
            Load += CwMemoryForm_Load;
            Shown += CwMemoryForm_Shown;
            KeyDown += CwMemoryForm_KeyDown;
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            contextMenu.ResumeLayout(false);
            skinPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

/*
 * Edits the account, DX cluster, spot-colour and spot-age settings of the owning MainForm2 and
 * saves them to Settings.Default. The constructor copies the current values from the owner and
 * from Settings.Default into the controls. The colour buttons send each chosen colour straight to
 * a label here and to a matching check box on the owner. When the form closes, the handler checks
 * the input and may cancel the close; otherwise it writes everything back and ends with
 * Settings.Default.Save. When the form is shown, it reads the skin colours and tries to replace
 * the data date with a file's last-write time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public class SettingsForm : Form
    {
        /// <summary>
        /// The owner form. The constructor reads from it, the colour handlers and FormClosing write
        /// to it, and nothing here ever replaces it.
        /// </summary>
        private MainForm2 mainForm;
        /// <summary>
        /// Set in Shown from the first entry of the skin palette.
        /// </summary>
        private Color selectedColor;
        private Color secondaryColor;
        private ColorDialog colorDialog;
        private Panel clusterPanel;
        private Label firstRunLabel;
        private Label clusterNodeLabel;
        private ComboBox clusterNodeComboBox;
        private TextBox callsignTextBox;
        private Label callsignLabel;
        private Label clusterTitleLabel;
        private Label userIdLabel;
        private Button okButton;
        private Button confirmedColorButton;
        private Button workedColorButton;
        private Button verifiedColorButton;
        private Panel colorsPanel;
        private Button newColorButton;
        private Label verifiedColorLabel;
        private Label confirmedColorLabel;
        private Label workedColorLabel;
        private Label newColorLabel;
        private Label colorsTitleLabel;
        private Label accountTitleLabel;
        private Panel configurationPanel;
        private TextBox emailTextBox;
        private Panel accountPanel;
        private TextBox passwordTextBox;
        private TextBox userIdTextBox;
        private Label emailLabel;
        private Label passwordLabel;
        private Label customPortLabel;
        private Label customAddressLabel;
        private TextBox customPortTextBox;
        private TextBox customAddressTextBox;
        private CheckBox useCustomClusterCheckBox;
        private Button configureButton;
        private Label configurationTitleLabel;
        private Panel dataPanel;
        private Button updateDataButton;
        /// <summary>
        /// The constructor fills this from the owner's LastUpdated, and Shown may overwrite it with
        /// a file date.
        /// </summary>
        public TextBox dataDateBox;
        private Label dataDateLabel;
        private Label dataTitleLabel;
        private Panel spotAgePanel;
        private NumericUpDown spotAgeUpDown;
        private Label spotAgeLabel;
        private Label spotsTitleLabel;
        private Panel buttonPanel;
        private Panel mainPanel;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because every control field is null until it creates
        /// them.
        /// </summary>
        public SettingsForm(MainForm2 owner)
        {
            InitializeComponent();
            mainForm = owner;
            userIdTextBox.Text = mainForm.ClientName;
            passwordTextBox.Text = mainForm.Password;
            emailTextBox.Text = mainForm.DeviceId;
            dataDateBox.Text = Convert.ToString(mainForm.LastUpdated);
            newColorLabel.ForeColor = mainForm.EnableAlertsCheckBox.ForeColor;
            workedColorLabel.ForeColor = mainForm.ShowLogCheckBox.ForeColor;
            confirmedColorLabel.ForeColor = mainForm.ConfirmedCheckBox.ForeColor;
            verifiedColorLabel.ForeColor = mainForm.AutoConnectCheckBox.ForeColor;
            callsignTextBox.Text = mainForm.Callsign;
            clusterNodeComboBox.SelectedItem = mainForm.ClusterHost;
            customAddressTextBox.Text = Settings.Default.clCustomClusterAddress;
            customPortTextBox.Text = Settings.Default.clCustumClusterPort;
            // The NumericUpDown range is 10 to 1440, so a stored SpotAge outside that range makes
            // this assignment throw ArgumentOutOfRangeException.
            spotAgeUpDown.Value = Settings.Default.SpotAge;

            // The combo box state set here is replaced just below by the custom-cluster flag, so
            // only callsignTextBox keeps this value.
            bool useCluster = Settings.Default.clUseDXCluster;
            clusterNodeComboBox.Enabled = useCluster;
            callsignTextBox.Enabled = useCluster;

            bool useCustom = Settings.Default.clUseCustomCluster;
            useCustomClusterCheckBox.Checked = useCustom;
            clusterNodeComboBox.Enabled = !useCustom;
            customAddressTextBox.Enabled = useCustom;
            customPortTextBox.Enabled = useCustom;

            // The label shows only while the owner's AutoReconnect is false, and an incomplete
            // close sets that flag to true.
            firstRunLabel.Visible = !mainForm.AutoReconnect;
        }

        /// <summary>
        /// Turns the 32-bit ARGB value into a string with a format read from EmbeddedStrings, then
        /// keeps six characters starting at index 2. If the format gives an eight-digit hex number,
        /// such as FF1E90FF, this drops the alpha pair and leaves 1E90FF. A result shorter than
        /// eight characters makes Substring throw. A prefix from EmbeddedStrings is then added at
        /// the front.
        /// </summary>
        private static string ToColorSetting(Color color)
        {
            string hex = color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
            hex = hex.Substring(2, 6);
            return EmbeddedStrings.ReadString(12178) + hex;
        }

        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool incomplete;
            // The account counts as complete only when all four boxes are non-empty and the user
            // id does not contain a marker string from EmbeddedStrings.
            if (!string.IsNullOrEmpty(userIdTextBox.Text) && !string.IsNullOrEmpty(passwordTextBox.Text) && !string.IsNullOrEmpty(emailTextBox.Text) && !string.IsNullOrEmpty(callsignTextBox.Text))
            {
                incomplete = userIdTextBox.Text.Contains(EmbeddedStrings.ReadString(11445));
            }
            else
            {
                incomplete = true;
            }

            if (incomplete)
            {
                // Choosing No sets e.Cancel, so the dialog stays open with its edits. Choosing Yes
                // sets both owner flags, saves at once, and then still goes on to write the fields
                // below.
                DialogResult answer = MessageBox.Show(EmbeddedStrings.ReadString(11448), EmbeddedStrings.ReadString(12160), MessageBoxButtons.YesNo);
                if (answer == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                mainForm.CloseWhenDone = true;
                mainForm.AutoReconnect = true;
                Settings.Default.clFirstRun = mainForm.AutoReconnect;
                Settings.Default.Save();
            }
            else
            {
                // Only a complete account clears the flags and copies the credentials to the
                // owner.
                mainForm.CloseWhenDone = false;
                mainForm.AutoReconnect = false;
                mainForm.ClientName = userIdTextBox.Text;
                mainForm.Password = passwordTextBox.Text;
                mainForm.DeviceId = emailTextBox.Text;
            }

            // These writes run on both paths, so a partial entry accepted with Yes is still
            // stored.
            Settings.Default.clUserid = userIdTextBox.Text;
            mainForm.Password = passwordTextBox.Text;
            Settings.Default.clPassword = passwordTextBox.Text;
            Settings.Default.clEmail = emailTextBox.Text;
            Settings.Default.clFirstRun = mainForm.AutoReconnect;
            Settings.Default.clNewSpotColor = ToColorSetting(newColorLabel.ForeColor);
            Settings.Default.clWorkedSpotColor = ToColorSetting(workedColorLabel.ForeColor);
            Settings.Default.clConfirmedSpotColor = ToColorSetting(confirmedColorLabel.ForeColor);
            Settings.Default.clVerifiedSpotColor = ToColorSetting(verifiedColorLabel.ForeColor);
            // The cluster flags reset to defaults here, and custom mode is switched back on below
            // only when both the address and the port are filled.
            Settings.Default.clUseDXCluster = true;
            Settings.Default.clUseCustomCluster = false;
            Settings.Default.clClusterNode = clusterNodeComboBox.Text;
            mainForm.ClusterHost = clusterNodeComboBox.Text;
            Settings.Default.clClusterCallSign = callsignTextBox.Text;
            mainForm.Callsign = callsignTextBox.Text;

            if (useCustomClusterCheckBox.Checked)
            {
                if (string.IsNullOrEmpty(customAddressTextBox.Text) || string.IsNullOrEmpty(customPortTextBox.Text))
                {
                    // A custom cluster missing its address or port gets the same Yes/No choice.
                    // Yes leaves clUseCustomCluster false.
                    DialogResult answer = MessageBox.Show(EmbeddedStrings.ReadString(12181), EmbeddedStrings.ReadString(12160), MessageBoxButtons.YesNo);
                    if (answer == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    mainForm.CloseWhenDone = true;
                    mainForm.AutoReconnect = true;
                    Settings.Default.clFirstRun = mainForm.AutoReconnect;
                    Settings.Default.Save();
                }
                else
                {
                    Settings.Default.clUseCustomCluster = true;
                    Settings.Default.clCustomClusterAddress = customAddressTextBox.Text;
                    mainForm.Comment = customAddressTextBox.Text;
                    Settings.Default.clCustumClusterPort = customPortTextBox.Text;
                    mainForm.CustomClusterPort = customPortTextBox.Text;
                }
            }

            // The value is already within 10 to 1440 because of the control's limits. This final
            // Save runs only when the close was not cancelled.
            Settings.Default.SpotAge = spotAgeUpDown.Value;
            Settings.Default.Save();
        }

        /// <summary>
        /// Cancelling the colour dialog changes nothing. OK recolours the label, which FormClosing
        /// later saves, and the owner's check box right away.
        /// </summary>
        private void newColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                newColorLabel.ForeColor = colorDialog.Color;
                mainForm.EnableAlertsCheckBox.ForeColor = colorDialog.Color;
                mainForm.EnableAlertsCheckBox.ForeColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Same pattern as the new-spot colour, mirrored to the owner's ShowLogCheckBox.
        /// </summary>
        private void workedColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                workedColorLabel.ForeColor = colorDialog.Color;
                mainForm.ShowLogCheckBox.ForeColor = colorDialog.Color;
                mainForm.ShowLogCheckBox.ForeColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Mirrors the chosen colour to the owner's ConfirmedCheckBox.
        /// </summary>
        private void confirmedColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                confirmedColorLabel.ForeColor = colorDialog.Color;
                mainForm.ConfirmedCheckBox.ForeColor = colorDialog.Color;
                mainForm.ConfirmedCheckBox.ForeColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Mirrors the chosen colour to the owner's AutoConnectCheckBox.
        /// </summary>
        private void verifiedColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                verifiedColorLabel.ForeColor = colorDialog.Color;
                mainForm.AutoConnectCheckBox.ForeColor = colorDialog.Color;
                mainForm.AutoConnectCheckBox.ForeColor = colorDialog.Color;
            }
        }

        private void updateDataButton_Click(object sender, EventArgs e)
        {
        }

        private void useCustomClusterCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Checked already holds the new state here, because the check box toggles itself
            // during click handling before MouseClick is raised.
            bool useCustom = useCustomClusterCheckBox.Checked;
            clusterNodeComboBox.Enabled = !useCustom;
            customAddressTextBox.Enabled = useCustom;
            customPortTextBox.Enabled = useCustom;
        }

        private void configureButton_Click(object sender, EventArgs e)
        {
            // Opens modally, centred on this form, and blocks until it is closed.
            Form configurationForm = new ConfigurationForm();
            configurationForm.StartPosition = FormStartPosition.CenterParent;
            configurationForm.ShowDialog();
        }

        /// <summary>
        /// Closing comes from the button's DialogResult, set in InitializeComponent, which ends a
        /// modal ShowDialog and raises FormClosing.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
        }

        private void SettingsForm_Shown(object sender, EventArgs e)
        {
            // Requires the returned array to hold at least two colours.
            Color[] colors = SkinPalette.GetSkinColors(mainPanel);
            selectedColor = colors[0];
            secondaryColor = colors[1];
            // Any failure is swallowed, and the box keeps the text the constructor set.
            try
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // Plain string concatenation, so the pieces read from EmbeddedStrings must contain
                // their own path separators.
                folder += EmbeddedStrings.ReadString(12489);
                // A missing file does not throw; GetLastWriteTime returns a fixed early
                // placeholder time, and that placeholder is shown.
                DateTime lastWrite = File.GetLastWriteTime(folder + EmbeddedStrings.ReadString(12520));
                dataDateBox.Text = lastWrite.ToShortDateString();
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control, takes all control names and captions from
        /// EmbeddedStrings, limits spot age to 10–1440 with a default of 30, keeps updateDataButton
        /// disabled and hidden, and wires the FormClosing and Shown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog = new ColorDialog();
            this.clusterPanel = new Panel();
            this.customPortLabel = new Label();
            this.customAddressLabel = new Label();
            this.customPortTextBox = new TextBox();
            this.customAddressTextBox = new TextBox();
            this.useCustomClusterCheckBox = new CheckBox();
            this.firstRunLabel = new Label();
            this.clusterNodeLabel = new Label();
            this.clusterNodeComboBox = new ComboBox();
            this.callsignTextBox = new TextBox();
            this.callsignLabel = new Label();
            this.clusterTitleLabel = new Label();
            this.userIdLabel = new Label();
            this.okButton = new Button();
            this.confirmedColorButton = new Button();
            this.workedColorButton = new Button();
            this.verifiedColorButton = new Button();
            this.colorsPanel = new Panel();
            this.newColorButton = new Button();
            this.verifiedColorLabel = new Label();
            this.confirmedColorLabel = new Label();
            this.workedColorLabel = new Label();
            this.newColorLabel = new Label();
            this.colorsTitleLabel = new Label();
            this.accountTitleLabel = new Label();
            this.configurationPanel = new Panel();
            this.configureButton = new Button();
            this.configurationTitleLabel = new Label();
            this.emailTextBox = new TextBox();
            this.accountPanel = new Panel();
            this.passwordTextBox = new TextBox();
            this.userIdTextBox = new TextBox();
            this.emailLabel = new Label();
            this.passwordLabel = new Label();
            this.dataPanel = new Panel();
            this.updateDataButton = new Button();
            this.dataDateBox = new TextBox();
            this.dataDateLabel = new Label();
            this.dataTitleLabel = new Label();
            this.spotAgePanel = new Panel();
            this.spotAgeUpDown = new NumericUpDown();
            this.spotAgeLabel = new Label();
            this.spotsTitleLabel = new Label();
            this.buttonPanel = new Panel();
            this.mainPanel = new Panel();
            this.clusterPanel.SuspendLayout();
            this.colorsPanel.SuspendLayout();
            this.configurationPanel.SuspendLayout();
            this.accountPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.spotAgePanel.SuspendLayout();
            ((ISupportInitialize)this.spotAgeUpDown).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // clusterPanel
            // 
            this.clusterPanel.BorderStyle = BorderStyle.FixedSingle;
            this.clusterPanel.Controls.Add(this.customPortLabel);
            this.clusterPanel.Controls.Add(this.customAddressLabel);
            this.clusterPanel.Controls.Add(this.customPortTextBox);
            this.clusterPanel.Controls.Add(this.customAddressTextBox);
            this.clusterPanel.Controls.Add(this.useCustomClusterCheckBox);
            this.clusterPanel.Controls.Add(this.firstRunLabel);
            this.clusterPanel.Controls.Add(this.clusterNodeLabel);
            this.clusterPanel.Controls.Add(this.clusterNodeComboBox);
            this.clusterPanel.Controls.Add(this.callsignTextBox);
            this.clusterPanel.Controls.Add(this.callsignLabel);
            this.clusterPanel.Controls.Add(this.clusterTitleLabel);
            this.clusterPanel.Location = new Point(291, 11);
            this.clusterPanel.Name = EmbeddedStrings.ReadString(2260);
            this.clusterPanel.Size = new Size(293, 222);
            this.clusterPanel.TabIndex = 19;
            // 
            // customPortLabel
            // 
            this.customPortLabel.AutoSize = true;
            this.customPortLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.customPortLabel.ForeColor = SystemColors.Control;
            this.customPortLabel.Location = new Point(71, 160);
            this.customPortLabel.Name = EmbeddedStrings.ReadString(9141);
            this.customPortLabel.Size = new Size(26, 13);
            this.customPortLabel.TabIndex = 24;
            this.customPortLabel.Text = EmbeddedStrings.ReadString(12537);
            // 
            // customAddressLabel
            // 
            this.customAddressLabel.AutoSize = true;
            this.customAddressLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.customAddressLabel.ForeColor = SystemColors.Control;
            this.customAddressLabel.Location = new Point(52, 134);
            this.customAddressLabel.Name = EmbeddedStrings.ReadString(9415);
            this.customAddressLabel.Size = new Size(45, 13);
            this.customAddressLabel.TabIndex = 23;
            this.customAddressLabel.Text = EmbeddedStrings.ReadString(12546);
            // 
            // customPortTextBox
            // 
            this.customPortTextBox.BackColor = Color.Black;
            this.customPortTextBox.ForeColor = SystemColors.Control;
            this.customPortTextBox.Location = new Point(103, 157);
            this.customPortTextBox.Name = EmbeddedStrings.ReadString(12561);
            this.customPortTextBox.Size = new Size(88, 20);
            this.customPortTextBox.TabIndex = 22;
            // 
            // customAddressTextBox
            // 
            this.customAddressTextBox.BackColor = Color.Black;
            this.customAddressTextBox.ForeColor = SystemColors.Control;
            this.customAddressTextBox.Location = new Point(103, 131);
            this.customAddressTextBox.Name = EmbeddedStrings.ReadString(12600);
            this.customAddressTextBox.Size = new Size(152, 20);
            this.customAddressTextBox.TabIndex = 21;
            // 
            // useCustomClusterCheckBox
            // 
            this.useCustomClusterCheckBox.AutoSize = true;
            this.useCustomClusterCheckBox.ForeColor = SystemColors.Control;
            this.useCustomClusterCheckBox.Location = new Point(33, 108);
            this.useCustomClusterCheckBox.Name = EmbeddedStrings.ReadString(12645);
            this.useCustomClusterCheckBox.Size = new Size(122, 17);
            this.useCustomClusterCheckBox.TabIndex = 20;
            this.useCustomClusterCheckBox.Text = EmbeddedStrings.ReadString(12678);
            this.useCustomClusterCheckBox.UseVisualStyleBackColor = true;
            this.useCustomClusterCheckBox.MouseClick += new MouseEventHandler(this.useCustomClusterCheckBox_MouseClick);
            // 
            // firstRunLabel
            // 
            this.firstRunLabel.AutoSize = true;
            this.firstRunLabel.ForeColor = SystemColors.Control;
            this.firstRunLabel.Location = new Point(168, 193);
            this.firstRunLabel.Name = EmbeddedStrings.ReadString(12717);
            this.firstRunLabel.Size = new Size(116, 13);
            this.firstRunLabel.TabIndex = 13;
            this.firstRunLabel.Text = EmbeddedStrings.ReadString(12738);
            // 
            // clusterNodeLabel
            // 
            this.clusterNodeLabel.AutoSize = true;
            this.clusterNodeLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.clusterNodeLabel.ForeColor = SystemColors.Control;
            this.clusterNodeLabel.Location = new Point(30, 76);
            this.clusterNodeLabel.Name = EmbeddedStrings.ReadString(8855);
            this.clusterNodeLabel.Size = new Size(67, 13);
            this.clusterNodeLabel.TabIndex = 11;
            this.clusterNodeLabel.Text = EmbeddedStrings.ReadString(12785);
            // 
            // clusterNodeComboBox
            // 
            this.clusterNodeComboBox.BackColor = Color.Black;
            this.clusterNodeComboBox.ForeColor = SystemColors.Control;
            this.clusterNodeComboBox.FormattingEnabled = true;
            this.clusterNodeComboBox.Items.AddRange(new object[]
            {
                EmbeddedStrings.ReadString(12806),
                EmbeddedStrings.ReadString(12839),
                EmbeddedStrings.ReadString(12866),
                EmbeddedStrings.ReadString(12901),
                EmbeddedStrings.ReadString(12924),
                EmbeddedStrings.ReadString(12953),
                EmbeddedStrings.ReadString(13002),
                EmbeddedStrings.ReadString(13041),
                EmbeddedStrings.ReadString(13078),
                EmbeddedStrings.ReadString(13117),
                EmbeddedStrings.ReadString(13148),
                EmbeddedStrings.ReadString(13165),
                EmbeddedStrings.ReadString(13218),
                EmbeddedStrings.ReadString(13259),
                EmbeddedStrings.ReadString(13288)
            });
            this.clusterNodeComboBox.Location = new Point(103, 73);
            this.clusterNodeComboBox.Name = EmbeddedStrings.ReadString(13327);
            this.clusterNodeComboBox.Size = new Size(152, 21);
            this.clusterNodeComboBox.TabIndex = 10;
            this.clusterNodeComboBox.Text = EmbeddedStrings.ReadString(12839);
            // 
            // callsignTextBox
            // 
            this.callsignTextBox.BackColor = Color.Black;
            this.callsignTextBox.ForeColor = SystemColors.Control;
            this.callsignTextBox.Location = new Point(103, 40);
            this.callsignTextBox.Name = EmbeddedStrings.ReadString(13350);
            this.callsignTextBox.Size = new Size(152, 20);
            this.callsignTextBox.TabIndex = 9;
            // 
            // callsignLabel
            // 
            this.callsignLabel.AutoSize = true;
            this.callsignLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.callsignLabel.ForeColor = SystemColors.Control;
            this.callsignLabel.Location = new Point(42, 43);
            this.callsignLabel.Name = EmbeddedStrings.ReadString(4607);
            this.callsignLabel.Size = new Size(57, 13);
            this.callsignLabel.TabIndex = 8;
            this.callsignLabel.Text = EmbeddedStrings.ReadString(13385);
            // 
            // clusterTitleLabel
            // 
            this.clusterTitleLabel.AutoSize = true;
            this.clusterTitleLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.clusterTitleLabel.ForeColor = Color.Gold;
            this.clusterTitleLabel.Location = new Point(17, 13);
            this.clusterTitleLabel.Name = EmbeddedStrings.ReadString(4513);
            this.clusterTitleLabel.Size = new Size(80, 16);
            this.clusterTitleLabel.TabIndex = 7;
            this.clusterTitleLabel.Text = EmbeddedStrings.ReadString(12785);
            // 
            // userIdLabel
            // 
            this.userIdLabel.AutoSize = true;
            this.userIdLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.userIdLabel.ForeColor = SystemColors.Control;
            this.userIdLabel.Location = new Point(42, 43);
            this.userIdLabel.Name = EmbeddedStrings.ReadString(2506);
            this.userIdLabel.Size = new Size(57, 13);
            this.userIdLabel.TabIndex = 0;
            this.userIdLabel.Text = EmbeddedStrings.ReadString(13385);
            // 
            // okButton
            // 
            this.okButton.BackColor = Color.Gainsboro;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.FlatStyle = FlatStyle.Popup;
            this.okButton.Location = new Point(16, 7);
            this.okButton.Name = EmbeddedStrings.ReadString(4908);
            this.okButton.Size = new Size(73, 24);
            this.okButton.TabIndex = 17;
            this.okButton.Text = EmbeddedStrings.ReadString(4919);
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // confirmedColorButton
            // 
            this.confirmedColorButton.BackColor = Color.Gainsboro;
            this.confirmedColorButton.FlatStyle = FlatStyle.Popup;
            this.confirmedColorButton.Location = new Point(224, 42);
            this.confirmedColorButton.Name = EmbeddedStrings.ReadString(13404);
            this.confirmedColorButton.Size = new Size(45, 23);
            this.confirmedColorButton.TabIndex = 14;
            this.confirmedColorButton.Text = EmbeddedStrings.ReadString(13439);
            this.confirmedColorButton.UseVisualStyleBackColor = false;
            this.confirmedColorButton.Click += new EventHandler(this.confirmedColorButton_Click);
            // 
            // workedColorButton
            // 
            this.workedColorButton.BackColor = Color.Gainsboro;
            this.workedColorButton.FlatStyle = FlatStyle.Popup;
            this.workedColorButton.Location = new Point(90, 72);
            this.workedColorButton.Name = EmbeddedStrings.ReadString(13450);
            this.workedColorButton.Size = new Size(45, 23);
            this.workedColorButton.TabIndex = 13;
            this.workedColorButton.Text = EmbeddedStrings.ReadString(13439);
            this.workedColorButton.UseVisualStyleBackColor = false;
            this.workedColorButton.Click += new EventHandler(this.workedColorButton_Click);
            // 
            // verifiedColorButton
            // 
            this.verifiedColorButton.BackColor = Color.Gainsboro;
            this.verifiedColorButton.FlatStyle = FlatStyle.Popup;
            this.verifiedColorButton.Location = new Point(224, 72);
            this.verifiedColorButton.Name = EmbeddedStrings.ReadString(13479);
            this.verifiedColorButton.Size = new Size(45, 23);
            this.verifiedColorButton.TabIndex = 15;
            this.verifiedColorButton.Text = EmbeddedStrings.ReadString(13439);
            this.verifiedColorButton.UseVisualStyleBackColor = false;
            this.verifiedColorButton.Click += new EventHandler(this.verifiedColorButton_Click);
            // 
            // colorsPanel
            // 
            this.colorsPanel.BorderStyle = BorderStyle.FixedSingle;
            this.colorsPanel.Controls.Add(this.verifiedColorButton);
            this.colorsPanel.Controls.Add(this.confirmedColorButton);
            this.colorsPanel.Controls.Add(this.workedColorButton);
            this.colorsPanel.Controls.Add(this.newColorButton);
            this.colorsPanel.Controls.Add(this.verifiedColorLabel);
            this.colorsPanel.Controls.Add(this.confirmedColorLabel);
            this.colorsPanel.Controls.Add(this.workedColorLabel);
            this.colorsPanel.Controls.Add(this.newColorLabel);
            this.colorsPanel.Controls.Add(this.colorsTitleLabel);
            this.colorsPanel.Location = new Point(291, 239);
            this.colorsPanel.Name = EmbeddedStrings.ReadString(4555);
            this.colorsPanel.Size = new Size(293, 123);
            this.colorsPanel.TabIndex = 16;
            // 
            // newColorButton
            // 
            this.newColorButton.BackColor = Color.Gainsboro;
            this.newColorButton.FlatStyle = FlatStyle.Popup;
            this.newColorButton.Location = new Point(90, 42);
            this.newColorButton.Name = EmbeddedStrings.ReadString(13512);
            this.newColorButton.Size = new Size(45, 23);
            this.newColorButton.TabIndex = 12;
            this.newColorButton.Text = EmbeddedStrings.ReadString(13439);
            this.newColorButton.UseVisualStyleBackColor = false;
            this.newColorButton.Click += new EventHandler(this.newColorButton_Click);
            // 
            // verifiedColorLabel
            // 
            this.verifiedColorLabel.AutoSize = true;
            this.verifiedColorLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.verifiedColorLabel.ForeColor = SystemColors.Control;
            this.verifiedColorLabel.Location = new Point(168, 77);
            this.verifiedColorLabel.Name = EmbeddedStrings.ReadString(13535);
            this.verifiedColorLabel.Size = new Size(50, 13);
            this.verifiedColorLabel.TabIndex = 11;
            this.verifiedColorLabel.Text = EmbeddedStrings.ReadString(13568);
            // 
            // confirmedColorLabel
            // 
            this.confirmedColorLabel.AutoSize = true;
            this.confirmedColorLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.confirmedColorLabel.ForeColor = SystemColors.Control;
            this.confirmedColorLabel.Location = new Point(155, 47);
            this.confirmedColorLabel.Name = EmbeddedStrings.ReadString(13585);
            this.confirmedColorLabel.Size = new Size(63, 13);
            this.confirmedColorLabel.TabIndex = 10;
            this.confirmedColorLabel.Text = EmbeddedStrings.ReadString(13620);
            // 
            // workedColorLabel
            // 
            this.workedColorLabel.AutoSize = true;
            this.workedColorLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.workedColorLabel.ForeColor = SystemColors.Control;
            this.workedColorLabel.Location = new Point(33, 77);
            this.workedColorLabel.Name = EmbeddedStrings.ReadString(13639);
            this.workedColorLabel.Size = new Size(51, 13);
            this.workedColorLabel.TabIndex = 9;
            this.workedColorLabel.Text = EmbeddedStrings.ReadString(13668);
            // 
            // newColorLabel
            // 
            this.newColorLabel.AutoSize = true;
            this.newColorLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.newColorLabel.ForeColor = SystemColors.Control;
            this.newColorLabel.Location = new Point(16, 47);
            this.newColorLabel.Name = EmbeddedStrings.ReadString(13681);
            this.newColorLabel.Size = new Size(68, 13);
            this.newColorLabel.TabIndex = 8;
            this.newColorLabel.Text = EmbeddedStrings.ReadString(13704);
            // 
            // colorsTitleLabel
            // 
            this.colorsTitleLabel.AutoSize = true;
            this.colorsTitleLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.colorsTitleLabel.ForeColor = Color.Gold;
            this.colorsTitleLabel.Location = new Point(13, 13);
            this.colorsTitleLabel.Name = EmbeddedStrings.ReadString(8592);
            this.colorsTitleLabel.Size = new Size(178, 16);
            this.colorsTitleLabel.TabIndex = 7;
            this.colorsTitleLabel.Text = EmbeddedStrings.ReadString(13723);
            // 
            // accountTitleLabel
            // 
            this.accountTitleLabel.AutoSize = true;
            this.accountTitleLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.accountTitleLabel.ForeColor = Color.Gold;
            this.accountTitleLabel.Location = new Point(13, 12);
            this.accountTitleLabel.Name = EmbeddedStrings.ReadString(4390);
            this.accountTitleLabel.Size = new Size(128, 16);
            this.accountTitleLabel.TabIndex = 6;
            this.accountTitleLabel.Text = EmbeddedStrings.ReadString(13772);
            // 
            // configurationPanel
            // 
            this.configurationPanel.BorderStyle = BorderStyle.FixedSingle;
            this.configurationPanel.Controls.Add(this.configureButton);
            this.configurationPanel.Controls.Add(this.configurationTitleLabel);
            this.configurationPanel.Location = new Point(6, 239);
            this.configurationPanel.Name = EmbeddedStrings.ReadString(4338);
            this.configurationPanel.Size = new Size(279, 43);
            this.configurationPanel.TabIndex = 15;
            // 
            // configureButton
            // 
            this.configureButton.BackColor = Color.Gainsboro;
            this.configureButton.FlatStyle = FlatStyle.Popup;
            this.configureButton.Location = new Point(197, 9);
            this.configureButton.Name = EmbeddedStrings.ReadString(13805);
            this.configureButton.Size = new Size(63, 24);
            this.configureButton.TabIndex = 11;
            this.configureButton.Text = EmbeddedStrings.ReadString(13834);
            this.configureButton.UseVisualStyleBackColor = false;
            this.configureButton.Click += new EventHandler(this.configureButton_Click);
            // 
            // configurationTitleLabel
            // 
            this.configurationTitleLabel.AutoSize = true;
            this.configurationTitleLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.configurationTitleLabel.ForeColor = Color.Gold;
            this.configurationTitleLabel.Location = new Point(16, 13);
            this.configurationTitleLabel.Name = EmbeddedStrings.ReadString(13843);
            this.configurationTitleLabel.Size = new Size(86, 16);
            this.configurationTitleLabel.TabIndex = 8;
            this.configurationTitleLabel.Text = EmbeddedStrings.ReadString(10997);
            // 
            // emailTextBox
            // 
            this.emailTextBox.BackColor = Color.Black;
            this.emailTextBox.ForeColor = SystemColors.Control;
            this.emailTextBox.Location = new Point(105, 106);
            this.emailTextBox.Name = EmbeddedStrings.ReadString(13858);
            this.emailTextBox.Size = new Size(152, 20);
            this.emailTextBox.TabIndex = 5;
            // 
            // accountPanel
            // 
            this.accountPanel.BorderStyle = BorderStyle.FixedSingle;
            this.accountPanel.Controls.Add(this.accountTitleLabel);
            this.accountPanel.Controls.Add(this.emailTextBox);
            this.accountPanel.Controls.Add(this.passwordTextBox);
            this.accountPanel.Controls.Add(this.userIdTextBox);
            this.accountPanel.Controls.Add(this.emailLabel);
            this.accountPanel.Controls.Add(this.passwordLabel);
            this.accountPanel.Controls.Add(this.userIdLabel);
            this.accountPanel.Location = new Point(6, 11);
            this.accountPanel.Name = EmbeddedStrings.ReadString(873);
            this.accountPanel.Size = new Size(279, 148);
            this.accountPanel.TabIndex = 14;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.BackColor = Color.Black;
            this.passwordTextBox.ForeColor = SystemColors.Control;
            this.passwordTextBox.Location = new Point(105, 73);
            this.passwordTextBox.Name = EmbeddedStrings.ReadString(13873);
            this.passwordTextBox.Size = new Size(152, 20);
            this.passwordTextBox.TabIndex = 4;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // userIdTextBox
            // 
            this.userIdTextBox.BackColor = Color.Black;
            this.userIdTextBox.ForeColor = SystemColors.Control;
            this.userIdTextBox.Location = new Point(105, 40);
            this.userIdTextBox.Name = EmbeddedStrings.ReadString(13894);
            this.userIdTextBox.Size = new Size(152, 20);
            this.userIdTextBox.TabIndex = 3;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.emailLabel.ForeColor = SystemColors.Control;
            this.emailLabel.Location = new Point(13, 109);
            this.emailLabel.Name = EmbeddedStrings.ReadString(4296);
            this.emailLabel.Size = new Size(86, 13);
            this.emailLabel.TabIndex = 2;
            this.emailLabel.Text = EmbeddedStrings.ReadString(13911);
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.passwordLabel.ForeColor = SystemColors.Control;
            this.passwordLabel.Location = new Point(38, 76);
            this.passwordLabel.Name = EmbeddedStrings.ReadString(2397);
            this.passwordLabel.Size = new Size(61, 13);
            this.passwordLabel.TabIndex = 1;
            this.passwordLabel.Text = EmbeddedStrings.ReadString(13938);
            // 
            // dataPanel
            // 
            this.dataPanel.BorderStyle = BorderStyle.FixedSingle;
            this.dataPanel.Controls.Add(this.updateDataButton);
            this.dataPanel.Controls.Add(this.dataDateBox);
            this.dataPanel.Controls.Add(this.dataDateLabel);
            this.dataPanel.Controls.Add(this.dataTitleLabel);
            this.dataPanel.Location = new Point(6, 165);
            this.dataPanel.Name = EmbeddedStrings.ReadString(10756);
            this.dataPanel.Size = new Size(279, 68);
            this.dataPanel.TabIndex = 20;
            // 
            // updateDataButton
            // 
            this.updateDataButton.BackColor = Color.Gainsboro;
            this.updateDataButton.Enabled = false;
            this.updateDataButton.FlatStyle = FlatStyle.Popup;
            this.updateDataButton.Location = new Point(198, 8);
            this.updateDataButton.Name = EmbeddedStrings.ReadString(13955);
            this.updateDataButton.Size = new Size(63, 24);
            this.updateDataButton.TabIndex = 14;
            this.updateDataButton.Text = EmbeddedStrings.ReadString(13984);
            this.updateDataButton.UseVisualStyleBackColor = false;
            this.updateDataButton.Visible = false;
            this.updateDataButton.Click += new EventHandler(this.updateDataButton_Click);
            // 
            // dataDateBox
            // 
            this.dataDateBox.BackColor = Color.Black;
            this.dataDateBox.ForeColor = SystemColors.Control;
            this.dataDateBox.Location = new Point(108, 36);
            this.dataDateBox.Name = EmbeddedStrings.ReadString(13997);
            this.dataDateBox.ReadOnly = true;
            this.dataDateBox.Size = new Size(149, 20);
            this.dataDateBox.TabIndex = 13;
            this.dataDateBox.Text = EmbeddedStrings.ReadString(14014);
            // 
            // dataDateLabel
            // 
            this.dataDateLabel.AutoSize = true;
            this.dataDateLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.dataDateLabel.ForeColor = SystemColors.Control;
            this.dataDateLabel.Location = new Point(26, 39);
            this.dataDateLabel.Name = EmbeddedStrings.ReadString(4730);
            this.dataDateLabel.Size = new Size(76, 13);
            this.dataDateLabel.TabIndex = 12;
            this.dataDateLabel.Text = EmbeddedStrings.ReadString(14031);
            // 
            // dataTitleLabel
            // 
            this.dataTitleLabel.AutoSize = true;
            this.dataTitleLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.dataTitleLabel.ForeColor = Color.Gold;
            this.dataTitleLabel.Location = new Point(16, 14);
            this.dataTitleLabel.Name = EmbeddedStrings.ReadString(4772);
            this.dataTitleLabel.Size = new Size(74, 16);
            this.dataTitleLabel.TabIndex = 11;
            this.dataTitleLabel.Text = EmbeddedStrings.ReadString(14054);
            // 
            // spotAgePanel
            // 
            this.spotAgePanel.BorderStyle = BorderStyle.FixedSingle;
            this.spotAgePanel.Controls.Add(this.spotAgeUpDown);
            this.spotAgePanel.Controls.Add(this.spotAgeLabel);
            this.spotAgePanel.Controls.Add(this.spotsTitleLabel);
            this.spotAgePanel.Location = new Point(6, 289);
            this.spotAgePanel.Name = EmbeddedStrings.ReadString(10682);
            this.spotAgePanel.Size = new Size(279, 73);
            this.spotAgePanel.TabIndex = 21;
            // 
            // spotAgeUpDown
            // 
            this.spotAgeUpDown.BackColor = Color.Black;
            this.spotAgeUpDown.ForeColor = SystemColors.Control;
            this.spotAgeUpDown.Location = new Point(197, 34);
            this.spotAgeUpDown.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.spotAgeUpDown.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.spotAgeUpDown.Name = EmbeddedStrings.ReadString(14077);
            this.spotAgeUpDown.Size = new Size(64, 20);
            this.spotAgeUpDown.TabIndex = 11;
            this.spotAgeUpDown.TextAlign = HorizontalAlignment.Center;
            this.spotAgeUpDown.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // spotAgeLabel
            // 
            this.spotAgeLabel.AutoSize = true;
            this.spotAgeLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.spotAgeLabel.ForeColor = SystemColors.Control;
            this.spotAgeLabel.Location = new Point(26, 36);
            this.spotAgeLabel.Name = EmbeddedStrings.ReadString(14098);
            this.spotAgeLabel.Size = new Size(163, 13);
            this.spotAgeLabel.TabIndex = 10;
            this.spotAgeLabel.Text = EmbeddedStrings.ReadString(14113);
            // 
            // spotsTitleLabel
            // 
            this.spotsTitleLabel.AutoSize = true;
            this.spotsTitleLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.spotsTitleLabel.ForeColor = Color.Gold;
            this.spotsTitleLabel.Location = new Point(16, 8);
            this.spotsTitleLabel.Name = EmbeddedStrings.ReadString(6168);
            this.spotsTitleLabel.Size = new Size(128, 16);
            this.spotsTitleLabel.TabIndex = 9;
            this.spotsTitleLabel.Text = EmbeddedStrings.ReadString(14166);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BorderStyle = BorderStyle.FixedSingle;
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Location = new Point(6, 371);
            this.buttonPanel.Name = EmbeddedStrings.ReadString(10726);
            this.buttonPanel.Size = new Size(578, 40);
            this.buttonPanel.TabIndex = 22;
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.buttonPanel);
            this.mainPanel.Controls.Add(this.accountPanel);
            this.mainPanel.Controls.Add(this.configurationPanel);
            this.mainPanel.Controls.Add(this.colorsPanel);
            this.mainPanel.Controls.Add(this.clusterPanel);
            this.mainPanel.Controls.Add(this.dataPanel);
            this.mainPanel.Controls.Add(this.spotAgePanel);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = EmbeddedStrings.ReadString(3071);
            this.mainPanel.Size = new Size(591, 419);
            this.mainPanel.TabIndex = 23;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(591, 419);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = EmbeddedStrings.ReadString(14199);
            this.Text = EmbeddedStrings.ReadString(11337);
            this.FormClosing += new FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.Shown += new EventHandler(this.SettingsForm_Shown);
            this.clusterPanel.ResumeLayout(false);
            this.clusterPanel.PerformLayout();
            this.colorsPanel.ResumeLayout(false);
            this.colorsPanel.PerformLayout();
            this.configurationPanel.ResumeLayout(false);
            this.configurationPanel.PerformLayout();
            this.accountPanel.ResumeLayout(false);
            this.accountPanel.PerformLayout();
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.spotAgePanel.ResumeLayout(false);
            this.spotAgePanel.PerformLayout();
            ((ISupportInitialize)this.spotAgeUpDown).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

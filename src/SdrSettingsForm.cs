/*
 * Lets the user set a receiver gain, a DC correction alpha and an antenna choice, all kept in
 * Settings.Default. The constructor loads the alpha. The Shown handler picks a gain key and the
 * antenna from settings, and the FormClosing handler writes the gain and alpha back to the same
 * key and saves. The gain key is either one single key or, when K3Scope does not match, one of
 * eleven per-code keys chosen by the owning ConfigurationForm2's GetPaddedCode result. Antenna and
 * device-index changes are saved the moment they are clicked, while gain and alpha wait until the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public class SdrSettingsForm : Form // Sdrplay Settings
    {
        /// <summary>
        /// Owning form: its GetPaddedCode picks the gain key on open and on close, and it receives
        /// the antenna titles and the CloseOnExit reset.
        /// </summary>
        private ConfigurationForm2 configurationForm;

        private TrackBar gainTrackBar;
        private TrackBar displayTrackBar;
        private NumericUpDown gainUpDown;
        private CheckBox displayCheckBox;
        private NumericUpDown displayDecimalUpDown;
        private ComboBox firstComboBox;
        private ComboBox secondComboBox;
        private Button defaultGainButton;
        private Button closeButton;
        private ComboBox thirdComboBox;
        private NumericUpDown displayUpDown;
        private PictureBox backgroundPictureBox;
        private Label gainLabel;
        private TrackBar dcAlphaTrackBar;
        private TextBox dcAlphaTextBox;
        private Label dcAlphaLabel;
        private ToolTip toolTip;
        private RadioButton firstAntennaRadioButton;
        private RadioButton secondAntennaRadioButton;
        private RadioButton thirdAntennaRadioButton;
        private Button clearDeviceIndexButton;

        /// <summary>
        /// Working alpha shared by the slider handler and FormClosing; the 0.999 start value is
        /// replaced by the stored setting in the constructor.
        /// </summary>
        private double dcCorrectionAlpha = 0.999;

        /// <summary>
        /// Holds the tool tip, so Dispose can release it.
        /// </summary>
        private IContainer components = null;

        public SdrSettingsForm(ConfigurationForm2 configurationForm ) // Form for help to do SDRPlay DC Correct Slider
        {
            InitializeComponent();

            this.configurationForm= configurationForm;

            dcCorrectionAlpha = ElmeLix.Properties.Settings.Default.DC_Correction_Alpha;
  
            dcAlphaTextBox.Text = Convert.ToString(dcCorrectionAlpha);
            // The stored alpha must lie within 0.98 to 1.0, because the slider range is 9800 to
            // 10000 and TrackBar throws ArgumentOutOfRangeException outside it. Convert.ToInt32
            // rounds to the nearest integer, so 0.999 becomes 9990, while 0.97 would give 9700 and
            // throw.
            dcAlphaTrackBar.Value = Convert.ToInt32( dcCorrectionAlpha * 10000);

        }


        private void SdrSettingsForm_Shown(object sender, EventArgs e)
        {
            // Each disabled combo box is set to the first item added to it in InitializeComponent,
            // so these keys must stay paired with those items.
            firstComboBox.Text = EmbeddedStrings.ReadString(242594);
            secondComboBox.Text = EmbeddedStrings.ReadString(242609);
            thirdComboBox.Text = EmbeddedStrings.ReadString(242628);

            // set defaults;
            if (ElmeLix.Properties.Settings.Default.K3Scope == EmbeddedStrings.ReadString(51085))
            {
                // The slider holds the negated gain on a -102..0 scale, and the number box holds
                // the plain gain on 0..102. A stored gain of 70 gives slider -70 and box 70, and a
                // stored value outside 0..102 throws here.
                gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SDRPlayGain * -1;
                gainUpDown.Value = ElmeLix.Properties.Settings.Default.SDRPlayGain;
            }
            else
            {
                // The code from the owning form is compared against eleven embedded strings in
                // turn. If none matches, both controls keep the 70 set in InitializeComponent.
                string frequency = configurationForm.GetPaddedCode();

                if (frequency == EmbeddedStrings.ReadString(42339))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain160 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain160;
                }
                else if (frequency == EmbeddedStrings.ReadString(42348))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain80 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain80;
                }
                else if (frequency == EmbeddedStrings.ReadString(42357))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain60 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain60;
                }
                else if (frequency == EmbeddedStrings.ReadString(42366))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain40 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain40;
                }
                else if (frequency == EmbeddedStrings.ReadString(42375))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain30 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain30;
                }
                else if (frequency == EmbeddedStrings.ReadString(42384))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain20 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain20;
                }
                else if (frequency == EmbeddedStrings.ReadString(42393))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain17 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain17;
                }
                else if (frequency == EmbeddedStrings.ReadString(42402))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain15 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain15;
                }
                else if (frequency == EmbeddedStrings.ReadString(42411))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain12 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain12;
                }
                else if (frequency == EmbeddedStrings.ReadString(42420))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain10 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain10;
                }
                else if (frequency == EmbeddedStrings.ReadString(42429))
                {
                    gainTrackBar.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain6 * -1;
                    gainUpDown.Value = ElmeLix.Properties.Settings.Default.SdrPlayGain6;
                }
            }

            // Only the two compared values select the first or second button, and any other stored
            // value checks the third. Setting Checked here does not raise the Click handlers, so
            // opening the form does not rewrite or save the antenna setting.
            if (ElmeLix.Properties.Settings.Default.SDRPlayRSPIIAntenna == EmbeddedStrings.ReadString(54775))
            {
                firstAntennaRadioButton.Checked = true;
                secondAntennaRadioButton.Checked = false;
                thirdAntennaRadioButton.Checked = false;
            }
            else if (ElmeLix.Properties.Settings.Default.SDRPlayRSPIIAntenna == EmbeddedStrings.ReadString(54778))
            {
                firstAntennaRadioButton.Checked = false;
                secondAntennaRadioButton.Checked = true;
                thirdAntennaRadioButton.Checked = false;
            }
            else
            {
                firstAntennaRadioButton.Checked = false;
                secondAntennaRadioButton.Checked = false;
                thirdAntennaRadioButton.Checked = true;
            }

        }

        private void SdrSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared on the owning form every time this form closes, whether by the button or
            // otherwise.
            configurationForm.CloseOnExit = false;
            // The gain is written back to the same key the controls were filled from on open.
            int gain = gainTrackBar.Value * -1;
            // Uses the same K3Scope test and code chain as the Shown handler. If the code matches
            // none of the eleven strings, no gain key is written, but the alpha still is.
            if (ElmeLix.Properties.Settings.Default.K3Scope == EmbeddedStrings.ReadString(51085))
            {
                ElmeLix.Properties.Settings.Default.SDRPlayGain = gain;
            }
            else
            {
                string frequency = configurationForm.GetPaddedCode();

                if (frequency == EmbeddedStrings.ReadString(42339)) ElmeLix.Properties.Settings.Default.SdrPlayGain160 = gain;
                else if (frequency == EmbeddedStrings.ReadString(42348)) ElmeLix.Properties.Settings.Default.SdrPlayGain80 = gain;
                else if (frequency == EmbeddedStrings.ReadString(42357)) ElmeLix.Properties.Settings.Default.SdrPlayGain60 = gain;
                else if (frequency == EmbeddedStrings.ReadString(42366)) ElmeLix.Properties.Settings.Default.SdrPlayGain40 = gain;
                else if (frequency == EmbeddedStrings.ReadString(42375)) ElmeLix.Properties.Settings.Default.SdrPlayGain30 = gain;
                else if (frequency == EmbeddedStrings.ReadString(42384)) ElmeLix.Properties.Settings.Default.SdrPlayGain20 = gain;
                else if (frequency == EmbeddedStrings.ReadString(42393)) ElmeLix.Properties.Settings.Default.SdrPlayGain17 = gain;
                else if (frequency == EmbeddedStrings.ReadString(42402)) ElmeLix.Properties.Settings.Default.SdrPlayGain15 = gain;
                else if (frequency == EmbeddedStrings.ReadString(42411)) ElmeLix.Properties.Settings.Default.SdrPlayGain12 = gain;
                else if (frequency == EmbeddedStrings.ReadString(42420)) ElmeLix.Properties.Settings.Default.SdrPlayGain10 = gain;
                else if (frequency == EmbeddedStrings.ReadString(42429)) ElmeLix.Properties.Settings.Default.SdrPlayGain6 = gain;
            }
            ElmeLix.Properties.Settings.Default.DC_Correction_Alpha = dcCorrectionAlpha;
            // Save persists everything currently set on Settings.Default, not only the two values
            // written here.
            ElmeLix.Properties.Settings.Default.Save();
        }

        private void defaultGainButton_Click(object sender, EventArgs e)
        {
            // Both controls are set, because gainUpDown_ValueChanged does nothing and closing
            // saves the slider value.
            gainUpDown.Value = 70;
            gainTrackBar.Value = -70;
        }

        private void gainTrackBar_Scroll(object sender, EventArgs e)
        {
            // Mirrors the slider into the box with the sign flipped: slider -45 shows 45.
            gainUpDown.Value = gainTrackBar.Value * -1;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gainUpDown_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The text box is only ever written, never read back, so typing in it does not change the
        /// alpha.
        /// </summary>
        private void dcAlphaTrackBar_Scroll(object sender, EventArgs e)
        {
            // Inverse of the constructor scaling: slider 9950 gives alpha 0.995. The new value
            // is kept in this field and the text box and written back to the settings on close.
            dcCorrectionAlpha =  Convert.ToDouble(dcAlphaTrackBar.Value) / 10000;
            dcAlphaTextBox.Text = Convert.ToString(dcCorrectionAlpha);
        }

        // RSPII ANTENNA SWITCHING

        private void firstAntennaRadioButton_Click(object sender, EventArgs e)
        {
            // Each antenna handler updates the owning form's spectrum title and stores the same
            // string, then saves at once instead of waiting for close.
            configurationForm.SetSpectrumTitle(EmbeddedStrings.ReadString(54775));
            ElmeLix.Properties.Settings.Default.SDRPlayRSPIIAntenna = EmbeddedStrings.ReadString(54775);
            ElmeLix.Properties.Settings.Default.Save();
        }

        private void secondAntennaRadioButton_Click(object sender, EventArgs e)
        {
            configurationForm.SetSpectrumTitle(EmbeddedStrings.ReadString(54778));
            ElmeLix.Properties.Settings.Default.SDRPlayRSPIIAntenna = EmbeddedStrings.ReadString(54778);
            ElmeLix.Properties.Settings.Default.Save();
        }

        private void thirdAntennaRadioButton_Click(object sender, EventArgs e)
        {
            // The Shown handler never compares against this string; it checks the third button
            // whenever the stored value matches neither of the other two.
            configurationForm.SetSpectrumTitle(EmbeddedStrings.ReadString(157585));
            ElmeLix.Properties.Settings.Default.SDRPlayRSPIIAntenna = EmbeddedStrings.ReadString(157585);
            ElmeLix.Properties.Settings.Default.Save();
        }

        // SDRPlayDeviceindex CLEAR

        private void clearDeviceIndexButton_Click(object sender, EventArgs e)
        {
            // Writes an empty string and saves immediately; the later save on close does not touch
            // this key.
            ElmeLix.Properties.Settings.Default.SDRPlayDeviceIndex = "";
            ElmeLix.Properties.Settings.Default.Save();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the tool tip is created with components as its container; the controls are
            // released by base.Dispose through the Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their event hooks. The gain slider spans -102..0 and starts at
        /// -70, matching the box's 0..102 range and start of 70. The alpha slider spans 9800..10000
        /// and starts at 9900 until the constructor replaces it. The display controls and combo
        /// boxes start disabled. Layout is suspended while controls are added, and each
        /// BeginInit/EndInit pair lets a control take its range and value together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SdrSettingsForm));
            this.gainTrackBar = new TrackBar();
            this.displayTrackBar = new TrackBar();
            this.gainUpDown = new NumericUpDown();
            this.displayCheckBox = new CheckBox();
            this.displayDecimalUpDown = new NumericUpDown();
            this.firstComboBox = new ComboBox();
            this.secondComboBox = new ComboBox();
            this.defaultGainButton = new Button();
            this.closeButton = new Button();
            this.thirdComboBox = new ComboBox();
            this.displayUpDown = new NumericUpDown();
            this.backgroundPictureBox = new PictureBox();
            this.gainLabel = new Label();
            this.dcAlphaTrackBar = new TrackBar();
            this.dcAlphaTextBox = new TextBox();
            this.dcAlphaLabel = new Label();
            this.toolTip = new ToolTip(this.components);
            this.firstAntennaRadioButton = new RadioButton();
            this.secondAntennaRadioButton = new RadioButton();
            this.thirdAntennaRadioButton = new RadioButton();
            this.clearDeviceIndexButton = new Button();
            ((ISupportInitialize)(this.gainTrackBar)).BeginInit();
            ((ISupportInitialize)(this.displayTrackBar)).BeginInit();
            ((ISupportInitialize)(this.gainUpDown)).BeginInit();
            ((ISupportInitialize)(this.displayDecimalUpDown)).BeginInit();
            ((ISupportInitialize)(this.displayUpDown)).BeginInit();
            ((ISupportInitialize)(this.backgroundPictureBox)).BeginInit();
            ((ISupportInitialize)(this.dcAlphaTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // gainTrackBar
            // 
            this.gainTrackBar.BackColor = SystemColors.Window;
            this.gainTrackBar.Location = new Point(719, 136);
            this.gainTrackBar.Maximum = 0;
            this.gainTrackBar.Minimum = -102;
            this.gainTrackBar.Name = EmbeddedStrings.ReadString(242637);
            this.gainTrackBar.Orientation = Orientation.Vertical;
            this.gainTrackBar.Size = new Size(45, 139);
            this.gainTrackBar.TabIndex = 0;
            this.gainTrackBar.TickFrequency = 10;
            this.gainTrackBar.TickStyle = TickStyle.Both;
            this.gainTrackBar.Value = -70;
            this.gainTrackBar.Scroll += new EventHandler(this.gainTrackBar_Scroll);
            // 
            // displayTrackBar
            // 
            this.displayTrackBar.BackColor = SystemColors.Window;
            this.displayTrackBar.Enabled = false;
            this.displayTrackBar.Location = new Point(106, 169);
            this.displayTrackBar.Name = EmbeddedStrings.ReadString(242664);
            this.displayTrackBar.Orientation = Orientation.Vertical;
            this.displayTrackBar.RightToLeft = RightToLeft.No;
            this.displayTrackBar.Size = new Size(45, 75);
            this.displayTrackBar.TabIndex = 1;
            this.displayTrackBar.TickStyle = TickStyle.TopLeft;
            this.displayTrackBar.Value = 5;
            // 
            // gainUpDown
            // 
            this.gainUpDown.Location = new Point(770, 292);
            this.gainUpDown.Maximum = new decimal(new int[] { 102, 0, 0, 0 });
            this.gainUpDown.Name = EmbeddedStrings.ReadString(242683);
            this.gainUpDown.Size = new Size(41, 20);
            this.gainUpDown.TabIndex = 2;
            this.gainUpDown.TextAlign = HorizontalAlignment.Center;
            this.gainUpDown.Value = new decimal(new int[] { 70, 0, 0, 0 });
            this.gainUpDown.ValueChanged += new EventHandler(this.gainUpDown_ValueChanged);
            // 
            // displayCheckBox
            // 
            this.displayCheckBox.AutoSize = true;
            this.displayCheckBox.Enabled = false;
            this.displayCheckBox.Location = new Point(784, 329);
            this.displayCheckBox.Name = EmbeddedStrings.ReadString(21350);
            this.displayCheckBox.Size = new Size(15, 14);
            this.displayCheckBox.TabIndex = 3;
            this.displayCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayDecimalUpDown
            // 
            this.displayDecimalUpDown.DecimalPlaces = 2;
            this.displayDecimalUpDown.Enabled = false;
            this.displayDecimalUpDown.Location = new Point(208, 161);
            this.displayDecimalUpDown.Name = EmbeddedStrings.ReadString(242716);
            this.displayDecimalUpDown.Size = new Size(47, 20);
            this.displayDecimalUpDown.TabIndex = 4;
            this.displayDecimalUpDown.TextAlign = HorizontalAlignment.Center;
            // 
            // firstComboBox
            // 
            this.firstComboBox.BackColor = SystemColors.Control;
            this.firstComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.firstComboBox.Enabled = false;
            this.firstComboBox.FormattingEnabled = true;
            this.firstComboBox.Items.AddRange(new object[] {
            EmbeddedStrings.ReadString(242594),
            EmbeddedStrings.ReadString(242745)});
            this.firstComboBox.Location = new Point(407, 139);
            this.firstComboBox.Name = EmbeddedStrings.ReadString(242758);
            this.firstComboBox.Size = new Size(79, 21);
            this.firstComboBox.TabIndex = 5;
            // 
            // secondComboBox
            // 
            this.secondComboBox.BackColor = SystemColors.Control;
            this.secondComboBox.DisplayMember = EmbeddedStrings.ReadString(242609);
            this.secondComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondComboBox.Enabled = false;
            this.secondComboBox.FormattingEnabled = true;
            this.secondComboBox.Items.AddRange(new object[] {
            EmbeddedStrings.ReadString(242609),
            EmbeddedStrings.ReadString(242775)});
            this.secondComboBox.Location = new Point(407, 169);
            this.secondComboBox.Name = EmbeddedStrings.ReadString(242792);
            this.secondComboBox.Size = new Size(79, 21);
            this.secondComboBox.TabIndex = 6;
            // 
            // defaultGainButton
            // 
            this.defaultGainButton.Location = new Point(640, 384);
            this.defaultGainButton.Name = EmbeddedStrings.ReadString(242819);
            this.defaultGainButton.Size = new Size(92, 23);
            this.defaultGainButton.TabIndex = 7;
            this.defaultGainButton.Text = EmbeddedStrings.ReadString(242842);
            this.defaultGainButton.UseVisualStyleBackColor = true;
            this.defaultGainButton.Click += new EventHandler(this.defaultGainButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new Point(739, 384);
            this.closeButton.Name = EmbeddedStrings.ReadString(50819);
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = EmbeddedStrings.ReadString(5638);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // thirdComboBox
            // 
            this.thirdComboBox.BackColor = SystemColors.Control;
            this.thirdComboBox.DisplayMember = EmbeddedStrings.ReadString(242628);
            this.thirdComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.thirdComboBox.Enabled = false;
            this.thirdComboBox.FormattingEnabled = true;
            this.thirdComboBox.Items.AddRange(new object[] {
            EmbeddedStrings.ReadString(242628)});
            this.thirdComboBox.Location = new Point(596, 134);
            this.thirdComboBox.Name = EmbeddedStrings.ReadString(242869);
            this.thirdComboBox.Size = new Size(53, 21);
            this.thirdComboBox.TabIndex = 9;
            // 
            // displayUpDown
            // 
            this.displayUpDown.Enabled = false;
            this.displayUpDown.Location = new Point(608, 170);
            this.displayUpDown.Name = EmbeddedStrings.ReadString(242894);
            this.displayUpDown.Size = new Size(41, 20);
            this.displayUpDown.TabIndex = 10;
            this.displayUpDown.TextAlign = HorizontalAlignment.Center;
            this.displayUpDown.Value = new decimal(new int[] { 70, 0, 0, 0 });
            // 
            // backgroundPictureBox
            // 
            this.backgroundPictureBox.BackgroundImage = ((Image)(resources.GetObject(EmbeddedStrings.ReadString(19528))));
            this.backgroundPictureBox.BackgroundImageLayout = ImageLayout.Center;
            this.backgroundPictureBox.Location = new Point(3, 13);
            this.backgroundPictureBox.Name = EmbeddedStrings.ReadString(19583);
            this.backgroundPictureBox.Size = new Size(819, 354);
            this.backgroundPictureBox.TabIndex = 11;
            this.backgroundPictureBox.TabStop = false;
            // 
            // gainLabel
            // 
            this.gainLabel.AutoSize = true;
            this.gainLabel.BackColor = SystemColors.Window;
            this.gainLabel.Location = new Point(665, 294);
            this.gainLabel.Name = EmbeddedStrings.ReadString(2506);
            this.gainLabel.Size = new Size(103, 13);
            this.gainLabel.TabIndex = 12;
            this.gainLabel.Text = EmbeddedStrings.ReadString(242923);
            // 
            // dcAlphaTrackBar
            // 
            this.dcAlphaTrackBar.Location = new Point(95, 379);
            this.dcAlphaTrackBar.Maximum = 10000;
            this.dcAlphaTrackBar.Minimum = 9800;
            this.dcAlphaTrackBar.Name = EmbeddedStrings.ReadString(242962);
            this.dcAlphaTrackBar.Size = new Size(104, 45);
            this.dcAlphaTrackBar.TabIndex = 13;
            this.toolTip.SetToolTip(this.dcAlphaTrackBar, EmbeddedStrings.ReadString(242977));
            this.dcAlphaTrackBar.Value = 9900;
            this.dcAlphaTrackBar.Scroll += new EventHandler(this.dcAlphaTrackBar_Scroll);
            // 
            // dcAlphaTextBox
            // 
            this.dcAlphaTextBox.Location = new Point(206, 386);
            this.dcAlphaTextBox.Name = EmbeddedStrings.ReadString(243177);
            this.dcAlphaTextBox.Size = new Size(59, 20);
            this.dcAlphaTextBox.TabIndex = 14;
            this.toolTip.SetToolTip(this.dcAlphaTextBox, EmbeddedStrings.ReadString(242977));
            // 
            // dcAlphaLabel
            // 
            this.dcAlphaLabel.AutoSize = true;
            this.dcAlphaLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dcAlphaLabel.Location = new Point(9, 389);
            this.dcAlphaLabel.Name = EmbeddedStrings.ReadString(2397);
            this.dcAlphaLabel.Size = new Size(86, 13);
            this.dcAlphaLabel.TabIndex = 15;
            this.dcAlphaLabel.Text = EmbeddedStrings.ReadString(243202);
            this.toolTip.SetToolTip(this.dcAlphaLabel, EmbeddedStrings.ReadString(242977));
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 0;
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            // 
            // firstAntennaRadioButton
            // 
            this.firstAntennaRadioButton.AutoSize = true;
            this.firstAntennaRadioButton.Checked = true;
            this.firstAntennaRadioButton.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.firstAntennaRadioButton.Location = new Point(276, 387);
            this.firstAntennaRadioButton.Name = EmbeddedStrings.ReadString(243229);
            this.firstAntennaRadioButton.Size = new Size(84, 17);
            this.firstAntennaRadioButton.TabIndex = 16;
            this.firstAntennaRadioButton.TabStop = true;
            this.firstAntennaRadioButton.Text = EmbeddedStrings.ReadString(243254);
            this.firstAntennaRadioButton.UseVisualStyleBackColor = true;
            this.firstAntennaRadioButton.Click += new EventHandler(this.firstAntennaRadioButton_Click);
            // 
            // secondAntennaRadioButton
            // 
            this.secondAntennaRadioButton.AutoSize = true;
            this.secondAntennaRadioButton.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.secondAntennaRadioButton.Location = new Point(367, 387);
            this.secondAntennaRadioButton.Name = EmbeddedStrings.ReadString(243273);
            this.secondAntennaRadioButton.Size = new Size(84, 17);
            this.secondAntennaRadioButton.TabIndex = 17;
            this.secondAntennaRadioButton.Text = EmbeddedStrings.ReadString(243298);
            this.secondAntennaRadioButton.UseVisualStyleBackColor = true;
            this.secondAntennaRadioButton.Click += new EventHandler(this.secondAntennaRadioButton_Click);
            // 
            // thirdAntennaRadioButton
            // 
            this.thirdAntennaRadioButton.AutoSize = true;
            this.thirdAntennaRadioButton.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.thirdAntennaRadioButton.Location = new Point(458, 387);
            this.thirdAntennaRadioButton.Name = EmbeddedStrings.ReadString(243317);
            this.thirdAntennaRadioButton.Size = new Size(76, 17);
            this.thirdAntennaRadioButton.TabIndex = 18;
            this.thirdAntennaRadioButton.Text = EmbeddedStrings.ReadString(243342);
            this.thirdAntennaRadioButton.UseVisualStyleBackColor = true;
            this.thirdAntennaRadioButton.Click += new EventHandler(this.thirdAntennaRadioButton_Click);
            // 
            // clearDeviceIndexButton
            // 
            this.clearDeviceIndexButton.Location = new Point(539, 378);
            this.clearDeviceIndexButton.Name = EmbeddedStrings.ReadString(5623);
            this.clearDeviceIndexButton.Size = new Size(96, 40);
            this.clearDeviceIndexButton.TabIndex = 19;
            this.clearDeviceIndexButton.Text = EmbeddedStrings.ReadString(243361);
            this.clearDeviceIndexButton.UseVisualStyleBackColor = true;
            this.clearDeviceIndexButton.Click += new EventHandler(this.clearDeviceIndexButton_Click);
            // 
            // SdrSettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(827, 425);
            this.Controls.Add(this.clearDeviceIndexButton);
            this.Controls.Add(this.thirdAntennaRadioButton);
            this.Controls.Add(this.secondAntennaRadioButton);
            this.Controls.Add(this.firstAntennaRadioButton);
            this.Controls.Add(this.dcAlphaLabel);
            this.Controls.Add(this.dcAlphaTextBox);
            this.Controls.Add(this.dcAlphaTrackBar);
            this.Controls.Add(this.gainLabel);
            this.Controls.Add(this.displayUpDown);
            this.Controls.Add(this.thirdComboBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.defaultGainButton);
            this.Controls.Add(this.secondComboBox);
            this.Controls.Add(this.firstComboBox);
            this.Controls.Add(this.displayDecimalUpDown);
            this.Controls.Add(this.displayCheckBox);
            this.Controls.Add(this.gainUpDown);
            this.Controls.Add(this.displayTrackBar);
            this.Controls.Add(this.gainTrackBar);
            this.Controls.Add(this.backgroundPictureBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = EmbeddedStrings.ReadString(243410);
            this.Text = EmbeddedStrings.ReadString(243410);
            this.FormClosing += new FormClosingEventHandler(this.SdrSettingsForm_FormClosing);
            this.Shown += new EventHandler(this.SdrSettingsForm_Shown);
            ((ISupportInitialize)(this.gainTrackBar)).EndInit();
            ((ISupportInitialize)(this.displayTrackBar)).EndInit();
            ((ISupportInitialize)(this.gainUpDown)).EndInit();
            ((ISupportInitialize)(this.displayDecimalUpDown)).EndInit();
            ((ISupportInitialize)(this.displayUpDown)).EndInit();
            ((ISupportInitialize)(this.backgroundPictureBox)).EndInit();
            ((ISupportInitialize)(this.dcAlphaTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}

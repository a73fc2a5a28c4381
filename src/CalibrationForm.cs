/*
 * Runs a four-page calibration dialog that keeps one gain and one phase value for each band in the
 * application settings and sends live values to the parent configuration form. The pages are
 * overlapping panels. button2 and btBack move the page counter v forward and back and bring the
 * matching panel to the front. On entering the last page, the band code is read from the parent.
 * That band's stored pair, or the general pair while the band still holds -1, is loaded into two
 * trackbars, and each scroll pushes the new value to the parent at once. Pressing button2 on the
 * last page saves the pair under the band and as the general pair; button3 instead hands the
 * parent the values held when the form was built.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public class CalibrationForm : Form
    {
        /// <summary>
        /// Gain and phase as read from settings in the constructor; button3 sends these back to the
        /// parent so any live slider changes are undone.
        /// </summary>
        double vGain, vPhase;

        /// <summary>
        /// Band code from parent.GetPaddedCode(), set on entering page 3 and matched again on save.
        /// A code matching none of the eleven compared strings loads nothing per band and saves
        /// only the general pair.
        /// </summary>
        string band;

        ConfigurationForm2 parent;

        /// <summary>
        /// Current page: 0 shows pnBands, 1 pnSetGain, 2 pnSetPhase, 3 pnFilters with the sliders.
        /// button2 raises it and btBack lowers it, one step per click.
        /// </summary>
        int v = 0;
        /// <summary>
        /// Working values moved by the sliders. Phase is in radians, since it is shown after
        /// multiplying by 180/π. Both defaults are replaced in the constructor.
        /// </summary>
        double Gain = 1d;
        double Phase = 0d;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All four page panels share location 12,12 and size 606x406, so BringToFront on pnBands
        /// makes it the visible first page. Back is hidden because page 0 has nothing before it.
        /// </summary>
        public CalibrationForm(ConfigurationForm2 refParent)
        {
            InitializeComponent();
            this.parent = refParent;
            pnBands.BringToFront();
            btBack.Visible = false;
            this.Gain = ElmeLix.Properties.Settings.Default.Gain;
            this.Phase = ElmeLix.Properties.Settings.Default.Phase;
            this.vGain = Gain;
            this.vPhase = Phase;
        }

        /// <summary>
        /// Marks each band whose stored gain is not the -1 sentinel by writing one fixed embedded
        /// string into its read-only box. Boxes for bands still at -1 keep the text set in
        /// InitializeComponent. Only the gain setting is tested, not the phase.
        /// </summary>
        private void FilterSelectFormATTGainPhase_Shown(object sender, EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.Gain160 != -1)
            {
                txt_Gain160.Text = EmbeddedStrings.ReadString(42332);
            }
            if (ElmeLix.Properties.Settings.Default.Gain80 != -1)
            {
                txt_Gain80.Text = EmbeddedStrings.ReadString(42332);
            }
            if (ElmeLix.Properties.Settings.Default.Gain60 != -1)
            {
                txt_Gain60.Text = EmbeddedStrings.ReadString(42332);
            }
            if (ElmeLix.Properties.Settings.Default.Gain40 != -1)
            {
                txt_Gain40.Text = EmbeddedStrings.ReadString(42332);
            }
            if (ElmeLix.Properties.Settings.Default.Gain30 != -1)
            {
                txt_Gain30.Text = EmbeddedStrings.ReadString(42332);
            }
            if (ElmeLix.Properties.Settings.Default.Gain20 != -1)
            {
                txt_Gain20.Text = EmbeddedStrings.ReadString(42332);
            }
            if (ElmeLix.Properties.Settings.Default.Gain17 != -1)
            {
                txt_Gain17.Text = EmbeddedStrings.ReadString(42332);
            }
            if (ElmeLix.Properties.Settings.Default.Gain15 != -1)
            {
                txt_Gain15.Text = EmbeddedStrings.ReadString(42332);
            }
            if (ElmeLix.Properties.Settings.Default.Gain12 != -1)
            {
                txt_Gain12.Text = EmbeddedStrings.ReadString(42332);
            }
            if (ElmeLix.Properties.Settings.Default.Gain10 != -1)
            {
                txt_Gain10.Text = EmbeddedStrings.ReadString(42332);
            }
            if (ElmeLix.Properties.Settings.Default.Gain6 != -1)
            {
                txt_Gain6.Text = EmbeddedStrings.ReadString(42332);
            }
        }

        /// <summary>
        /// The button's own text doubles as its mode. Until it reads the string set on entering
        /// page 3, clicks advance v. Once it does, the click saves and closes. With v at 3 the text
        /// is always the finishing one, so the switch needs no case 3.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            if (button2.Text != EmbeddedStrings.ReadString(11184))
            {
                switch (v)
                {
                    case 0:
                        pnSetGain.BringToFront();
                        v = 1;
                        btBack.Visible = true;
                        break;
                    case 1:
                        pnSetPhase.BringToFront();
                        v = 2;
                        btBack.Visible = true;
                        break;
                    case 2:
                        pnFilters.BringToFront();
                        v = 3;
                        btBack.Visible = true;
                        button2.Text = EmbeddedStrings.ReadString(11184);
                        // Reading the band here rather than in the constructor picks up whatever
                        // band the parent reports at the moment the slider page opens.
                        band = parent.GetPaddedCode();

                        // The first matching string wins. A stored gain of -1 means the band has
                        // no calibration yet, so the general pair is used instead. If no string
                        // matches, Gain and Phase keep what they already held, such as the
                        // constructor's values or earlier slider moves.
                        if (band == EmbeddedStrings.ReadString(42339))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain160 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain160;
                                Phase = ElmeLix.Properties.Settings.Default.Phase160;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        else if (band == EmbeddedStrings.ReadString(42348))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain80 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain80;
                                Phase = ElmeLix.Properties.Settings.Default.Phase80;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        else if (band == EmbeddedStrings.ReadString(42357))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain60 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain60;
                                Phase = ElmeLix.Properties.Settings.Default.Phase60;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        else if (band == EmbeddedStrings.ReadString(42366))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain40 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain40;
                                Phase = ElmeLix.Properties.Settings.Default.Phase40;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        else if (band == EmbeddedStrings.ReadString(42375))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain30 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain30;
                                Phase = ElmeLix.Properties.Settings.Default.Phase30;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        else if (band == EmbeddedStrings.ReadString(42384))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain20 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain20;
                                Phase = ElmeLix.Properties.Settings.Default.Phase20;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        else if (band == EmbeddedStrings.ReadString(42393))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain17 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain17;
                                Phase = ElmeLix.Properties.Settings.Default.Phase17;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        else if (band == EmbeddedStrings.ReadString(42402))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain15 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain15;
                                Phase = ElmeLix.Properties.Settings.Default.Phase15;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        else if (band == EmbeddedStrings.ReadString(42411))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain12 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain12;
                                Phase = ElmeLix.Properties.Settings.Default.Phase12;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        else if (band == EmbeddedStrings.ReadString(42420))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain10 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain10;
                                Phase = ElmeLix.Properties.Settings.Default.Phase10;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        else if (band == EmbeddedStrings.ReadString(42429))
                        {
                            if (ElmeLix.Properties.Settings.Default.Gain6 != -1)
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain6;
                                Phase = ElmeLix.Properties.Settings.Default.Phase6;
                            }
                            else
                            {
                                Gain = ElmeLix.Properties.Settings.Default.Gain;
                                Phase = ElmeLix.Properties.Settings.Default.Phase;
                            }
                        }
                        // Trackbars hold integers, so values are scaled by 10000: Gain 1.2345
                        // gives 12345 and Phase 0.1 gives 1000, and Convert.ToInt32 rounds ties to
                        // even. Gain must lie in 0..2 and Phase in -0.3..0.3 to fit the trackbar
                        // ranges, or setting Value throws ArgumentOutOfRangeException.
                        hsb_Gain.Value = Convert.ToInt32(Gain * 10000);
                        hsb_Phase.Value = Convert.ToInt32(Phase * 10000);
                        tb_GainVal.Text = Convert.ToString(Gain);
                        // Phase is displayed in degrees: 0.1 rad × 180 / π ≈ 5.7296.
                        tb_PhaseVal.Text = Convert.ToString((Phase * 180) / Math.PI);
                        break;
                }

            }
            else
            {
                // Saving branch. band is assigned when page 3 opens, which is also the only place
                // button2 receives the text that leads here, so it holds a code by this point.
                if (band == EmbeddedStrings.ReadString(42339))
                {
                    ElmeLix.Properties.Settings.Default.Gain160 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase160 = Phase;
                }
                else if (band == EmbeddedStrings.ReadString(42348))
                {
                    ElmeLix.Properties.Settings.Default.Gain80 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase80 = Phase;
                }
                else if (band == EmbeddedStrings.ReadString(42357))
                {
                    ElmeLix.Properties.Settings.Default.Gain60 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase60 = Phase;
                }
                else if (band == EmbeddedStrings.ReadString(42366))
                {
                    ElmeLix.Properties.Settings.Default.Gain40 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase40 = Phase;
                }
                else if (band == EmbeddedStrings.ReadString(42375))
                {
                    ElmeLix.Properties.Settings.Default.Gain30 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase30 = Phase;
                }
                else if (band == EmbeddedStrings.ReadString(42384))
                {
                    ElmeLix.Properties.Settings.Default.Gain20 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase20 = Phase;
                }
                else if (band == EmbeddedStrings.ReadString(42393))
                {
                    ElmeLix.Properties.Settings.Default.Gain17 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase17 = Phase;
                }
                else if (band == EmbeddedStrings.ReadString(42402))
                {
                    ElmeLix.Properties.Settings.Default.Gain15 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase15 = Phase;
                }
                else if (band == EmbeddedStrings.ReadString(42411))
                {
                    ElmeLix.Properties.Settings.Default.Gain12 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase12 = Phase;
                }
                else if (band == EmbeddedStrings.ReadString(42420))
                {
                    ElmeLix.Properties.Settings.Default.Gain10 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase10 = Phase;
                }
                else if (band == EmbeddedStrings.ReadString(42429))
                {
                    ElmeLix.Properties.Settings.Default.Gain6 = Gain;
                    ElmeLix.Properties.Settings.Default.Phase6 = Phase;
                }

                // The pair also becomes the general default, which the constructor loads next time
                // and which stands in for bands still at -1. Save persists the band and general
                // writes together.
                ElmeLix.Properties.Settings.Default.Gain = Gain;
                ElmeLix.Properties.Settings.Default.Phase = Phase;
                ElmeLix.Properties.Settings.Default.Save();

                // Cleared on this exit and on button3's, so closing the dialog either way leaves
                // auto start off in the parent.
                parent.AutoStartEnabled = false;
                this.Close();
            }
        }

        /// <summary>
        /// Steps back one page. From page 3 it also restores button2's initial text, the same
        /// string the designer sets, so the next button2 click advances again instead of saving.
        /// Back is hidden on page 0, so v does not drop below 0 through this button.
        /// </summary>
        private void btBack_Click(object sender, EventArgs e)
        {
            switch (v)
            {
                case 1:
                    pnBands.BringToFront();
                    v = 0;
                    btBack.Visible = false;
                    break;
                case 2:
                    pnSetGain.BringToFront();
                    v = 1;
                    btBack.Visible = true;
                    break;
                case 3:
                    pnSetPhase.BringToFront();
                    v = 2;
                    btBack.Visible = true;
                    button2.Text = EmbeddedStrings.ReadString(42438);
                    break;
            }
        }

        /// <summary>
        /// Leaves without saving: the gain and phase captured at construction go back to the
        /// parent, undoing live slider changes, and the settings are not written.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            parent.SetCenterFrequency(vGain);
            parent.SetFilterWidth(vPhase);
            parent.AutoStartEnabled = false;
            this.Close();
        }

        /// <summary>
        /// Inverse of the 10000 scaling: trackbar value 12345 gives Gain 1.2345. The value is
        /// applied to the parent on every scroll, so its effect is live before anything is saved.
        /// </summary>
        private void hsb_Gain_Scroll(object sender, EventArgs e)
        {
            Gain = Convert.ToDouble(hsb_Gain.Value) / 10000;
            tb_GainVal.Text = Convert.ToString(Gain);
            parent.SetCenterFrequency(Gain);
        }
        /// <summary>
        /// The range -3000..3000 gives Phase -0.3..0.3 rad, shown as about ±17.19 degrees, since
        /// 0.3 × 180 / π ≈ 17.1887.
        /// </summary>
        private void hsb_Phase_Scroll(object sender, EventArgs e)
        {
            Phase = Convert.ToDouble(hsb_Phase.Value) / 10000;
            tb_PhaseVal.Text = Convert.ToString((Phase * 180) / Math.PI);
            parent.SetFilterWidth(Phase);
        }

        /// <summary>
        /// Disposes the designer component container only when called with disposing true, then
        /// lets the base Form release its controls.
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
        /// Builds the four page panels stacked at one spot above pnButtons, and reads all names and
        /// texts through EmbeddedStrings or the resource manager. Which page shows is decided by
        /// the BringToFront calls in the constructor and button handlers, not by the order the
        /// panels are added here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationForm));
            this.pnSetGain = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblGainNote = new System.Windows.Forms.Label();
            this.lblGainText = new System.Windows.Forms.Label();
            this.lblGainTitle = new System.Windows.Forms.Label();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.pnSetPhase = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblPhaseText = new System.Windows.Forms.Label();
            this.lblPhaseTitle = new System.Windows.Forms.Label();
            this.pnFilters = new System.Windows.Forms.Panel();
            this.pnSliders = new System.Windows.Forms.Panel();
            this.tb_GainVal = new System.Windows.Forms.TextBox();
            this.tb_PhaseVal = new System.Windows.Forms.TextBox();
            this.lblPhase = new System.Windows.Forms.Label();
            this.lblGain = new System.Windows.Forms.Label();
            this.hsb_Phase = new System.Windows.Forms.TrackBar();
            this.hsb_Gain = new System.Windows.Forms.TrackBar();
            this.lblAdjustText = new System.Windows.Forms.Label();
            this.lblAdjustTitle = new System.Windows.Forms.Label();
            this.pnBands = new System.Windows.Forms.Panel();
            this.lblHeader4 = new System.Windows.Forms.Label();
            this.lblHeader3 = new System.Windows.Forms.Label();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.txt_Gain6 = new System.Windows.Forms.TextBox();
            this.txt_Gain10 = new System.Windows.Forms.TextBox();
            this.lbl12 = new System.Windows.Forms.Label();
            this.lbl15 = new System.Windows.Forms.Label();
            this.lbl17 = new System.Windows.Forms.Label();
            this.txt_Gain12 = new System.Windows.Forms.TextBox();
            this.txt_Gain15 = new System.Windows.Forms.TextBox();
            this.txt_Gain17 = new System.Windows.Forms.TextBox();
            this.lbl20 = new System.Windows.Forms.Label();
            this.lbl30 = new System.Windows.Forms.Label();
            this.lbl40 = new System.Windows.Forms.Label();
            this.txt_Gain20 = new System.Windows.Forms.TextBox();
            this.txt_Gain30 = new System.Windows.Forms.TextBox();
            this.txt_Gain40 = new System.Windows.Forms.TextBox();
            this.lbl60 = new System.Windows.Forms.Label();
            this.lbl80 = new System.Windows.Forms.Label();
            this.lbl160 = new System.Windows.Forms.Label();
            this.txt_Gain60 = new System.Windows.Forms.TextBox();
            this.txt_Gain80 = new System.Windows.Forms.TextBox();
            this.txt_Gain160 = new System.Windows.Forms.TextBox();
            this.lblBandsText = new System.Windows.Forms.Label();
            this.lblBandsTitle = new System.Windows.Forms.Label();
            this.pnSetGain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.pnSetPhase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnFilters.SuspendLayout();
            this.pnSliders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hsb_Phase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsb_Gain)).BeginInit();
            this.pnBands.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnSetGain
            // 
            this.pnSetGain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSetGain.Controls.Add(this.pictureBox1);
            this.pnSetGain.Controls.Add(this.lblGainNote);
            this.pnSetGain.Controls.Add(this.lblGainText);
            this.pnSetGain.Controls.Add(this.lblGainTitle);
            this.pnSetGain.Location = new System.Drawing.Point(12, 12);
            this.pnSetGain.Name = EmbeddedStrings.ReadString(42451);
            this.pnSetGain.Size = new System.Drawing.Size(606, 406);
            this.pnSetGain.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.ReadString(42472))));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(69, 110);
            this.pictureBox1.Name = EmbeddedStrings.ReadString(42493);
            this.pictureBox1.Size = new System.Drawing.Size(495, 206);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // lblGainNote
            // 
            this.lblGainNote.AutoSize = true;
            this.lblGainNote.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGainNote.ForeColor = System.Drawing.Color.Gold;
            this.lblGainNote.Location = new System.Drawing.Point(77, 335);
            this.lblGainNote.Name = EmbeddedStrings.ReadString(4607);
            this.lblGainNote.Size = new System.Drawing.Size(487, 48);
            this.lblGainNote.TabIndex = 8;
            this.lblGainNote.Text = EmbeddedStrings.ReadString(42502);
            // 
            // lblGainText
            // 
            this.lblGainText.AutoSize = true;
            this.lblGainText.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGainText.ForeColor = System.Drawing.Color.Gold;
            this.lblGainText.Location = new System.Drawing.Point(77, 46);
            this.lblGainText.Name = EmbeddedStrings.ReadString(4730);
            this.lblGainText.Size = new System.Drawing.Size(392, 32);
            this.lblGainText.TabIndex = 7;
            this.lblGainText.Text = EmbeddedStrings.ReadString(42876);
            // 
            // lblGainTitle
            // 
            this.lblGainTitle.AutoSize = true;
            this.lblGainTitle.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGainTitle.ForeColor = System.Drawing.Color.Gold;
            this.lblGainTitle.Location = new System.Drawing.Point(12, 12);
            this.lblGainTitle.Name = EmbeddedStrings.ReadString(4772);
            this.lblGainTitle.Size = new System.Drawing.Size(481, 20);
            this.lblGainTitle.TabIndex = 6;
            this.lblGainTitle.Text = EmbeddedStrings.ReadString(43140);
            // 
            // pnButtons
            // 
            this.pnButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnButtons.Controls.Add(this.button3);
            this.pnButtons.Controls.Add(this.btBack);
            this.pnButtons.Controls.Add(this.button2);
            this.pnButtons.Location = new System.Drawing.Point(12, 434);
            this.pnButtons.Name = EmbeddedStrings.ReadString(2260);
            this.pnButtons.Size = new System.Drawing.Size(606, 50);
            this.pnButtons.TabIndex = 3;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Gainsboro;
            this.button3.Location = new System.Drawing.Point(28, 12);
            this.button3.Name = EmbeddedStrings.ReadString(4924);
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = EmbeddedStrings.ReadString(4943);
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btBack
            // 
            this.btBack.BackColor = System.Drawing.Color.Gainsboro;
            this.btBack.Location = new System.Drawing.Point(364, 12);
            this.btBack.Name = EmbeddedStrings.ReadString(43259);
            this.btBack.Size = new System.Drawing.Size(75, 23);
            this.btBack.TabIndex = 1;
            this.btBack.Text = EmbeddedStrings.ReadString(43282);
            this.btBack.UseVisualStyleBackColor = false;
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Gainsboro;
            this.button2.Location = new System.Drawing.Point(489, 12);
            this.button2.Name = EmbeddedStrings.ReadString(43303);
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 0;
            this.button2.Text = EmbeddedStrings.ReadString(42438);
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pnSetPhase
            // 
            this.pnSetPhase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSetPhase.Controls.Add(this.pictureBox2);
            this.pnSetPhase.Controls.Add(this.lblPhaseText);
            this.pnSetPhase.Controls.Add(this.lblPhaseTitle);
            this.pnSetPhase.Location = new System.Drawing.Point(12, 12);
            this.pnSetPhase.Name = EmbeddedStrings.ReadString(43318);
            this.pnSetPhase.Size = new System.Drawing.Size(606, 406);
            this.pnSetPhase.TabIndex = 8;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.ReadString(43339))));
            this.pictureBox2.Location = new System.Drawing.Point(69, 110);
            this.pictureBox2.Name = EmbeddedStrings.ReadString(19583);
            this.pictureBox2.Size = new System.Drawing.Size(495, 206);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // lblPhaseText
            // 
            this.lblPhaseText.AutoSize = true;
            this.lblPhaseText.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhaseText.ForeColor = System.Drawing.Color.Gold;
            this.lblPhaseText.Location = new System.Drawing.Point(72, 38);
            this.lblPhaseText.Name = EmbeddedStrings.ReadString(2397);
            this.lblPhaseText.Size = new System.Drawing.Size(485, 64);
            this.lblPhaseText.TabIndex = 1;
            this.lblPhaseText.Text = resources.GetString(EmbeddedStrings.ReadString(5171));
            // 
            // lblPhaseTitle
            // 
            this.lblPhaseTitle.AutoSize = true;
            this.lblPhaseTitle.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhaseTitle.ForeColor = System.Drawing.Color.Gold;
            this.lblPhaseTitle.Location = new System.Drawing.Point(12, 12);
            this.lblPhaseTitle.Name = EmbeddedStrings.ReadString(2506);
            this.lblPhaseTitle.Size = new System.Drawing.Size(420, 20);
            this.lblPhaseTitle.TabIndex = 0;
            this.lblPhaseTitle.Text = EmbeddedStrings.ReadString(43374);
            // 
            // pnFilters
            // 
            this.pnFilters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnFilters.Controls.Add(this.pnSliders);
            this.pnFilters.Controls.Add(this.lblAdjustText);
            this.pnFilters.Controls.Add(this.lblAdjustTitle);
            this.pnFilters.Location = new System.Drawing.Point(12, 12);
            this.pnFilters.Name = EmbeddedStrings.ReadString(43483);
            this.pnFilters.Size = new System.Drawing.Size(606, 406);
            this.pnFilters.TabIndex = 9;
            // 
            // pnSliders
            // 
            this.pnSliders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSliders.Controls.Add(this.tb_GainVal);
            this.pnSliders.Controls.Add(this.tb_PhaseVal);
            this.pnSliders.Controls.Add(this.lblPhase);
            this.pnSliders.Controls.Add(this.lblGain);
            this.pnSliders.Controls.Add(this.hsb_Phase);
            this.pnSliders.Controls.Add(this.hsb_Gain);
            this.pnSliders.Location = new System.Drawing.Point(91, 326);
            this.pnSliders.Name = EmbeddedStrings.ReadString(9187);
            this.pnSliders.Size = new System.Drawing.Size(448, 62);
            this.pnSliders.TabIndex = 8;
            // 
            // tb_GainVal
            // 
            this.tb_GainVal.Location = new System.Drawing.Point(141, 7);
            this.tb_GainVal.Name = EmbeddedStrings.ReadString(43504);
            this.tb_GainVal.ReadOnly = true;
            this.tb_GainVal.Size = new System.Drawing.Size(62, 20);
            this.tb_GainVal.TabIndex = 17;
            this.tb_GainVal.Text = EmbeddedStrings.ReadString(17677);
            // 
            // tb_PhaseVal
            // 
            this.tb_PhaseVal.Location = new System.Drawing.Point(354, 7);
            this.tb_PhaseVal.Name = EmbeddedStrings.ReadString(43537);
            this.tb_PhaseVal.Size = new System.Drawing.Size(62, 20);
            this.tb_PhaseVal.TabIndex = 16;
            this.tb_PhaseVal.Text = EmbeddedStrings.ReadString(23807);
            // 
            // lblPhase
            // 
            this.lblPhase.AutoSize = true;
            this.lblPhase.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhase.ForeColor = System.Drawing.Color.Gold;
            this.lblPhase.Location = new System.Drawing.Point(275, 36);
            this.lblPhase.Name = EmbeddedStrings.ReadString(30060);
            this.lblPhase.Size = new System.Drawing.Size(47, 16);
            this.lblPhase.TabIndex = 14;
            this.lblPhase.Text = EmbeddedStrings.ReadString(43572);
            // 
            // lblGain
            // 
            this.lblGain.AutoSize = true;
            this.lblGain.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGain.ForeColor = System.Drawing.Color.Gold;
            this.lblGain.Location = new System.Drawing.Point(67, 36);
            this.lblGain.Name = EmbeddedStrings.ReadString(28575);
            this.lblGain.Size = new System.Drawing.Size(36, 16);
            this.lblGain.TabIndex = 13;
            this.lblGain.Text = EmbeddedStrings.ReadString(43583);
            // 
            // hsb_Phase
            // 
            this.hsb_Phase.Location = new System.Drawing.Point(244, 3);
            this.hsb_Phase.Maximum = 3000;
            this.hsb_Phase.Minimum = -3000;
            this.hsb_Phase.Name = EmbeddedStrings.ReadString(43592);
            this.hsb_Phase.Size = new System.Drawing.Size(104, 45);
            this.hsb_Phase.TabIndex = 5;
            this.hsb_Phase.Scroll += new System.EventHandler(this.hsb_Phase_Scroll);
            // 
            // hsb_Gain
            // 
            this.hsb_Gain.Location = new System.Drawing.Point(31, 3);
            this.hsb_Gain.Maximum = 20000;
            this.hsb_Gain.Name = EmbeddedStrings.ReadString(43617);
            this.hsb_Gain.Size = new System.Drawing.Size(104, 45);
            this.hsb_Gain.TabIndex = 4;
            this.hsb_Gain.Value = 10000;
            this.hsb_Gain.Scroll += new System.EventHandler(this.hsb_Gain_Scroll);
            // 
            // lblAdjustText
            // 
            this.lblAdjustText.AutoSize = true;
            this.lblAdjustText.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjustText.ForeColor = System.Drawing.Color.Gold;
            this.lblAdjustText.Location = new System.Drawing.Point(66, 56);
            this.lblAdjustText.Name = EmbeddedStrings.ReadString(8592);
            this.lblAdjustText.Size = new System.Drawing.Size(491, 160);
            this.lblAdjustText.TabIndex = 1;
            this.lblAdjustText.Text = resources.GetString(EmbeddedStrings.ReadString(43640));
            // 
            // lblAdjustTitle
            // 
            this.lblAdjustTitle.AutoSize = true;
            this.lblAdjustTitle.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjustTitle.ForeColor = System.Drawing.Color.Gold;
            this.lblAdjustTitle.Location = new System.Drawing.Point(12, 12);
            this.lblAdjustTitle.Name = EmbeddedStrings.ReadString(8855);
            this.lblAdjustTitle.Size = new System.Drawing.Size(359, 20);
            this.lblAdjustTitle.TabIndex = 0;
            this.lblAdjustTitle.Text = EmbeddedStrings.ReadString(43663);
            // 
            // pnBands
            // 
            this.pnBands.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnBands.Controls.Add(this.lblHeader4);
            this.pnBands.Controls.Add(this.lblHeader3);
            this.pnBands.Controls.Add(this.lblHeader2);
            this.pnBands.Controls.Add(this.lblHeader1);
            this.pnBands.Controls.Add(this.lbl6);
            this.pnBands.Controls.Add(this.lbl10);
            this.pnBands.Controls.Add(this.txt_Gain6);
            this.pnBands.Controls.Add(this.txt_Gain10);
            this.pnBands.Controls.Add(this.lbl12);
            this.pnBands.Controls.Add(this.lbl15);
            this.pnBands.Controls.Add(this.lbl17);
            this.pnBands.Controls.Add(this.txt_Gain12);
            this.pnBands.Controls.Add(this.txt_Gain15);
            this.pnBands.Controls.Add(this.txt_Gain17);
            this.pnBands.Controls.Add(this.lbl20);
            this.pnBands.Controls.Add(this.lbl30);
            this.pnBands.Controls.Add(this.lbl40);
            this.pnBands.Controls.Add(this.txt_Gain20);
            this.pnBands.Controls.Add(this.txt_Gain30);
            this.pnBands.Controls.Add(this.txt_Gain40);
            this.pnBands.Controls.Add(this.lbl60);
            this.pnBands.Controls.Add(this.lbl80);
            this.pnBands.Controls.Add(this.lbl160);
            this.pnBands.Controls.Add(this.txt_Gain60);
            this.pnBands.Controls.Add(this.txt_Gain80);
            this.pnBands.Controls.Add(this.txt_Gain160);
            this.pnBands.Controls.Add(this.lblBandsText);
            this.pnBands.Controls.Add(this.lblBandsTitle);
            this.pnBands.Location = new System.Drawing.Point(12, 12);
            this.pnBands.Name = EmbeddedStrings.ReadString(43748);
            this.pnBands.Size = new System.Drawing.Size(606, 406);
            this.pnBands.TabIndex = 10;
            // 
            // lblHeader4
            // 
            this.lblHeader4.AutoSize = true;
            this.lblHeader4.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader4.ForeColor = System.Drawing.Color.Gold;
            this.lblHeader4.Location = new System.Drawing.Point(416, 272);
            this.lblHeader4.Name = EmbeddedStrings.ReadString(28635);
            this.lblHeader4.Size = new System.Drawing.Size(48, 16);
            this.lblHeader4.TabIndex = 53;
            this.lblHeader4.Text = EmbeddedStrings.ReadString(43769);
            // 
            // lblHeader3
            // 
            this.lblHeader3.AutoSize = true;
            this.lblHeader3.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader3.ForeColor = System.Drawing.Color.Gold;
            this.lblHeader3.Location = new System.Drawing.Point(324, 272);
            this.lblHeader3.Name = EmbeddedStrings.ReadString(28620);
            this.lblHeader3.Size = new System.Drawing.Size(48, 16);
            this.lblHeader3.TabIndex = 52;
            this.lblHeader3.Text = EmbeddedStrings.ReadString(43769);
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader2.ForeColor = System.Drawing.Color.Gold;
            this.lblHeader2.Location = new System.Drawing.Point(230, 272);
            this.lblHeader2.Name = EmbeddedStrings.ReadString(28605);
            this.lblHeader2.Size = new System.Drawing.Size(48, 16);
            this.lblHeader2.TabIndex = 51;
            this.lblHeader2.Text = EmbeddedStrings.ReadString(43769);
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader1.ForeColor = System.Drawing.Color.Gold;
            this.lblHeader1.Location = new System.Drawing.Point(137, 272);
            this.lblHeader1.Name = EmbeddedStrings.ReadString(6168);
            this.lblHeader1.Size = new System.Drawing.Size(48, 16);
            this.lblHeader1.TabIndex = 50;
            this.lblHeader1.Text = EmbeddedStrings.ReadString(43769);
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl6.ForeColor = System.Drawing.Color.Gold;
            this.lbl6.Location = new System.Drawing.Point(407, 334);
            this.lbl6.Name = EmbeddedStrings.ReadString(28560);
            this.lbl6.Size = new System.Drawing.Size(15, 16);
            this.lbl6.TabIndex = 49;
            this.lbl6.Text = EmbeddedStrings.ReadString(17651);
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10.ForeColor = System.Drawing.Color.Gold;
            this.lbl10.Location = new System.Drawing.Point(400, 301);
            this.lbl10.Name = EmbeddedStrings.ReadString(28590);
            this.lbl10.Size = new System.Drawing.Size(22, 16);
            this.lbl10.TabIndex = 48;
            this.lbl10.Text = EmbeddedStrings.ReadString(17646);
            // 
            // txt_Gain6
            // 
            this.txt_Gain6.Location = new System.Drawing.Point(428, 334);
            this.txt_Gain6.Name = EmbeddedStrings.ReadString(43780);
            this.txt_Gain6.ReadOnly = true;
            this.txt_Gain6.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain6.TabIndex = 46;
            this.txt_Gain6.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Gain10
            // 
            this.txt_Gain10.Location = new System.Drawing.Point(428, 300);
            this.txt_Gain10.Name = EmbeddedStrings.ReadString(43804);
            this.txt_Gain10.ReadOnly = true;
            this.txt_Gain10.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain10.TabIndex = 45;
            this.txt_Gain10.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl12
            // 
            this.lbl12.AutoSize = true;
            this.lbl12.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl12.ForeColor = System.Drawing.Color.Gold;
            this.lbl12.Location = new System.Drawing.Point(305, 370);
            this.lbl12.Name = EmbeddedStrings.ReadString(27260);
            this.lbl12.Size = new System.Drawing.Size(22, 16);
            this.lbl12.TabIndex = 44;
            this.lbl12.Text = EmbeddedStrings.ReadString(17641);
            // 
            // lbl15
            // 
            this.lbl15.AutoSize = true;
            this.lbl15.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl15.ForeColor = System.Drawing.Color.Gold;
            this.lbl15.Location = new System.Drawing.Point(305, 334);
            this.lbl15.Name = EmbeddedStrings.ReadString(28488);
            this.lbl15.Size = new System.Drawing.Size(22, 16);
            this.lbl15.TabIndex = 43;
            this.lbl15.Text = EmbeddedStrings.ReadString(17636);
            // 
            // lbl17
            // 
            this.lbl17.AutoSize = true;
            this.lbl17.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl17.ForeColor = System.Drawing.Color.Gold;
            this.lbl17.Location = new System.Drawing.Point(305, 301);
            this.lbl17.Name = EmbeddedStrings.ReadString(28524);
            this.lbl17.Size = new System.Drawing.Size(22, 16);
            this.lbl17.TabIndex = 42;
            this.lbl17.Text = EmbeddedStrings.ReadString(17631);
            // 
            // txt_Gain12
            // 
            this.txt_Gain12.Location = new System.Drawing.Point(333, 368);
            this.txt_Gain12.Name = EmbeddedStrings.ReadString(43825);
            this.txt_Gain12.ReadOnly = true;
            this.txt_Gain12.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain12.TabIndex = 41;
            this.txt_Gain12.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Gain15
            // 
            this.txt_Gain15.Location = new System.Drawing.Point(333, 334);
            this.txt_Gain15.Name = EmbeddedStrings.ReadString(43846);
            this.txt_Gain15.ReadOnly = true;
            this.txt_Gain15.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain15.TabIndex = 40;
            this.txt_Gain15.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Gain17
            // 
            this.txt_Gain17.Location = new System.Drawing.Point(333, 300);
            this.txt_Gain17.Name = EmbeddedStrings.ReadString(43867);
            this.txt_Gain17.ReadOnly = true;
            this.txt_Gain17.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain17.TabIndex = 39;
            this.txt_Gain17.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl20
            // 
            this.lbl20.AutoSize = true;
            this.lbl20.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl20.ForeColor = System.Drawing.Color.Gold;
            this.lbl20.Location = new System.Drawing.Point(211, 370);
            this.lbl20.Name = EmbeddedStrings.ReadString(14098);
            this.lbl20.Size = new System.Drawing.Size(22, 16);
            this.lbl20.TabIndex = 38;
            this.lbl20.Text = EmbeddedStrings.ReadString(17626);
            // 
            // lbl30
            // 
            this.lbl30.AutoSize = true;
            this.lbl30.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl30.ForeColor = System.Drawing.Color.Gold;
            this.lbl30.Location = new System.Drawing.Point(211, 334);
            this.lbl30.Name = EmbeddedStrings.ReadString(6493);
            this.lbl30.Size = new System.Drawing.Size(22, 16);
            this.lbl30.TabIndex = 37;
            this.lbl30.Text = EmbeddedStrings.ReadString(17621);
            // 
            // lbl40
            // 
            this.lbl40.AutoSize = true;
            this.lbl40.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl40.ForeColor = System.Drawing.Color.Gold;
            this.lbl40.Location = new System.Drawing.Point(211, 301);
            this.lbl40.Name = EmbeddedStrings.ReadString(28473);
            this.lbl40.Size = new System.Drawing.Size(22, 16);
            this.lbl40.TabIndex = 36;
            this.lbl40.Text = EmbeddedStrings.ReadString(17616);
            // 
            // txt_Gain20
            // 
            this.txt_Gain20.Location = new System.Drawing.Point(239, 368);
            this.txt_Gain20.Name = EmbeddedStrings.ReadString(43888);
            this.txt_Gain20.ReadOnly = true;
            this.txt_Gain20.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain20.TabIndex = 35;
            this.txt_Gain20.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Gain30
            // 
            this.txt_Gain30.Location = new System.Drawing.Point(239, 334);
            this.txt_Gain30.Name = EmbeddedStrings.ReadString(43909);
            this.txt_Gain30.ReadOnly = true;
            this.txt_Gain30.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain30.TabIndex = 34;
            this.txt_Gain30.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Gain40
            // 
            this.txt_Gain40.Location = new System.Drawing.Point(239, 300);
            this.txt_Gain40.Name = EmbeddedStrings.ReadString(43930);
            this.txt_Gain40.ReadOnly = true;
            this.txt_Gain40.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain40.TabIndex = 33;
            this.txt_Gain40.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl60
            // 
            this.lbl60.AutoSize = true;
            this.lbl60.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl60.ForeColor = System.Drawing.Color.Gold;
            this.lbl60.Location = new System.Drawing.Point(118, 370);
            this.lbl60.Name = EmbeddedStrings.ReadString(13843);
            this.lbl60.Size = new System.Drawing.Size(22, 16);
            this.lbl60.TabIndex = 31;
            this.lbl60.Text = EmbeddedStrings.ReadString(17611);
            // 
            // lbl80
            // 
            this.lbl80.AutoSize = true;
            this.lbl80.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl80.ForeColor = System.Drawing.Color.Gold;
            this.lbl80.Location = new System.Drawing.Point(118, 334);
            this.lbl80.Name = EmbeddedStrings.ReadString(9141);
            this.lbl80.Size = new System.Drawing.Size(22, 16);
            this.lbl80.TabIndex = 30;
            this.lbl80.Text = EmbeddedStrings.ReadString(17606);
            // 
            // lbl160
            // 
            this.lbl160.AutoSize = true;
            this.lbl160.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl160.ForeColor = System.Drawing.Color.Gold;
            this.lbl160.Location = new System.Drawing.Point(111, 301);
            this.lbl160.Name = EmbeddedStrings.ReadString(4390);
            this.lbl160.Size = new System.Drawing.Size(29, 16);
            this.lbl160.TabIndex = 29;
            this.lbl160.Text = EmbeddedStrings.ReadString(17599);
            // 
            // txt_Gain60
            // 
            this.txt_Gain60.Location = new System.Drawing.Point(146, 368);
            this.txt_Gain60.Name = EmbeddedStrings.ReadString(43951);
            this.txt_Gain60.ReadOnly = true;
            this.txt_Gain60.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain60.TabIndex = 20;
            this.txt_Gain60.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain60.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Gain80
            // 
            this.txt_Gain80.Location = new System.Drawing.Point(146, 334);
            this.txt_Gain80.Name = EmbeddedStrings.ReadString(43972);
            this.txt_Gain80.ReadOnly = true;
            this.txt_Gain80.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain80.TabIndex = 19;
            this.txt_Gain80.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain80.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Gain160
            // 
            this.txt_Gain160.Location = new System.Drawing.Point(146, 300);
            this.txt_Gain160.Name = EmbeddedStrings.ReadString(43993);
            this.txt_Gain160.ReadOnly = true;
            this.txt_Gain160.Size = new System.Drawing.Size(30, 20);
            this.txt_Gain160.TabIndex = 18;
            this.txt_Gain160.Text = EmbeddedStrings.ReadString(43799);
            this.txt_Gain160.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBandsText
            // 
            this.lblBandsText.AutoSize = true;
            this.lblBandsText.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBandsText.ForeColor = System.Drawing.Color.Gold;
            this.lblBandsText.Location = new System.Drawing.Point(77, 46);
            this.lblBandsText.Name = EmbeddedStrings.ReadString(4513);
            this.lblBandsText.Size = new System.Drawing.Size(426, 208);
            this.lblBandsText.TabIndex = 7;
            this.lblBandsText.Text = resources.GetString(EmbeddedStrings.ReadString(44016));
            // 
            // lblBandsTitle
            // 
            this.lblBandsTitle.AutoSize = true;
            this.lblBandsTitle.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBandsTitle.ForeColor = System.Drawing.Color.Gold;
            this.lblBandsTitle.Location = new System.Drawing.Point(12, 12);
            this.lblBandsTitle.Name = EmbeddedStrings.ReadString(9415);
            this.lblBandsTitle.Size = new System.Drawing.Size(246, 20);
            this.lblBandsTitle.TabIndex = 6;
            this.lblBandsTitle.Text = EmbeddedStrings.ReadString(44039);
            // 
            // CalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(634, 498);
            this.Controls.Add(this.pnFilters);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnSetGain);
            this.Controls.Add(this.pnSetPhase);
            this.Controls.Add(this.pnBands);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = EmbeddedStrings.ReadString(44096);
            this.Text = EmbeddedStrings.ReadString(44096);
            this.Shown += new System.EventHandler(this.FilterSelectFormATTGainPhase_Shown);
            this.pnSetGain.ResumeLayout(false);
            this.pnSetGain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.pnSetPhase.ResumeLayout(false);
            this.pnSetPhase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnFilters.ResumeLayout(false);
            this.pnFilters.PerformLayout();
            this.pnSliders.ResumeLayout(false);
            this.pnSliders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hsb_Phase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsb_Gain)).EndInit();
            this.pnBands.ResumeLayout(false);
            this.pnBands.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls. pnSetGain, pnSetPhase, pnFilters and pnBands overlap as
        /// pages, and pnButtons holds the three buttons.
        /// </summary>
        private System.Windows.Forms.Panel pnSetGain;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblGainNote;
        private System.Windows.Forms.Label lblGainText;
        private System.Windows.Forms.Label lblGainTitle;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btBack;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel pnSetPhase;
        private System.Windows.Forms.Label lblPhaseText;
        private System.Windows.Forms.Label lblPhaseTitle;
        private System.Windows.Forms.Panel pnFilters;
        private System.Windows.Forms.Panel pnSliders;
        private System.Windows.Forms.TextBox tb_GainVal;
        private System.Windows.Forms.TextBox tb_PhaseVal;
        private System.Windows.Forms.Label lblPhase;
        private System.Windows.Forms.Label lblGain;
        /// <summary>
        /// hsb_Phase spans -3000..3000 and hsb_Gain spans 0..20000, starting at 10000, which is
        /// gain 1.0 after dividing by 10000.
        /// </summary>
        private System.Windows.Forms.TrackBar hsb_Phase;
        private System.Windows.Forms.TrackBar hsb_Gain;
        private System.Windows.Forms.Label lblAdjustText;
        private System.Windows.Forms.Label lblAdjustTitle;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnBands;
        private System.Windows.Forms.Label lblHeader4;
        private System.Windows.Forms.Label lblHeader3;
        private System.Windows.Forms.Label lblHeader2;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl10;
        /// <summary>
        /// Per-band read-only boxes. Apart from their designer text, they are written only by the
        /// Shown handler.
        /// </summary>
        private System.Windows.Forms.TextBox txt_Gain6;
        private System.Windows.Forms.TextBox txt_Gain10;
        private System.Windows.Forms.Label lbl12;
        private System.Windows.Forms.Label lbl15;
        private System.Windows.Forms.Label lbl17;
        private System.Windows.Forms.TextBox txt_Gain12;
        private System.Windows.Forms.TextBox txt_Gain15;
        private System.Windows.Forms.TextBox txt_Gain17;
        private System.Windows.Forms.Label lbl20;
        private System.Windows.Forms.Label lbl30;
        private System.Windows.Forms.Label lbl40;
        private System.Windows.Forms.TextBox txt_Gain20;
        private System.Windows.Forms.TextBox txt_Gain30;
        private System.Windows.Forms.TextBox txt_Gain40;
        private System.Windows.Forms.Label lbl60;
        private System.Windows.Forms.Label lbl80;
        private System.Windows.Forms.Label lbl160;
        private System.Windows.Forms.TextBox txt_Gain60;
        private System.Windows.Forms.TextBox txt_Gain80;
        private System.Windows.Forms.TextBox txt_Gain160;
        private System.Windows.Forms.Label lblBandsText;
        private System.Windows.Forms.Label lblBandsTitle;
    }
}

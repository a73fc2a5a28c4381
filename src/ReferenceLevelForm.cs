/*
 * A small tool window that edits a reference level for the owning SpectrumForm and saves it,
 * together with the window position, in application settings. On load it restores the position,
 * title and level. Every up-down change pushes the negated value to SpectrumForm. Closing writes
 * the position and level back and clears the owner's popupOpen flag.
 */
using System;
using System.Windows.Forms;
namespace RadioControl
{
    public class ReferenceLevelForm : Form
    {
        private Panel panel;
        private Label referenceLevelLabel;
        private NumericUpDown referenceLevelUpDown;
        public CheckBox EnableCheckBox;
        private Label titleLabel;
        private SpectrumForm spectrumForm = null;
        private System.ComponentModel.IContainer components = null;
        public ReferenceLevelForm(SpectrumForm owner)
        {
            InitializeComponent();
            spectrumForm = owner;
        }
        private void included_station_load(object sender, EventArgs e)
        {
            int startX = ElmeLix.Properties.Settings.Default.UDP_FormStartPositionX;
            int startY = ElmeLix.Properties.Settings.Default.UDP_FormStartPositionY;
            System.Drawing.Point StartPos = new System.Drawing.Point(startX, startY);
            Location = StartPos;
            Text = ElmeLix.Properties.Settings.Default.UDP_StreamName;

            // Setting Checked in code raises no Click event, so loading does not touch
            // AutoGainCheck.
            EnableCheckBox.Checked = spectrumForm.ReferenceLevelEnabled;
            // The stored value must lie in the up-down range of -80 to 0, or this assignment
            // throws; a changed value also runs textBox1_TextChanged.
            referenceLevelUpDown.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.UDP_ReferenceLevel);
            // The sign is flipped, so a stored -30 becomes a ReferenceLevel of 30.
            spectrumForm.ReferenceLevel = ElmeLix.Properties.Settings.Default.UDP_ReferenceLevel * -1;
       }
        private void included_station_FormClosing(object sender, FormClosingEventArgs e)
        {
            ElmeLix.Properties.Settings.Default.UDP_FormStartPositionX = Location.X;
            ElmeLix.Properties.Settings.Default.UDP_FormStartPositionY = Location.Y;
            spectrumForm.popupOpen = false;
            ElmeLix.Properties.Settings.Default.UDP_ReferenceLevel = System.Convert.ToInt32(referenceLevelUpDown.Value);
            ElmeLix.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// This handler is wired to Click, so it runs only on user clicks and copies the box's
        /// state into both ReferenceLevelEnabled and AutoGainCheck.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableCheckBox.Checked)
            {
                spectrumForm.ReferenceLevelEnabled = true;
                spectrumForm.AutoGainCheck.Checked = true;

            }
            else
            {
                spectrumForm.ReferenceLevelEnabled = false;
                spectrumForm.AutoGainCheck.Checked = false;
            }
       }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            spectrumForm.ReferenceLevel = System.Convert.ToInt32(referenceLevelUpDown.Value) * -1;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel = new System.Windows.Forms.Panel();
            referenceLevelLabel = new System.Windows.Forms.Label();
            referenceLevelUpDown = new System.Windows.Forms.NumericUpDown();
            EnableCheckBox = new System.Windows.Forms.CheckBox();
            titleLabel = new System.Windows.Forms.Label();
            panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(referenceLevelUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel.Controls.Add(referenceLevelLabel);
            panel.Controls.Add(referenceLevelUpDown);
            panel.Controls.Add(EnableCheckBox);
            panel.Controls.Add(titleLabel);
            panel.Location = new System.Drawing.Point(-3, -2);
            panel.Name = "panel1";
            panel.Size = new System.Drawing.Size(232, 63);
            panel.TabIndex = 56;
            // 
            // label8
            // 
            referenceLevelLabel.AutoSize = true;
            referenceLevelLabel.BackColor = System.Drawing.Color.Transparent;
            referenceLevelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            referenceLevelLabel.ForeColor = System.Drawing.Color.Gainsboro;
            referenceLevelLabel.Location = new System.Drawing.Point(89, 32);
            referenceLevelLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            referenceLevelLabel.Name = "label8";
            referenceLevelLabel.Size = new System.Drawing.Size(66, 13);
            referenceLevelLabel.TabIndex = 52;
            referenceLevelLabel.Text = "Ref Level";
            // 
            // numericUpDown2
            // 
            referenceLevelUpDown.Location = new System.Drawing.Point(165, 30);
            referenceLevelUpDown.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            referenceLevelUpDown.Minimum = new decimal(new int[] { 80, 0, 0, -2147483648 });
            referenceLevelUpDown.Name = "numericUpDown2";
            referenceLevelUpDown.Size = new System.Drawing.Size(56, 20);
            referenceLevelUpDown.TabIndex = 51;
            referenceLevelUpDown.Value = new decimal(new int[] { 30, 0, 0, -2147483648 });
            referenceLevelUpDown.ValueChanged += new System.EventHandler(textBox1_TextChanged);
            // 
            // checkBox4
            // 
            EnableCheckBox.AutoSize = true;
            EnableCheckBox.BackColor = System.Drawing.Color.Transparent;
            EnableCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            EnableCheckBox.ForeColor = System.Drawing.Color.Gainsboro;
            EnableCheckBox.Location = new System.Drawing.Point(19, 31);
            EnableCheckBox.Name = "checkBox4";
            EnableCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            EnableCheckBox.Size = new System.Drawing.Size(65, 17);
            EnableCheckBox.TabIndex = 50;
            EnableCheckBox.Text = "Enable";
            EnableCheckBox.UseVisualStyleBackColor = false;
            EnableCheckBox.Click += new System.EventHandler(checkBox1_CheckedChanged);
            // 
            // label17
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            titleLabel.ForeColor = System.Drawing.Color.Gold;
            titleLabel.Location = new System.Drawing.Point(15, 7);
            titleLabel.Name = "label17";
            titleLabel.Size = new System.Drawing.Size(184, 16);
            titleLabel.TabIndex = 49;
            titleLabel.Text = "Stream PCM - UDP - Settings";
            // 
            // Doppler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(226, 59);
            this.Controls.Add(panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Doppler";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(included_station_FormClosing);
            this.Load += new System.EventHandler(included_station_load);
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(referenceLevelUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

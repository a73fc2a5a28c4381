/*
 * Lets the user pick one device from the lists held by the owning SpectrumForm. When the dialog is
 * shown, each device becomes one combo box entry. Choosing an entry records its position, and OK
 * closes with DialogResult.OK only after a choice, while Cancel empties the saved device index
 * setting and closes.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public class DeviceSelectionDialog : Form
    {
        private Label infoLabel;

        private Label noteLabel;

        private Button cancelButton;

        private Label titleLabel;

        private ComboBox deviceComboBox;

        private Button okButton;

        private SpectrumForm spectrumForm = null;

        private bool deviceSelected = false;

        /// <summary>
        /// Position in the combo box; since entries are added in device order, it indexes the
        /// owner's DeviceNames and BufferSizes directly, e.g. picking the third entry gives 2.
        /// </summary>
        public int SelectedDeviceIndex = 0;

        private System.ComponentModel.IContainer components = null;

        public DeviceSelectionDialog(SpectrumForm owner)
        {
            this.InitializeComponent();
            this.spectrumForm = owner;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Set only by a selection change, so until an entry is picked OK just shows a message
            // and leaves the dialog open.
            if (this.deviceSelected)
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                MessageBox.Show(EmbeddedStrings.ReadString(105323));
            }
        }

        private void DeviceSelectionDialog_Shown(object sender, EventArgs e)
        {
            uint num;
            string str = "";
            // The owner's count bounds the loop, so DeviceNames and BufferSizes must hold at least
            // RSP_NumberOfDevices entries.
            for (int i = 0; i < this.spectrumForm.RSP_NumberOfDevices; i++)
            {
                string str1 = this.spectrumForm.DeviceNames[i];
                num = this.spectrumForm.BufferSizes[i];
                // A value matched by none of these branches leaves str as it was set for the
                // previous device.
                if (num == 1)
                {
                    str = EmbeddedStrings.ReadString(105384);
                }
                else if (num == 2)
                {
                    str = EmbeddedStrings.ReadString(105393);
                }
                else if (num == 255)
                {
                    str = EmbeddedStrings.ReadString(105402);
                }
                else if (num == 3)
                {
                    str = EmbeddedStrings.ReadString(105413);
                }
                else if (num == 4)
                {
                    str = EmbeddedStrings.ReadString(105426);
                }
                // Entries are added in loop order, keeping each combo position equal to its device
                // index.
                this.deviceComboBox.Items.Add(string.Concat(str.ToString(), EmbeddedStrings.ReadString(105437), str1, EmbeddedStrings.ReadString(17674)));
            }
        }

        private void deviceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.deviceSelected = true;
            this.SelectedDeviceIndex = Convert.ToInt32(this.deviceComboBox.SelectedIndex);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.deviceSelected = false;
            // Empties the stored device index setting; DialogResult is not set to OK on this path.
            ElmeLix.Properties.Settings.Default.SDRPlayDeviceIndex = "";
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.infoLabel = new Label();
            this.noteLabel = new Label();
            this.cancelButton = new Button();
            this.titleLabel = new Label();
            this.deviceComboBox = new ComboBox();
            this.okButton = new Button();
            base.SuspendLayout();
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(47, 97);
            this.infoLabel.Name = EmbeddedStrings.ReadString(4296);
            this.infoLabel.Size = new System.Drawing.Size(247, 39);
            this.infoLabel.TabIndex = 11;
            this.infoLabel.Text = EmbeddedStrings.ReadString(105450);
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(14, 97);
            this.noteLabel.Name = EmbeddedStrings.ReadString(2397);
            this.noteLabel.Size = new System.Drawing.Size(33, 13);
            this.noteLabel.TabIndex = 10;
            this.noteLabel.Text = EmbeddedStrings.ReadString(105736);
            this.cancelButton.Location = new System.Drawing.Point(190, 156);
            this.cancelButton.Name = EmbeddedStrings.ReadString(5623);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = EmbeddedStrings.ReadString(4943);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.titleLabel.Location = new System.Drawing.Point(26, 14);
            this.titleLabel.Name = EmbeddedStrings.ReadString(2506);
            this.titleLabel.Size = new System.Drawing.Size(177, 16);
            this.titleLabel.TabIndex = 8;
            this.titleLabel.Text = EmbeddedStrings.ReadString(105747);
            this.deviceComboBox.FormattingEnabled = true;
            this.deviceComboBox.Location = new System.Drawing.Point(54, 51);
            this.deviceComboBox.Name = EmbeddedStrings.ReadString(105794);
            this.deviceComboBox.Size = new System.Drawing.Size(190, 21);
            this.deviceComboBox.TabIndex = 7;
            this.deviceComboBox.SelectedIndexChanged += new EventHandler(this.deviceComboBox_SelectedIndexChanged);
            this.okButton.Location = new System.Drawing.Point(29, 156);
            this.okButton.Name = EmbeddedStrings.ReadString(4908);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = EmbeddedStrings.ReadString(11184);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(298, 192);
            base.Controls.Add(this.infoLabel);
            base.Controls.Add(this.noteLabel);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.titleLabel);
            base.Controls.Add(this.deviceComboBox);
            base.Controls.Add(this.okButton);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = EmbeddedStrings.ReadString(105813);
            this.Text = EmbeddedStrings.ReadString(105864);
            base.Shown += new EventHandler(this.DeviceSelectionDialog_Shown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

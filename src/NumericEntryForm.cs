/*
 * Modal dialog for entering one number for the owner's selected channel. On load it fills the
 * input from that channel's row in MainForm8.StatusTable. OK copies the input into result and
 * closes with DialogResult.OK. Cancel closes with DialogResult.Cancel and leaves result unset.
 */
namespace RadioControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class NumericEntryForm : Form
    {
        private Button cancelButton;
        private Button closeButton;
        public NumericUpDown valueInput;
        public Label valueLabel;
        private RadioMenuForm2 radioAccess = null;
        private int channel = 1;
        private IContainer components = null;

        public NumericEntryForm(RadioMenuForm2 owner)
        {
            this.InitializeComponent();
            this.radioAccess = owner;
        }

        /// <summary>
        /// Holds 0 unless the OK button was pressed, so callers should check DialogResult before
        /// reading it.
        /// </summary>
        public double result { get; private set; }

        private void NumericEntryFormLoad(object sender, EventArgs e)
        {
            try
            {
                // Channels are 1-based, so channel 1 reads table row 0, column 3. A non-numeric
                // channel, a missing row or a value outside the input's range throws here. The
                // empty catch then leaves the input at its default.
                this.channel = Convert.ToInt32(this.radioAccess.selectedChannel);
                decimal num = Convert.ToDecimal(MainForm8.StatusTable.Rows[this.channel - 1][3]);
                this.valueInput.Value = num;
            }
            catch (Exception)
            {
            }
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            this.result = Convert.ToDouble(this.valueInput.Value);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void CancelButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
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
            this.cancelButton = new Button();
            this.closeButton = new Button();
            this.valueInput = new NumericUpDown();
            this.valueLabel = new Label();
            this.valueInput.BeginInit();
            base.SuspendLayout();
            this.cancelButton.Location = new Point(0x94, 0x67);
            this.cancelButton.Name = EmbeddedStrings.ReadString(4924);
            this.cancelButton.Size = new Size(0x4b, 0x17);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = EmbeddedStrings.ReadString(4943);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.CancelButtonClick);
            this.closeButton.Location = new Point(0x19, 0x67);
            this.closeButton.Name = EmbeddedStrings.ReadString(4908);
            this.closeButton.Size = new Size(0x4b, 0x17);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = EmbeddedStrings.ReadString(11184);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.CloseButtonClick);
            this.valueInput.Location = new Point(0x41, 0x16);
            this.valueInput.Name = EmbeddedStrings.ReadString(91178);
            this.valueInput.Size = new Size(120, 20);
            this.valueInput.TabIndex = 4;
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new Point(0x19, 60);
            this.valueLabel.Name = EmbeddedStrings.ReadString(91205);
            this.valueLabel.Size = new Size(0, 13);
            this.valueLabel.TabIndex = 5;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0xfd, 150);
            base.Controls.Add(this.valueLabel);
            base.Controls.Add(this.valueInput);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.closeButton);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = EmbeddedStrings.ReadString(91242);
            this.Text = EmbeddedStrings.ReadString(91269);
            base.Load += new EventHandler(this.NumericEntryFormLoad);
            this.valueInput.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

/*
 * Shows a notice window with a title, six text lines, a zoomed picture, a checkbox and a Close
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace RadioControl {
    public class RfiNoticeForm : Form {
        private CheckBox dismissCheckBox;
        private Label lineLabel6;
        private PictureBox pictureBox;
        private Label lineLabel3;
        private Label lineLabel5;
        private Label lineLabel4;
        private Label lineLabel2;
        private Label lineLabel1;
        private Label titleLabel;
        private Button closeButton;
        private IContainer components = null;
        public RfiNoticeForm() {
            InitializeComponent();
        }
        private void closeButton_Click(object sender, EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// Runs on every close, whether from the Close button or the window's own close box. It
        /// writes the checkbox state to RFI_dismiss and saves the settings at once, so the choice
        /// persists.
        /// </summary>
        private void RfiNoticeForm_FormClosing(object sender, FormClosingEventArgs e) {
            ElmeLix.Properties.Settings.Default.RFI_dismiss = this.dismissCheckBox.Checked;
            ElmeLix.Properties.Settings.Default.Save();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RfiNoticeForm));
            this.dismissCheckBox = new CheckBox();
            this.lineLabel6 = new Label();
            this.lineLabel3 = new Label();
            this.lineLabel5 = new Label();
            this.lineLabel4 = new Label();
            this.lineLabel2 = new Label();
            this.lineLabel1 = new Label();
            this.titleLabel = new Label();
            this.pictureBox = new PictureBox();
            this.closeButton = new Button();
            ((ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            this.dismissCheckBox.AutoSize = true;
            this.dismissCheckBox.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75F, (FontStyle.Bold), (GraphicsUnit.Point), ((byte)(0)));
            this.dismissCheckBox.Location = new Point(47, 539);
            this.dismissCheckBox.Name = (EmbeddedStrings.ReadString(21350));
            this.dismissCheckBox.Size = new Size(145, 20);
            this.dismissCheckBox.TabIndex = 17;
            this.dismissCheckBox.Text = (EmbeddedStrings.ReadString(95784));
            this.dismissCheckBox.UseVisualStyleBackColor = true;
            this.lineLabel6.AutoSize = true;
            this.lineLabel6.Font = new Font(EmbeddedStrings.ReadString(2273), 12F, (FontStyle.Bold), (GraphicsUnit.Point), ((byte)(0)));
            this.lineLabel6.Location = new Point(11, 264);
            this.lineLabel6.Name = (EmbeddedStrings.ReadString(4730));
            this.lineLabel6.Size = new Size(460, 20);
            this.lineLabel6.TabIndex = 16;
            this.lineLabel6.Text = (EmbeddedStrings.ReadString(95817));
            this.lineLabel3.AutoSize = true;
            this.lineLabel3.Font = new Font(EmbeddedStrings.ReadString(2273), 12F, (FontStyle.Bold), (GraphicsUnit.Point), ((byte)(0)));
            this.lineLabel3.Location = new Point(11, 152);
            this.lineLabel3.Name = (EmbeddedStrings.ReadString(4607));
            this.lineLabel3.Size = new Size(638, 20);
            this.lineLabel3.TabIndex = 14;
            this.lineLabel3.Text = (EmbeddedStrings.ReadString(95936));
            this.lineLabel5.AutoSize = true;
            this.lineLabel5.Font = new Font(EmbeddedStrings.ReadString(2273), 12F, (FontStyle.Bold), (GraphicsUnit.Point), ((byte)(0)));
            this.lineLabel5.Location = new Point(11, 226);
            this.lineLabel5.Name = (EmbeddedStrings.ReadString(4513));
            this.lineLabel5.Size = new Size(745, 20);
            this.lineLabel5.TabIndex = 13;
            this.lineLabel5.Text = (EmbeddedStrings.ReadString(96098));
            this.lineLabel4.AutoSize = true;
            this.lineLabel4.Font = new Font(EmbeddedStrings.ReadString(2273), 12F, (FontStyle.Bold), (GraphicsUnit.Point), ((byte)(0)));
            this.lineLabel4.Location = new Point(11, 192);
            this.lineLabel4.Name = (EmbeddedStrings.ReadString(4390));
            this.lineLabel4.Size = new Size(709, 20);
            this.lineLabel4.TabIndex = 12;
            this.lineLabel4.Text = (EmbeddedStrings.ReadString(96278));
            this.lineLabel2.AutoSize = true;
            this.lineLabel2.Font = new Font(EmbeddedStrings.ReadString(2273), 12F, (FontStyle.Bold), (GraphicsUnit.Point), ((byte)(0)));
            this.lineLabel2.Location = new Point(8, 115);
            this.lineLabel2.Name = (EmbeddedStrings.ReadString(4296));
            this.lineLabel2.Size = new Size(899, 20);
            this.lineLabel2.TabIndex = 11;
            this.lineLabel2.Text = (EmbeddedStrings.ReadString(96450));
            this.lineLabel1.AutoSize = true;
            this.lineLabel1.Font = new Font(EmbeddedStrings.ReadString(2273), 12F, (FontStyle.Bold), (GraphicsUnit.Point), ((byte)(0)));
            this.lineLabel1.Location = new Point(7, 80);
            this.lineLabel1.Name = (EmbeddedStrings.ReadString(2397));
            this.lineLabel1.Size = new Size(644, 20);
            this.lineLabel1.TabIndex = 10;
            this.lineLabel1.Text = (EmbeddedStrings.ReadString(96684));
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 18F, (FontStyle.Bold), (GraphicsUnit.Point), ((byte)(0)));
            this.titleLabel.Location = new Point(371, 33);
            this.titleLabel.Name = (EmbeddedStrings.ReadString(2506));
            this.titleLabel.Size = new Size(116, 29);
            this.titleLabel.TabIndex = 9;
            this.titleLabel.Text = (EmbeddedStrings.ReadString(96844));
            this.pictureBox.Image = ((Image)(resources.GetObject(EmbeddedStrings.ReadString(43339))));
            this.pictureBox.Location = new Point(226, 303);
            this.pictureBox.Name = (EmbeddedStrings.ReadString(19583));
            this.pictureBox.Size = new Size(432, 213);
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 15;
            this.pictureBox.TabStop = false;
            this.closeButton.Location = new Point(784, 537);
            this.closeButton.Name = (EmbeddedStrings.ReadString(96861));
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 18;
            this.closeButton.Text = (EmbeddedStrings.ReadString(96876));
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += this.closeButton_Click;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(915, 592);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.dismissCheckBox);
            this.Controls.Add(this.lineLabel6);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.lineLabel3);
            this.Controls.Add(this.lineLabel5);
            this.Controls.Add(this.lineLabel4);
            this.Controls.Add(this.lineLabel2);
            this.Controls.Add(this.lineLabel1);
            this.Controls.Add(this.titleLabel);
            this.Name = (EmbeddedStrings.ReadString(96893));
            this.Text = (EmbeddedStrings.ReadString(96916));
            this.FormClosing += this.RfiNoticeForm_FormClosing;
            ((ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

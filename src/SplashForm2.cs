/*
 * A small black fixed tool window with one gold label, centered on screen once it is built. When
 * the SpeechEnable setting is on, the constructor calls CancelSpeech and then speaks an embedded
 * text.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace RadioControl {
    public class SplashForm2 : Form {
        private Label titleLabel;
        private IContainer components = null;
        public SplashForm2() {
            InitializeComponent();
            this.CenterToScreen();
            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(95650));
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.titleLabel = new Label();
            this.SuspendLayout();
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 14.25F, (FontStyle.Bold), (GraphicsUnit.Point), ((byte)(0)));
            this.titleLabel.ForeColor = Color.Gold;
            this.titleLabel.Location = new Point(28, 19);
            this.titleLabel.Name = (EmbeddedStrings.ReadString(2506));
            this.titleLabel.Size = new Size(344, 48);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = (EmbeddedStrings.ReadString(95488));
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(386, 88);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = (EmbeddedStrings.ReadString(95609));
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

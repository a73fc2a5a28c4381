/*
 * Borderless-looking status window: one gold bold label on black, with no control box, so the user
 * cannot close it from the title bar.
 */
namespace RadioControl
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ProgressForm : Form
    {
        private Label statusLabel;
        private IContainer components = null;

        public ProgressForm()
        {
            this.InitializeComponent();
            // Centering runs after InitializeComponent so the final client size is used.
            base.CenterToScreen();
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
            this.statusLabel = new Label();
            base.SuspendLayout();
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.statusLabel.ForeColor = Color.Gold;
            this.statusLabel.Location = new Point(12, 20);
            this.statusLabel.Name = EmbeddedStrings.ReadString(2506);
            this.statusLabel.Size = new Size(0x161, 0x18);
            this.statusLabel.TabIndex = 1;
            this.statusLabel.Text = EmbeddedStrings.ReadString(91362);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(0x181, 0x4c);
            this.ControlBox = false;
            base.Controls.Add(this.statusLabel);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = EmbeddedStrings.ReadString(91433);
            this.Text = EmbeddedStrings.ReadString(91462);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

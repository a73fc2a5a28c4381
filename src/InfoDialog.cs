using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Shown by the DX cluster window on its first run: OK goes on to the settings, Cancel closes
    /// the window.
    /// </summary>
    public class InfoDialog : Form
    {
        public InfoDialog(MainForm2 owner)
        {
            var okButton = new Button { DialogResult = DialogResult.OK, Text = "OK", Location = new System.Drawing.Point(12, 12) };
            var cancelButton = new Button { DialogResult = DialogResult.Cancel, Text = "Cancel", Location = new System.Drawing.Point(100, 12) };
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(190, 50);
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }
    }
}

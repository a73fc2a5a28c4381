using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The dialog in which the radio windows take a frequency typed by the user (Ctrl+E): a box
    /// and OK and Cancel; Frequency is the text typed, in kHz.
    /// </summary>
    public class FrequencyEntryForm : Form
    {
        private readonly TextBox frequencyBox = new TextBox { Location = new Point(12, 12), Width = 200 };

        public FrequencyEntryForm(Form owner)
        {
            Owner = owner;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(224, 76);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(56, 42) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(137, 42) };
            Controls.AddRange(new Control[] { frequencyBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string Frequency => frequencyBox.Text;
    }
}

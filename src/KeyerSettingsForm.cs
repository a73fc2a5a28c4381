using System;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The keyer set-up dialog the terminal opens: the keyer's serial port (WKComport) and whether
    /// the keyer's speed pot sets the speed (WKSpeedEnable). OK saves both; with the speed pot on,
    /// the terminal is told to lock its speed slider (IsFrequencyLocked), as it does at start.
    /// </summary>
    public class KeyerSettingsForm : Form
    {
        private readonly TerminalForm terminalForm;
        private readonly ComboBox portBox = new ComboBox();
        private readonly CheckBox speedPotBox = new CheckBox();

        public KeyerSettingsForm(TerminalForm terminal)
        {
            terminalForm = terminal;
            portBox.SetBounds(10, 10, 150, 21);
            portBox.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            portBox.Text = ElmeLix.Properties.Settings.Default.WKComport;
            speedPotBox.SetBounds(170, 10, 20, 21);
            speedPotBox.Checked = ElmeLix.Properties.Settings.Default.WKSpeedEnable;
            var okButton = new Button { Text = "OK" };
            okButton.SetBounds(10, 40, 75, 23);
            okButton.Click += OkButton_Click;
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancelButton.SetBounds(95, 40, 75, 23);
            Controls.AddRange(new Control[] { portBox, speedPotBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(200, 75);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            ElmeLix.Properties.Settings.Default.WKComport = portBox.Text;
            ElmeLix.Properties.Settings.Default.WKSpeedEnable = speedPotBox.Checked;
            ElmeLix.Properties.Settings.Default.Save();
            terminalForm.IsFrequencyLocked = speedPotBox.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

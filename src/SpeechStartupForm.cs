using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    /// <summary>
    /// Asked once, when the setup window first opens: whether the program speaks. The answer is
    /// kept in the SpeechEnable setting when the dialog closes.
    /// </summary>
    public class SpeechStartupForm : Form
    {
        private readonly CheckBox speechCheckBox;
        private readonly Button okButton;

        public SpeechStartupForm(MainForm7 setupForm)
        {
            speechCheckBox = new CheckBox { Text = "Speech", Checked = Settings.Default.SpeechEnable, Left = 20, Top = 20 };
            okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 20, Top = 60 };
            Controls.Add(speechCheckBox);
            Controls.Add(okButton);
            AcceptButton = okButton;
            ClientSize = new System.Drawing.Size(240, 100);
            StartPosition = FormStartPosition.CenterScreen;
            Text = setupForm.Text;
            FormClosing += SaveAnswer;
        }

        private void SaveAnswer(object sender, FormClosingEventArgs e)
        {
            Settings.Default.SpeechEnable = speechCheckBox.Checked;
            Settings.Default.Save();
        }
    }
}

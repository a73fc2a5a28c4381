using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Picks the font and colours of the terminal's send box. It starts from the SendFont,
    /// SendFontColor and SendFontBackColor settings; Save stores the choice in them and sets save,
    /// after which the terminal takes sendFont, sendForeColor and sendBackColor.
    /// </summary>
    public class SendStyleForm : Form
    {
        public bool save;
        public Font sendFont = ElmeLix.Properties.Settings.Default.SendFont;
        public Color sendForeColor = ElmeLix.Properties.Settings.Default.SendFontColor;
        public Color sendBackColor = ElmeLix.Properties.Settings.Default.SendFontBackColor;

        public SendStyleForm()
        {
            AddButton("Font", 10, (s, e) => { using (var d = new FontDialog { Font = sendFont, Color = sendForeColor, ShowColor = true }) if (d.ShowDialog() == DialogResult.OK) { sendFont = d.Font; sendForeColor = d.Color; } });
            AddButton("Back colour", 85, (s, e) => { using (var d = new ColorDialog { Color = sendBackColor }) if (d.ShowDialog() == DialogResult.OK) sendBackColor = d.Color; });
            AddButton("Save", 160, OnSaveClick);
            AddButton("Cancel", 235, (s, e) => Close());
            ClientSize = new Size(320, 45);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
        }

        private void AddButton(string text, int x, EventHandler onClick)
        {
            var button = new Button { Text = text };
            button.SetBounds(x, 10, 70, 23);
            button.Click += onClick;
            Controls.Add(button);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            ElmeLix.Properties.Settings.Default.SendFont = sendFont;
            ElmeLix.Properties.Settings.Default.SendFontColor = sendForeColor;
            ElmeLix.Properties.Settings.Default.SendFontBackColor = sendBackColor;
            ElmeLix.Properties.Settings.Default.Save();
            save = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

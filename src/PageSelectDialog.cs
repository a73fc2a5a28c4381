using System;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Lets the user pick one choice of a list-type menu item in RadioMenuForm2. The choices come
    /// from column 2 of the selected item's row, the option list that ApplyCodeToTable reads:
    /// entries separated by commas, each a key, the separator and the text. After OK, resultIndex
    /// holds the chosen key and resultText its text.
    /// </summary>
    public class PageSelectDialog : Form
    {
        private readonly RadioMenuForm2 menuForm;
        private readonly ListBox choiceList = new ListBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        public string resultText = "";
        public string resultIndex = "";

        public PageSelectDialog(RadioMenuForm2 form)
        {
            menuForm = form;
            choiceList.Dock = DockStyle.Top;
            choiceList.Height = 160;
            choiceList.DoubleClick += OkButton_Click;
            okButton.Text = "OK";
            okButton.SetBounds(26, 170, 75, 23);
            okButton.Click += OkButton_Click;
            cancelButton.Text = "Cancel";
            cancelButton.SetBounds(149, 170, 75, 23);
            cancelButton.DialogResult = DialogResult.Cancel;
            ClientSize = new System.Drawing.Size(250, 205);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Controls.AddRange(new Control[] { choiceList, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Load += PageSelectDialog_Load;
        }

        /// <summary>
        /// Menu numbers are 1-based and rows 0-based, so menu 1 reads row 0. A bad menu number or
        /// a missing row leaves the list empty.
        /// </summary>
        private void PageSelectDialog_Load(object sender, EventArgs e)
        {
            try
            {
                int row = Convert.ToInt32(menuForm.selectedChannel) - 1;
                string options = Convert.ToString(menuForm.GetCellValue(row, 2));
                foreach (string entry in options.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    choiceList.Items.Add(entry.Trim());
            }
            catch (Exception)
            {
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (choiceList.SelectedItem == null)
                return;
            string entry = choiceList.SelectedItem.ToString();
            string separator = EmbeddedStrings.ReadString(11169);
            int split = separator.Length == 0 ? -1 : entry.IndexOf(separator, StringComparison.Ordinal);
            resultIndex = split < 0 ? Convert.ToString(choiceList.SelectedIndex) : entry.Substring(0, split);
            resultText = split < 0 ? entry : entry.Substring(split + separator.Length);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

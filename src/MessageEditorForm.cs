/*
 * Edits ten terminal messages, each a prefix and an appended text held in a pair of text boxes,
 * and keeps them in an XML file whose path is remembered in application settings. On load the form
 * reloads the remembered file, and Open loads a different one. Save and Save As copy the boxes
 * into the message array and a data table, write that table inside a DataSet named
 * TerminalMessages, reload the written file into the boxes, and close the form. The message array
 * is the shared staging area between the boxes and the file.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MessageEditorForm : Form
    {
        // Public Member Variables
        public string[,] _messageArray
        {
            // The getter returns the backing array itself, so a caller holding it sees later
            // writes made by the load and save paths.
            get { return messageArray; }
            set { messageArray = value; }
        }
        // Private Member Variables
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string[,] messageArray;
        private Color primaryColor;
        private Color secondaryColor;

        public MessageEditorForm()
        {
            InitializeComponent();
            // Sixteen name/text rows are allocated, but the load and save paths only fill rows 0
            // to 9.
            _messageArray = new string[16, 2];
        }

        private void MessageEditorForm_Load(object sender, EventArgs e)
        {
            string fileName = ElmeLix.Properties.Settings.Default.TerminalMessageFileName;
            // Load from previously loaded file
            if (!string.IsNullOrEmpty(fileName))
            {
                LoadMessagesFile(fileName);
                // Only the part after the last backslash is shown: "C:\msgs\a.xml" gives
                // "File:a.xml", and a name with no backslash gives LastIndexOf -1 + 1 = 0, so the
                // whole name is shown.
                fileNameLabel.Text = "File:" + fileName.Substring(fileName.LastIndexOf('\\') + 1);
            }
        }
        #region File button methods

        private void saveAsButton_Click(object sender, EventArgs e)
        {
            // Save Files
            CopyMessagesToArray();   // copy messages from textboxes to message array

            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "xml files (*.xml)|*.xml";
            // The dialog starts at the remembered path, which may be empty.
            fileDialog.FileName = ElmeLix.Properties.Settings.Default.TerminalMessageFileName;
            DialogResult result = fileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {
                    // LoadMessagesFile accepts a file only when this DataSet name comes back as
                    // the root element.
                    DataSet dataSet = new DataSet("TerminalMessages");

                    dataSet.Tables.Add(messagesTable);
                    dataSet.WriteXml(fileDialog.FileName);

                    ElmeLix.Properties.Settings.Default.TerminalMessageFileName = fileDialog.FileName;
                    ElmeLix.Properties.Settings.Default.Save();
                    // Reloading pushes the written content back through the load conversion into
                    // the boxes. The returned status is not checked here.
                    string loadResult = LoadMessagesFile(fileDialog.FileName);
                }
                catch
                {
                    // Any failure while writing, persisting the setting or reloading ends up here.
                    DialogResult messageResult = MessageBox.Show("Error writing file... Try another file name may be write protected folder or in use by another process.");
                }
            }
            // The form closes whether or not the dialog was confirmed or the write succeeded.
            Close();
        }

        /// <summary>
        /// Each call adds the Name and Line columns to messagesTable. Then, for boxes 1 to 10, it
        /// fills array row i-1 and appends a matching table row. Each "\n" in the appended text
        /// becomes "\r\n", so "A\nB" is stored as "A\r\nB". The returned rows kept in locals are
        /// not used.
        /// </summary>
        private void CopyMessagesToArray() // copy messages from textboxes to message array
        {
            DataColumn nameColumn = messagesTable.Columns.Add("Name", typeof(string));
            DataColumn lineColumn = messagesTable.Columns.Add("Line", typeof(string));
            _messageArray[0, 0] = prefixTextBox1.Text;
            string text = appendedTextBox1.Text.Replace("\n", "\r\n");
            _messageArray[0, 1] = text;
            DataRow row1 = messagesTable.Rows.Add(prefixTextBox1.Text, text);
            _messageArray[1, 0] = prefixTextBox2.Text;
            text = appendedTextBox2.Text.Replace("\n", "\r\n");
            _messageArray[1, 1] = text;
            messagesTable.Rows.Add(prefixTextBox2.Text, text);
            _messageArray[2, 0] = prefixTextBox3.Text;
            text = appendedTextBox3.Text.Replace("\n", "\r\n");
            _messageArray[2, 1] = text;
            DataRow row3 = messagesTable.Rows.Add(prefixTextBox3.Text, text);
            _messageArray[3, 0] = prefixTextBox4.Text;
            text = appendedTextBox4.Text.Replace("\n", "\r\n");
            _messageArray[3, 1] = text;
            messagesTable.Rows.Add(prefixTextBox4.Text, text);
            _messageArray[4, 0] = prefixTextBox5.Text;
            text = appendedTextBox5.Text.Replace("\n", "\r\n");
            _messageArray[4, 1] = text;
            messagesTable.Rows.Add(prefixTextBox5.Text, text);
            _messageArray[5, 0] = prefixTextBox6.Text;
            text = appendedTextBox6.Text.Replace("\n", "\r\n");
            _messageArray[5, 1] = text;
            DataRow row6 = messagesTable.Rows.Add(prefixTextBox6.Text, text);
            _messageArray[6, 0] = prefixTextBox7.Text;
            text = appendedTextBox7.Text.Replace("\n", "\r\n");
            _messageArray[6, 1] = text;
            DataRow row7 = messagesTable.Rows.Add(prefixTextBox7.Text, text);
            _messageArray[7, 0] = prefixTextBox8.Text;
            text = appendedTextBox8.Text.Replace("\n", "\r\n");
            _messageArray[7, 1] = text;
            DataRow row8 = messagesTable.Rows.Add(prefixTextBox8.Text, text);
            _messageArray[8, 0] = prefixTextBox9.Text;
            text = appendedTextBox9.Text.Replace("\n", "\r\n");
            _messageArray[8, 1] = text;
            DataRow row9 = messagesTable.Rows.Add(prefixTextBox9.Text, text);
            _messageArray[9, 0] = prefixTextBox10.Text;
            text = appendedTextBox10.Text.Replace("\n", "\r\n");
            _messageArray[9, 1] = text;
            messagesTable.Rows.Add(prefixTextBox10.Text, text);
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            // Select and open File
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "xml files (*.xml)|*.xml";
            DialogResult result = fileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                // A confirmed dialog with an empty name is ignored.
                if (fileDialog.FileName.Length == 0)
                {
                    return;
                }
                string fileName = fileDialog.FileName;
                string loadResult = LoadMessagesFile(fileName);
                if (loadResult != "error")
                {
                    fileNameLabel.Text = "File:" + fileName.Substring(fileName.LastIndexOf('\\') + 1);
                    // The setting changes only in memory here and is persisted only when a save
                    // path calls Save.
                    ElmeLix.Properties.Settings.Default.TerminalMessageFileName = fileName;
                }
                else
                {
                    // Clearing the path on failure makes a later Save fall through to Save As.
                    ElmeLix.Properties.Settings.Default.TerminalMessageFileName = string.Empty;
                    fileNameLabel.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns "OK" or "error" and shows its own message on failure. The file needs a
        /// TerminalMessages root and a TerminalMessagesTable with at least ten rows that have Name
        /// and Line columns. A missing table or too few rows throws inside the loop and is caught.
        /// By then, earlier array rows may already be overwritten while the text boxes stay
        /// unchanged.
        /// </summary>
        private string LoadMessagesFile(string fileName)
        {
            try
            {
                DataSet messages = new DataSet();
                messages.ReadXml(fileName);

                bool success = false;
                // With no schema given, ReadXml takes DataSetName from the root element, so this
                // rejects XML with any other root.
                if (messages.DataSetName == "TerminalMessages")
                    success = true;
                if (success)
                {
                    DataTable table = messages.Tables["TerminalMessagesTable"];
                    string line;
                    for (int i = 0; i < 10; ++i)
                    {
                        _messageArray[i, 0] = table.Rows[i]["Name"].ToString();
                        line = table.Rows[i]["Line"].ToString();
                        // This reverses the save conversion, so "A\r\nB" is shown as "A\nB".
                        _messageArray[i, 1] = line.Replace("\r\n", "\n");
                    }
                    // The boxes are filled only after all ten rows were read without error.
                    prefixTextBox1.Text = _messageArray[0, 0];
                    appendedTextBox1.Text = _messageArray[0, 1];
                    prefixTextBox2.Text = _messageArray[1, 0];
                    appendedTextBox2.Text = _messageArray[1, 1];
                    prefixTextBox3.Text = _messageArray[2, 0];
                    appendedTextBox3.Text = _messageArray[2, 1];
                    prefixTextBox4.Text = _messageArray[3, 0];
                    appendedTextBox4.Text = _messageArray[3, 1];
                    prefixTextBox5.Text = _messageArray[4, 0];
                    appendedTextBox5.Text = _messageArray[4, 1];
                    prefixTextBox6.Text = _messageArray[5, 0];
                    appendedTextBox6.Text = _messageArray[5, 1];
                    prefixTextBox7.Text = _messageArray[6, 0];
                    appendedTextBox7.Text = _messageArray[6, 1];
                    prefixTextBox8.Text = _messageArray[7, 0];
                    appendedTextBox8.Text = _messageArray[7, 1];
                    prefixTextBox9.Text = _messageArray[8, 0];
                    appendedTextBox9.Text = _messageArray[8, 1];
                    prefixTextBox10.Text = _messageArray[9, 0];
                    appendedTextBox10.Text = _messageArray[9, 1];
                    return "OK";
                }

                // The file parsed but had the wrong root, so nothing was changed.
                MessageBox.Show("Please open a valid file.");
                return "error";
            }
            catch (Exception)
            {
                DialogResult messageResult = MessageBox.Show("Please open a valid file.");
                return "error";
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        private void saveButton_Click(object sender, EventArgs e)
        {
            // A remembered path means the file is overwritten in place without a dialog.
            if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.TerminalMessageFileName))
            {
                CopyMessagesToArray();   // copy messages from textboxes to message array
                try
                {
                    string fileName = ElmeLix.Properties.Settings.Default.TerminalMessageFileName;
                    DataSet dataSet = new DataSet("TerminalMessages");
                    dataSet.Tables.Add(messagesTable);
                    dataSet.WriteXml(fileName);

                    ElmeLix.Properties.Settings.Default.Save();
                    // As in Save As, the written file is reloaded into the boxes, and its status
                    // is ignored.
                    string loadResult = LoadMessagesFile(fileName);
                }
                catch
                {
                    MessageBox.Show("Error writing file.");
                }
            }
            else
            {
                // With no remembered path, the Save As handler runs instead. It shows its own
                // dialog and closes the form itself.
                saveAsButton.PerformClick();
                // file not opened so first force a save as
            }
            // Reached after either branch, so the form closes even after a write error.
            Close();
        }

        private void MessageEditorForm_Shown(object sender, EventArgs e)
        {
            Color[] colors = new Color[4];
            // The array returned here replaces the one allocated above; only its first two entries
            // are kept.
            colors = SkinPalette.GetSkinColors(mainPanel);
            primaryColor = colors[0];
            secondaryColor = colors[1];
        }
    }
}

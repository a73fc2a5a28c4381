/*
 * Loads an XML file the user picks into a new DataSet and, depending on the form's current mode,
 * writes the first 18 rows of its first table to settings, then refreshes the readings.
 * ImportFromFile prepares a folder under the user's Documents and opens filePicker with a preset
 * name. It reads the file and checks the first table's name against the name expected for the
 * current mode. For each row it then builds strings from columns 0 and 1 for appSettings. The
 * dataSet and dataTable fields are replaced on each import and keep the last loaded data.
 * Exceptions not handled inside a mode branch end in a message box that shows the exception.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm5 : Form
    {
        #region "Methods"

        #region "Event Handlers"

        /// <summary>
        /// Returns without writing settings when the dialog is cancelled, when no mode matches, or
        /// when the table name does not match the mode; in the last case it first shows a message.
        /// </summary>
        private void ImportFromFile(object sender, EventArgs e)
        {
            try
            {
                // The field is replaced before the dialog opens, so a cancelled import still
                // leaves dataSet empty.
                dataSet = new DataSet();
                string fileName;

                //*** User's Documents folder:
                string documentsFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                //*** Create a destination folder name:
                string destinationFolder = System.IO.Path.Combine(documentsFolder, EmbeddedStrings.ReadString(222));

                //*** Create the destination folder as necessary:
                System.IO.DirectoryInfo folderInfo = System.IO.Directory.CreateDirectory(destinationFolder);

                // The preset name is the folder path with an embedded string appended by plain
                // concatenation.
                filePicker.FileName = destinationFolder + EmbeddedStrings.ReadString(53743);
                DialogResult result = filePicker.ShowDialog();

                if (result == DialogResult.OK)
                {
                    fileName = filePicker.FileName;
                    // ReadXml builds tables from the file; a malformed file throws and is reported
                    // by the outer catch.
                    XmlReadMode readMode = dataSet.ReadXml(fileName);

                    // Only the first table is checked; a file that yields no tables throws here
                    // and reaches the outer catch.
                    string tableName = dataSet.Tables[0].TableName;

                    // currentMode is compared with a different embedded string in each branch, and
                    // only the first match runs. Each branch checks the table name, copies 18
                    // rows, then waits and refreshes.
                    if (currentMode == EmbeddedStrings.ReadString(42068))
                    {
                        // A mismatched table name stops the import before any setting is written,
                        // so a file meant for another mode changes nothing.
                        if (tableName != EmbeddedStrings.ReadString(152771))
                        {
                            DialogResult answer = MessageBox.Show(EmbeddedStrings.ReadString(152836));
                            return;
                        }
                        dataTable = dataSet.Tables[0];
                        // Rows 0 to 17 are read unconditionally. With fewer than 18 rows, the read
                        // of the missing row throws after the earlier rows were already written,
                        // and the outer catch reports it.
                        for (int i = 0; i < 18; i++)
                        {
                            // Each row gives two calls: WriteSetting gets prefix + column 0 +
                            // column 1 + suffix, and ApplyFilter gets the same string without
                            // column 1. For example, columns "A" and "5" give prefix+"A5"+suffix
                            // and prefix+"A"+suffix.
                            appSettings.WriteSetting(EmbeddedStrings.ReadString(51583) + dataTable.Rows[i][0].ToString() + dataTable.Rows[i][1].ToString() + EmbeddedStrings.ReadString(18086));
                            appSettings.ApplyFilter(EmbeddedStrings.ReadString(51583) + dataTable.Rows[i][0].ToString() + EmbeddedStrings.ReadString(18086));
                            // The 100 ms pause runs on the UI thread, so this loop takes at least
                            // 1.8 seconds.
                            System.Threading.Thread.Sleep(100);
                        }
                        // After the rows are written, both radio buttons are clicked in this
                        // order, which runs their Click handlers.
                        primaryRadio.PerformClick();
                        secondaryRadio.PerformClick();
                        // DoEvents between the sleeps lets pending window messages run. About one
                        // second passes before the first of three RefreshReadings calls.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        RefreshReadings();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        RefreshReadings();
                        Application.DoEvents();
                        RefreshReadings();
                    }
                    else if (currentMode == EmbeddedStrings.ReadString(42139))
                    {
                        // Unlike the first branch, this one has no per-row pause and clicks no
                        // radio buttons; it waits two seconds before the first refresh.
                        if (tableName != EmbeddedStrings.ReadString(152905))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(152970));
                            return;
                        }
                        dataTable = dataSet.Tables[0];
                        for (int i = 0; i < 18; i++)
                        {
                            appSettings.WriteSetting(EmbeddedStrings.ReadString(51583) + dataTable.Rows[i][0].ToString() + dataTable.Rows[i][1].ToString() + EmbeddedStrings.ReadString(18086));
                            appSettings.ApplyFilter(EmbeddedStrings.ReadString(51583) + dataTable.Rows[i][0].ToString() + EmbeddedStrings.ReadString(18086));
                        }
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                        RefreshReadings();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        RefreshReadings();
                    }
                    else if (currentMode == EmbeddedStrings.ReadString(42041))
                    {
                        if (tableName != EmbeddedStrings.ReadString(153039))
                        {
                            DialogResult answer = MessageBox.Show(EmbeddedStrings.ReadString(153104));
                            return;
                        }
                        // Any exception in this block, including one from a table with fewer than
                        // 18 rows, is caught by the empty catch below. The method then ends
                        // without a message, keeping the rows already written.
                        try
                        {
                            dataTable = dataSet.Tables[0];
                            for (int i = 0; i < 18; i++)
                            {
                                appSettings.WriteSetting(EmbeddedStrings.ReadString(51583) + dataTable.Rows[i][0].ToString() + dataTable.Rows[i][1].ToString() + EmbeddedStrings.ReadString(18086));
                                appSettings.ApplyFilter(EmbeddedStrings.ReadString(51583) + dataTable.Rows[i][0].ToString() + EmbeddedStrings.ReadString(18086));
                            }
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                            RefreshReadings();
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(500);
                            RefreshReadings();
                            Application.DoEvents();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if (currentMode == EmbeddedStrings.ReadString(20245))
                    {
                        if (tableName != EmbeddedStrings.ReadString(153173))
                        {
                            DialogResult answer = MessageBox.Show(EmbeddedStrings.ReadString(153232));
                            return;
                        }
                        try
                        {
                            dataTable = dataSet.Tables[0];
                            for (int i = 0; i < 18; i++)
                            {
                                // This branch and the next call only WriteSetting, not
                                // ApplyFilter, for each row, with a 100 ms pause after each.
                                appSettings.WriteSetting(EmbeddedStrings.ReadString(51583) + dataTable.Rows[i][0].ToString() + dataTable.Rows[i][1].ToString() + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(100);
                            }
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                            RefreshReadings();
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(500);
                            RefreshReadings();
                            Application.DoEvents();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if (currentMode == EmbeddedStrings.ReadString(20266))
                    {
                        // Same steps as the previous branch, with a different mode, expected table
                        // name and message.
                        if (tableName != EmbeddedStrings.ReadString(153293))
                        {
                            DialogResult answer = MessageBox.Show(EmbeddedStrings.ReadString(153354));
                            return;
                        }
                        try
                        {
                            dataTable = dataSet.Tables[0];
                            for (int i = 0; i < 18; i++)
                            {
                                appSettings.WriteSetting(EmbeddedStrings.ReadString(51583) + dataTable.Rows[i][0].ToString() + dataTable.Rows[i][1].ToString() + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(100);
                            }
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                            RefreshReadings();
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(500);
                            RefreshReadings();
                            Application.DoEvents();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else
                {
                    // Cancelling the dialog returns without reading anything.
                    return;
                }
            }
            catch (Exception ex)
            {
                // The message joins an embedded prefix with the exception's ToString(), which
                // includes its type, message and stack trace.
                DialogResult answer = MessageBox.Show(EmbeddedStrings.ReadString(53967) + ex);
                return;
            }
        }
        #endregion
        #endregion
    }
}

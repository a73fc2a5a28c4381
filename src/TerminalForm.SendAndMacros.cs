using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Resources;
using System.Windows.Forms;
using System.IO.Ports;
using System.Media;
using Properties = ElmeLix.Properties;



namespace RadioControl
{
    public partial class TerminalForm : Form
    {

        private void SaveTerminalMessages()
        {
            // reset message database used by program in Grid;
            try
            {
                // Reset drops the old columns as well as the rows, so the two Columns.Add calls
                // below can run on every save without a duplicate-column error.
                historyTable.Reset();
                historyTable.TableName = EmbeddedStrings.ReadString(49923);
                DataColumn A = historyTable.Columns.Add(EmbeddedStrings.ReadString(49888), typeof(string));
                DataColumn B = historyTable.Columns.Add(EmbeddedStrings.ReadString(49899), typeof(string));		// add the new set of messages;

                // Rows follow the order of buttonTips, so the first ten rows of the saved file map
                // back to the ten buttons by index. Column 0 holds the button label and column 1
                // the message text.
                DataRow R00 = historyTable.Rows.Add(new object[] { buttonTips[0, 0], buttonTips[0, 1] });
                DataRow R01 = historyTable.Rows.Add(new object[] { buttonTips[1, 0], buttonTips[1, 1] });
                DataRow R02 = historyTable.Rows.Add(new object[] { buttonTips[2, 0], buttonTips[2, 1] });
                DataRow R03 = historyTable.Rows.Add(new object[] { buttonTips[3, 0], buttonTips[3, 1] });
                DataRow R04 = historyTable.Rows.Add(new object[] { buttonTips[4, 0], buttonTips[4, 1] });

                DataRow R05 = historyTable.Rows.Add(new object[] { buttonTips[5, 0], buttonTips[5, 1] });
                DataRow R06 = historyTable.Rows.Add(new object[] { buttonTips[6, 0], buttonTips[6, 1] });
                DataRow R07 = historyTable.Rows.Add(new object[] { buttonTips[7, 0], buttonTips[7, 1] });
                DataRow R08 = historyTable.Rows.Add(new object[] { buttonTips[8, 0], buttonTips[8, 1] });
                DataRow R09 = historyTable.Rows.Add(new object[] { buttonTips[9, 0], buttonTips[9, 1] });

                // With no stored file name the table is still rebuilt in memory, but nothing is
                // written and the settings are not saved.
                if (!string.IsNullOrEmpty(Properties.Settings.Default.TerminalMessageFileName))
                {
                    string fileName = Properties.Settings.Default.TerminalMessageFileName;
                    try
                    {
                        // A DataTable can belong to only one DataSet at a time. It is added here
                        // and removed again after writing, so the next save can add it to a new
                        // DataSet.
                        string keyerMessageFile = fileName;
                        // write messages to a XML file;
                        DataSet ds = new DataSet(EmbeddedStrings.ReadString(49808));
                        // add the datatable to the dataset;
                        if (historyTable.DataSet != null) historyTable.DataSet.Tables.Remove(historyTable);
                        ds.Tables.Add(historyTable);
                        // then complete the file with the data from the dataset;
                        ds.WriteXml(keyerMessageFile);
                        // save the setting to the local user .config
                        Properties.Settings.Default.Save();
                        // remove the datatable so it can be created again and filled from a stored file at startup;
                        ds.Tables.Remove(historyTable);
                        // This runs only after a successful write. If WriteXml throws, control
                        // jumps to the message box and the table stays attached to the DataSet.
                        ApplyButtonTips();
                    }
                    catch
                    {
                        // Any failure while writing the file or saving the settings ends here, so
                        // the operator sees a message instead of an exception.
                        DialogResult dr =
                            MessageBox.Show(EmbeddedStrings.ReadString(118994));
                    }
                }
            }
            catch
            {
            }

        }
        private void OnFormShown(object sender, EventArgs e)
        {
            // check to see if the setting exists for setting CW mode and associating it with a terminal message;

            if (Properties.Settings.Default.AssignTerminalFileToMode)
            {
                if (!string.IsNullOrEmpty(Properties.Settings.Default.CWTerminalFile))
                {

                    // The file is loaded first. Storing its name afterwards makes later saves from
                    // SaveTerminalMessages write back to this CW file.
                    LoadConfig(Properties.Settings.Default.CWTerminalFile);
                    Properties.Settings.Default.TerminalMessageFileName = Properties.Settings.Default.CWTerminalFile;
                    ApplyButtonTips();
                }
            }
            CityBox.Text = EmbeddedStrings.ReadString(118429);
            NameBox.Text = EmbeddedStrings.ReadString(118436);

            if (isBusy)
            {
                // A send left running from an earlier session is reset, so the transmit button
                // starts out idle.
                ResetSendButton(null);
            }
            clearButton.Enabled = true;
            // The same command is sent twice with a 50 ms gap in between. The order and the pause
            // are kept as they are.
            Config.ApplyFilter(EmbeddedStrings.ReadString(119045));
            Thread.Sleep(50);
            Config.ApplyFilter(EmbeddedStrings.ReadString(119045));
        }

        private void SendText(string text)
        {
            // processes the message string sent from serial port or paste event;

            if (text != null)
            {

                text = ExpandMacros(text);
                int length = text.Length;
                // Every character of the expanded text is added to the count, including characters
                // the RTTY filter below drops.
                RetryAttempts += length;
                string SINGLE;
                for (int i1 = 0; i1 < length; i1++)
                {
                    // In this mode each character is filtered and upper-cased before it is shown
                    // and recorded. In every other mode the text goes through unchanged and is
                    // added to contactTable.
                    if (AutoRecord.Checked && callPrefix == EmbeddedStrings.ReadString(17680))
                    {
                        // all sent key-stokes are processed so we can restrict the use of certain characters in RTTY mode;
                        // if the incoming character happens to be a control character, then don't display it in the textbox;

                        logBox.Focus();

                        SINGLE = text.Substring(i1, 1);
                		// Convert.ToInt16 on a char gives its UTF-16 code. Only codes 32 to 123
                		// pass, which drops control characters and anything above '{'.
                		short asciiValue = Convert.ToInt16(Convert.ToChar(SINGLE)); // convert characters to their ascii values to decide what to do;
                        if (asciiValue > 31 && asciiValue <= 123)
                        {
                        	// These codes are excluded: 33 '!', 35 '#', 36 '$', 37 '%', 38 '&', 42
                        	// '*', 94 '^' and 95 '_'. Those characters are never shown or recorded
                        	// in this mode.
                        	if (asciiValue != 33 && asciiValue != 42 && asciiValue != 35 
                                && asciiValue != 36 && asciiValue != 37 && asciiValue != 38 
                                && asciiValue != 94 && asciiValue != 95 )
                            {
                                logBox.AppendText(SINGLE.ToUpper());
                                RecordEntry(SINGLE.ToUpper());
                            }
                        }
                    }
                    else
                    {
                        logBox.Focus();
                        SINGLE = text.Substring(i1, 1);
                        logBox.AppendText(SINGLE);
                        contactTable.Rows.Add(new object[] { SINGLE });
                    }
                }
                // Setting the idle text first makes PerformClick take the start branch of
                // OnTransmitToggleClick, because that handler compares against this exact text.
                connectButton.Text = EmbeddedStrings.ReadString(80984);
                connectButton.PerformClick(); // reset the start button;

            }
        }
        private string ExpandMacros(string text) {
            // Everything is upper-cased before any match, so the placeholder strings below must be
            // upper case to be found. The typed text itself is sent in upper case.
            text = text.ToUpper();	// convert all characters sent to be upper case characters;
            // check to see if callsign escape sequence has been sent before displaying the char sent;
            if (text.Contains(EmbeddedStrings.ReadString(119054)))
            {
                // With an empty callsign box the placeholder is removed rather than left in the
                // outgoing text.
                if (CallsignBox.Text != ""){
                    text = text.Replace(EmbeddedStrings.ReadString(119071), CallsignBox.Text);
                    // write callsign into message;
                    }
                else {
                    text = text.Replace(EmbeddedStrings.ReadString(119071), "");
                    }
            }
            // Placeholders are replaced one after another. Text inserted by an earlier step, such
            // as a city or callsign, is searched again by the later checks.
            if (text.Contains(EmbeddedStrings.ReadString(119092))){
            text = text.Replace(EmbeddedStrings.ReadString(119107), CityBox.Text);
                }
            if (text.Contains(EmbeddedStrings.ReadString(119126)))
            {
                text = text.Replace(EmbeddedStrings.ReadString(119126), "");

                // This placeholder starts the transmit toggle while the macros are still being
                // expanded, before SendText adds the text to the log.
                connectButton.Text = EmbeddedStrings.ReadString(80984);
                connectButton.PerformClick(); // reset the start button;

            }

            if (text.Contains(EmbeddedStrings.ReadString(119139)))
            {
                text = text.Replace(EmbeddedStrings.ReadString(119139), "");
                isConnected = true;
            }

            if (text.Contains(EmbeddedStrings.ReadString(17024)))
            {
                // The replacement depends on the mode. In the filtered mode the sequence is
                // removed; in every other mode it is swapped for another stored string.
                if (AutoRecord.Checked && callPrefix == EmbeddedStrings.ReadString(17680))
                {
                    text = text.Replace(EmbeddedStrings.ReadString(17024), "");
                }
                else
                {
                    text = text.Replace(EmbeddedStrings.ReadString(17024), EmbeddedStrings.ReadString(118737));
                }
            }

            if (text.Contains(EmbeddedStrings.ReadString(119154)))
            {
                // Escape character for Operator Call-sign received;

                string s3 = Properties.Settings.Default.OperatorCallsign;
                // With no operator callsign set, the placeholder is dropped and a message box is
                // shown, once per expanded text.
                if (s3 != ""){
                text = text.Replace(EmbeddedStrings.ReadString(119154), s3);	// remove the char and replace with string;
                    }
                else {
                	text = text.Replace(EmbeddedStrings.ReadString(119154), "");	// remove the char;
                    MessageBox.Show(EmbeddedStrings.ReadString(119173));
                }
            }
            if (text.Contains(EmbeddedStrings.ReadString(119311)))
            {
                try
            {
                // The log view, the rows behind it and the selected index are reset together, so
                // selectedRow never points past the emptied table.
                text = text.Replace(EmbeddedStrings.ReadString(119311), "");	// remove the event char;
                logBox.Clear();
                contactTable.Rows.Clear();
                selectedRow = 0;
            }
            catch (Exception)
            {
            }

              }
            if (text.Contains(EmbeddedStrings.ReadString(119330))){

                // The menu action runs before this placeholder is removed from the text.
                SettingsMenuItem2.PerformClick();
                text = text.Replace(EmbeddedStrings.ReadString(119330), "");
            }
            return text;
        }
        private void OnTransmitToggleClick(object sender, EventArgs e) {
            try
            {
                // The button text itself holds the toggle state. Code elsewhere sets this text
                // before calling PerformClick to choose which branch runs.
                if (connectButton.Text == EmbeddedStrings.ReadString(80984))
                {
                    connectButton.Text = EmbeddedStrings.ReadString(116613);

                    connectButton.ForeColor = highlightColor;
                    connectButton.FlatStyle = FlatStyle.Standard;
                    isBusy = true;

                    isSaving = true;
                    logBox.Focus();

                }
                else
                {

                    connectButton.Text = EmbeddedStrings.ReadString(80984);
                    connectButton.ForeColor = menuBackColor;
                    connectButton.FlatStyle = FlatStyle.Popup;
                    isBusy = false;

                    isSaving = false;

                    IsAutoLogging = true;

                    logBox.Focus();
                    if (AutoRecord.Checked && callPrefix == EmbeddedStrings.ReadString(17680))
                {
                    RetryAttempts = 0;
                    ErrorCount = 0;
                    // The encoder queue is cleared and then the encoder is reset after a pause.
                    // The sleep blocks the UI thread for the whole 500 ms.
                    InstanceHolder.Instance.WriteBytes(0x0A, 0, 0, 0, 1);
                    Thread.Sleep(500);	// allow time for the character to be sent;
                    InstanceHolder.Instance.ClearInput();
                    //remove strikethroughs from the text box;
                    int lengthAA = logBox.TextLength;
                    // This scans the log for struck-out characters, starting at index 2. At the
                    // first character that is not struck out, it deletes from there to the end and
                    // sets the counter past the limit to leave the loop.
                    for (int i111 = 1; i111 < lengthAA + 1; i111++)
                            // count to the length of the string;
                    {
                        logBox.Select(i111 + 1, 1);
                                // start at the second char sent (i +1) and select only 1 char;
                        if (logBox.SelectionFont.Style != FontStyle.Strikeout){
                            logBox.Select(i111 + 1, lengthAA);
                            // select from the beginning until the end;
                            logBox.SelectedText = "";
                            // erase the text;
                            i111 = lengthAA + 1;     // jump out of for loop;
                        }
                    } //end for;

                    // The caret goes to the end and the regular font is set, so new text is not
                    // drawn struck out.
                    logBox.SelectionStart = logBox.TextLength;
                        // move cusor to the end of the text;
                    logBox.SelectionFont = new Font(logBox.Font,
                        logBox.Font.Style | FontStyle.Regular);

                    int buffer_level = InstanceHolder.Instance.ReadSpeedPot();
                        // The displayed value is the buffer level minus 128 plus WKSpeedMin. For
                        // example, a level of 130 with a minimum of 10 shows 12.
                        string bufferString = EmbeddedStrings.ReadString(118462) + Convert.ToString(buffer_level - 128 + Properties.Settings.Default.WKSpeedMin);	// get buffer level and convert to string for display;
                        SetStatusText(bufferString);	// display the buffer level;
                    }	// end if;
                }	// end if rtty;
            }
            catch (Exception) {
            }
        }
        private void OnClearClick(object sender, EventArgs e) {
            // clear the text panel;
            try
            {
                logBox.Clear();
                contactTable.Rows.Clear();
                selectedRow = 0;
                if (AutoRecord.Checked && callPrefix == EmbeddedStrings.ReadString(17680))
                {
                    // restart the buffer - clear out the encoder queue;
                    InstanceHolder.Instance.WriteBytes(0x0A, 0, 0, 0, 1);
            // The pause is 250 ms here, half the wait used in the transmit toggle.
            Thread.Sleep(250);	// allow time for the character to be sent;
            InstanceHolder.Instance.ClearInput();
                }
                if (isBusy)
                {
                    ResetSendButton(null);
                }
            }
            catch (Exception) {
            }
        }
        /// <summary>
        /// Clearing helpOpen lets OnHelpClick open a new help window.
        /// </summary>
        public void OnHelpClosed() { // called from the HelpPreviewForm instance closing

            helpOpen = false;
        }
        public void OnQrzClosed() { // called from the QRZ  form to set the bool to false when the QRZ form closes;

            qrzOpen = false;
        }
        private void OnFormClosing(object sender, FormClosingEventArgs e) {
            // Save connection status so program can restart the serial port on restart;

            if (IsVerbose)
            {
                // This flag is read at the next start to decide whether to reconnect the keyer.
                Properties.Settings.Default.WKConnected = true; // indicates connection to wkserial was present at last close;

                InstanceHolder.Instance.Disconnect();
            }
            else
            {
                Properties.Settings.Default.WKConnected = false; // indicates that no connection to wkserial was present at last close;
            }
            if (isBusy == true)
            {
                // reset the start buttonn;
                connectButton.Text = EmbeddedStrings.ReadString(116613);
                // Any text other than the idle text makes PerformClick take the stop branch, so
                // the button returns to idle before transmission is stopped.
                connectButton.PerformClick();
                // Pending UI messages are processed so the toggle finishes before StopTransmit.
                Application.DoEvents();

                Config.Load();
            }
            isDirty = true; // turn off ports if port is open when window is closed;
            // CancelAsync throws InvalidOperationException when cancellation is not supported,
            // hence the check. It only requests a stop and does not wait for the worker to end.
            if (initWorker.WorkerSupportsCancellation == true)
            {
                initWorker.CancelAsync();	// stop the background process;

            }
            if (statusWorker.WorkerSupportsCancellation == true)
            {
                statusWorker.CancelAsync();	// stop the background process;

            }
            Config.Flush();
            Application.DoEvents();
            if (WindowState == FormWindowState.Minimized)
            {
                // A minimized window reports an off-screen location. Restoring it first keeps
                // off-screen coordinates out of the saved position.
                WindowState = FormWindowState.Normal;	// return to normal before closing or the settings will be remembered when the program restarts;
            }
            Properties.Settings.Default.TerminalFormXPosition = this.Location.X;	// remember the windows position of the form opening next time;
            Properties.Settings.Default.TerminalFormYPosition = this.Location.Y;
            Properties.Settings.Default.TerminalFormHeight = this.Height;
            Properties.Settings.Default.TerminalFormWidth = this.Width;
            if (IsCatConnected)
            {
                // LogOpen records whether the log was open, so it can be reopened at the next
                // start.
                LogViewer.Close(); // close any operating log screens;
                Properties.Settings.Default.LogOpen = true;
            }
            else
            {
                Properties.Settings.Default.LogOpen = false;
            }
            if (qrzOpen)
            {
                lookupForm.Close(); // close any operating QRZ window;
            }
            if (LogMenuItem.Checked == true)
            {
                ownerForm.Close();
            }
            // Every setting above is stored only by this single Save call, so it must stay last.
            Properties.Settings.Default.TerminalKeyerSpeed = Convert.ToInt32(speedTrackBar.Value);

            Properties.Settings.Default.Save();

        }
        private void OnHelpClick(object sender, EventArgs e) {
            // call the help file;
            if (!helpOpen)
            {
                // helpOpen stays true until the help form calls OnHelpClosed, which keeps this to
                // one help window at a time.
                Form helpForm = new HelpPreviewForm(this);
                helpForm.Show();
                helpOpen = true;
            }


        }
        private void OnExitClick(object sender, EventArgs e) {
            Close();

        }
        private void OnFontClick(object sender, EventArgs e) {
            SendStyleForm styleForm = new SendStyleForm();
            styleForm.ShowDialog();
            // Font and colours change only when the style form reports save. They are also copied
            // to fields so they can be stored later.
            if (styleForm.save)
            {
                logBox.Font = styleForm.sendFont;
                sendFont = logBox.Font;
                //
                logBox.ForeColor = styleForm.sendForeColor;
                sendForeColor = logBox.ForeColor;
                //set the backcolor;
                logBox.BackColor = styleForm.sendBackColor;
                sendBackColor = logBox.BackColor;
            }

        }
        private void EditMessages() {
            // The editor's array is read after ShowDialog whatever the dialog result, so the
            // buttons always take the editor's current values. The using block disposes the form
            // afterwards.
            using (MessageEditorForm editor = new MessageEditorForm())
            {
                DialogResult result = editor.ShowDialog();
                // get local changes to message array;
                buttonTips[0, 0] = editor._messageArray[0,0];
                buttonTips[0, 1] = editor._messageArray[0, 1];
                f1Button.Text = buttonTips[0, 0];
                //
                buttonTips[1, 0] = editor._messageArray[1, 0];
                buttonTips[1, 1] = editor._messageArray[1, 1];
                f2Button.Text = buttonTips[1, 0];
                //
                buttonTips[2, 0] = editor._messageArray[2, 0];
                buttonTips[2, 1] = editor._messageArray[2, 1];
                clearLogButton.Text = buttonTips[2, 0];
                //
                buttonTips[3, 0] = editor._messageArray[3, 0];
                buttonTips[3, 1] = editor._messageArray[3, 1];
                f4Button.Text = buttonTips[3, 0];
                //
                buttonTips[4, 0] = editor._messageArray[4, 0];
                buttonTips[4, 1] = editor._messageArray[4, 1];
                downButton.Text = buttonTips[4, 0];
                //
                buttonTips[5, 0] = editor._messageArray[5, 0];
                buttonTips[5, 1] = editor._messageArray[5, 1];
                f6Button.Text = buttonTips[5, 0];
                //
                //
                buttonTips[6, 0] = editor._messageArray[6, 0];
                buttonTips[6, 1] = editor._messageArray[6, 1];
                f7Button.Text = buttonTips[6, 0];
                //
                buttonTips[7, 0] = editor._messageArray[7, 0];
                buttonTips[7, 1] = editor._messageArray[7, 1];
                f8Button.Text = buttonTips[7, 0];
                //
                buttonTips[8, 0] = editor._messageArray[8, 0];
                buttonTips[8, 1] = editor._messageArray[8, 1];
                f9Button.Text = buttonTips[8, 0];
                //
                buttonTips[9, 0] = editor._messageArray[9, 0];
                buttonTips[9, 1] = editor._messageArray[9, 1];
                f10Button.Text = buttonTips[9, 0];

                //

            } // end using panel;
        }
        private void OnOpenFileClick(object sender, EventArgs e) {
            // opens the open-file dialog and establishes filename to be used by load message box

            var openDialog = new OpenFileDialog();
            openDialog.Filter = EmbeddedStrings.ReadString(49761);
            DialogResult result = openDialog.ShowDialog();
            // Cancel or an empty file name leaves the current file and settings unchanged.
            if (result == DialogResult.OK && openDialog.FileName.Length > 0)
            {
                string fileName = openDialog.FileName; // store filename in settings;
                // The name is saved before LoadConfig runs, so it is kept even if loading the file
                // fails.
                Properties.Settings.Default.TerminalMessageFileName = fileName;
                Properties.Settings.Default.Save();
                LoadConfig(fileName);
                ApplyButtonTips();
            }

        }
        private void OnKeyerSpeedChanged(object sender, EventArgs e) {
            // execute speed-change in the encoder - need to do this here because the scrollbar is here;
            // convert scrollbar value into a value to be sent to WKSerial and WKEncoder;
            // send speed to WKEncoder;
            PollInterval = speedTrackBar.Value;
            // Convert.ToByte throws OverflowException above 255, so the track bar maximum must
            // stay at or below 255.
            byte b = Convert.ToByte(PollInterval);	// sets speed value when RTTY is selected - CW is controlled by the keyer speed;
            // The speed command goes to the keyer only when it is connected and WKSpeedEnable is
            // off.
            if (IsVerbose && !Properties.Settings.Default.WKSpeedEnable)
            {
                // WKEncoder send WPM command;
                InstanceHolder.Instance.WriteBytes(0x02, b, 0, 0, 2);
            }
            hintToolTip.SetToolTip(speedTrackBar, Convert.ToString(speedTrackBar.Value));
            infoLabel.Text = EmbeddedStrings.ReadString(119345) + Convert.ToString(speedTrackBar.Value);

        }
    }
}

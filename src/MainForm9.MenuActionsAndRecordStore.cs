/*
 * Handles MainForm9's menu commands and implements its IRecordStore members. The exit and shutdown
 * handlers stop activity through radioLink, close each connected auxiliary port (or clear its
 * presence setting), and then end the application. The toggle handlers open or close child forms,
 * and each keeps one menu item's Checked flag in step with whether its form is open. Most
 * IRecordStore members return a cached form field, clear a menu check mark, or turn a number into
 * a zero-padded command sent through radioLink.SendCommand. The rest read, add, delete or clear
 * rows in ChannelTable and ChannelList.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Drawing.Drawing2D;
using System.Data.SQLite;
using System.Speech.Synthesis;
using Properties = ElmeLix.Properties;

namespace RadioControl
{
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
#pragma warning disable CS8618
#pragma warning disable CS8603
#pragma warning disable CS8632
#pragma warning disable CS8600
#pragma warning disable CS8602


    public partial class MainForm9 : Form, IRecordStore

    {

        #region Form1 Console Methods

        /// <summary>
        /// Asks before exiting. Any earlier speech is cancelled first, so the shutdown announcement
        /// is not queued behind it.
        /// </summary>
        private void ConfirmAndExit(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("Shutting Down");
            }

            DialogResult result = MessageBox.Show(
                "Do you wish to exit?",
                "Quit",
                MessageBoxButtons.YesNo
            );
            if (result == DialogResult.Yes)
            {
                // Port cleanup runs only for the two connection types compared here; any other
                // type goes straight to closing the form.
                if (Properties.Settings.Default.ConnectionType == "Serial Port" || Properties.Settings.Default.ConnectionType == "CAT TCP Port")
                {
                    if (radioLink.IsPortOpen)
                    {
                        // The command goes out only while the main port is open. Its reply is
                        // stored in result1 but never read.
                        string result1 = radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);

                        IsActive = false;
                        // The sleep runs on the calling thread, so the form stops responding for
                        // two seconds after IsActive is cleared.
                        Thread.Sleep(2000);
                    }
                    // The same pattern repeats for all six auxiliary ports: a connected port is
                    // closed, and an unconnected one has its matching AUXPresent setting set to
                    // false.
                    if (radioLink.IsAuxPortConnected)
                    {
                        radioLink.auxPort.Close();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXPresent = false;
                    }

                    if (radioLink.IsAuxPort2Connected)
                    {
                        radioLink.auxPort2.Close();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXPresent2 = false;
                    }

                    if (radioLink.IsAuxPort3Connected)
                    {
                        radioLink.auxPort3.Close();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXPresent3 = false;
                    }

                    if (radioLink.IsAuxPort4Connected)
                    {
                        radioLink.auxPort4.Close();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXPresent4 = false;
                    }

                    if (radioLink.IsAuxPort5Connected)
                    {
                        radioLink.auxPort5.Close();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXPresent5 = false;
                    }

                    if (radioLink.IsAuxPort6Connected)
                    {
                        radioLink.auxPort6.Close();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXPresent6 = false;
                    }
                }

                // Close runs before Application.Exit. If Exit throws, the catch calls Close a
                // second time.
                Close();
                try
                {
                    Application.Exit();
                }
                catch (Exception ex)
                {
                    Close();
                }
            }
        }




        /// <summary>
        /// Unlike ConfirmAndExit, there is no prompt here, and IsActive is cleared with a
        /// two-second wait for every connection type. Port cleanup covers only "Serial Port". The
        /// command is sent only when AutoShutDown is set, and the main port is closed as well as
        /// the auxiliary ones.
        /// </summary>
        private void ShutdownPorts(object? sender, EventArgs e)
        {
            IsActive = false;
            Thread.Sleep(2000);

            if (Properties.Settings.Default.ConnectionType == "Serial Port")
            {

                if (radioLink.IsPortOpen)
                {

                    if (Properties.Settings.Default.AutoShutDown)
                    {
                        String res3 = radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
                    }

                    radioLink.port.Close();
                    // The flag is set by hand after Close, so later checks of IsPortOpen see the
                    // port as closed.
                    radioLink.IsPortOpen = false;
                }

                if (radioLink.IsAuxPortConnected)
                {
                    radioLink.auxPort.Close();
                }
                else
                {
                    Properties.Settings.Default.AUXPresent = false;
                }

                if (radioLink.IsAuxPort2Connected)
                {
                    radioLink.auxPort2.Close();
                }
                else
                {
                    Properties.Settings.Default.AUXPresent2 = false;
                }

                if (radioLink.IsAuxPort3Connected)
                {
                    radioLink.auxPort3.Close();
                }
                else
                {
                    Properties.Settings.Default.AUXPresent3 = false;
                }

                if (radioLink.IsAuxPort4Connected)
                {
                    radioLink.auxPort4.Close();

                }
                else
                {
                    Properties.Settings.Default.AUXPresent4 = false;
                }

                if (radioLink.IsAuxPort5Connected)
                {
                    radioLink.auxPort5.Close();

                }
                else
                {
                    Properties.Settings.Default.AUXPresent5 = false;
                }

                if (radioLink.IsAuxPort6Connected)
                {
                    radioLink.auxPort6.Close();
                }
                else
                {
                    Properties.Settings.Default.AUXPresent6 = false;
                }


            }
            try
            {
                Application.Exit();
            }
            catch (Exception ex)
            {
                Close();
            }

        }


        private void UpdateK3ScopeMenus(object? sender, EventArgs e)
        {
            // The scope settings are refreshed through radioLink before the K3Scope setting is
            // read, so the switch below acts on the latest value.
            radioLink.RefreshScopeSettings();
            string sTxScopeSettings = Properties.Settings.Default.K3Scope;
            // "42" and "100" enable the three sampling-rate items and Export, and disable
            // GaugeTextItem. "50" does the reverse. Any other value, including null, disables the
            // four items and leaves GaugeTextItem as it was.
            switch (sTxScopeSettings)
            {

                case "42":

                    SamplingRateMenuItemC.Enabled = true;
                    SamplingRateMenuItemA.Enabled = true;
                    SamplingRateMenuItemB.Enabled = true;
                    ExportMenuItem.Enabled = true;
                    GaugeTextItem.Enabled = false;
                    return;


                case "100":
                    SamplingRateMenuItemC.Enabled = true;
                    SamplingRateMenuItemA.Enabled = true;
                    SamplingRateMenuItemB.Enabled = true;
                    ExportMenuItem.Enabled = true;
                    GaugeTextItem.Enabled = false;
                    return;



                case "50":

                    SamplingRateMenuItemC.Enabled = false;
                    SamplingRateMenuItemA.Enabled = false;
                    SamplingRateMenuItemB.Enabled = false;
                    ExportMenuItem.Enabled = false;
                    GaugeTextItem.Enabled = true;
                    return;
                default:
                    SamplingRateMenuItemC.Enabled = false;
                    SamplingRateMenuItemA.Enabled = false;
                    SamplingRateMenuItemB.Enabled = false;
                    ExportMenuItem.Enabled = false;
                    return;


            }  //close switch
        }

        /// <summary>
        /// Each call builds a new form and overwrites the stored field. Which form is built depends
        /// only on whether ActiveMode equals the literal tested here.
        /// </summary>
        private void ShowControlPanel(object? sender, EventArgs e)
        {
            if (ActiveMode != "~IC7300")
            {

                radioMenuForm = new RadioMenuForm2(this);
                radioMenuForm.Show();
                radioMenuItem.Checked = true;

            }
            else
            {
                SplashForm2 IC7300MapLiveForm = new SplashForm2();
                IC7300MapLiveForm.Show();


                Application.UseWaitCursor = true;
                // DoEvents lets the splash form paint before the ConfigForm constructor runs on
                // the same thread. The splash is closed and the wait cursor cleared once the new
                // form is shown.
                Application.DoEvents();
                TrendForm = new ConfigForm(this);
                TrendForm.Show();

                radioMenuItem.Checked = true;

                IC7300MapLiveForm.Close();
                Application.UseWaitCursor = false;
            }

        }

        private void ToggleMemoryList(object? sender, EventArgs e)
        {
            // ToolsSubItem6.Checked serves as the open flag for CalibrationForm: when checked, the
            // form is closed; otherwise a new MainForm5 is created and shown.
            if (ToolsSubItem6.Checked)
            {
                CalibrationForm.Close();
                ToolsSubItem6.Checked = false;

            }
            else
            {
                CalibrationForm = new MainForm5(this);
                CalibrationForm.Show();


                ToolsSubItem6.Checked = true;
            }

        }

        /// <summary>
        /// Reads clipboard text as kilohertz, accepting "m" in place of the decimal point. For
        /// example, "7m5" becomes 7.5, then 7500 Hz, which is sent as "SF3000007500;".
        /// </summary>
        private void PasteKilohertzFromClipboard(object? sender, EventArgs e)
        {
            try
            {
                double numericFrequency;
                string zeroPaddedString;

                string clipboardText = System.Windows.Forms.Clipboard.GetText(TextDataFormat.Text);


                if (clipboardText != "")
                {
                    if (clipboardText.Contains("m"))
                    {
                        clipboardText = clipboardText.Replace("m", ".");
                    }


                    numericFrequency = Convert.ToDouble(clipboardText) * 1000;
                    // PadLeft only adds zeros and never truncates, so values with more than nine
                    // digits are sent at full length.
                    zeroPaddedString = "SF3" + Convert.ToString(numericFrequency).PadLeft(9, '0');

                    string result456 = radioLink.SendCommand(zeroPaddedString + ";", true);

                }
            }
            catch { }
        }

        /// <summary>
        /// Same as the kilohertz paste but scaled by 1,000,000. For example, "7m5" gives 7500000,
        /// which is sent as "SF3007500000;".
        /// </summary>
        private void PasteMegahertzFromClipboard(object? sender, EventArgs e)
        {
            try
            {

                double numericFrequency;
                string zeroPaddedString;

                string clipboardText = System.Windows.Forms.Clipboard.GetText(TextDataFormat.Text);

                if (clipboardText != "")
                {
                    if (clipboardText.Contains("m"))
                    {
                        clipboardText = clipboardText.Replace("m", ".");
                    }

                    numericFrequency = Convert.ToDouble(clipboardText) * 1000000;
                    zeroPaddedString = "SF3" + Convert.ToString(numericFrequency).PadLeft(9, '0');

                    string result456 = radioLink.SendCommand(zeroPaddedString + ";", true);
                }

            }
            catch { }

        }


        /// <summary>
        /// Speech is cancelled whether the form is being opened or closed.
        /// FrequencyMenuItem.Checked is the only record of whether frequencyForm is open.
        /// </summary>
        private void ToggleLogForm(object? sender, EventArgs e)
        {

            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
            }


            if (!FrequencyMenuItem.Checked)
            {

                Form confirmationForm = new FrequencyForm(this);
                frequencyForm = confirmationForm;
                frequencyForm.Show();
                FrequencyMenuItem.Checked = true;
            }
            else
            {
                frequencyForm.Close();
                FrequencyMenuItem.Checked = false;
            }


        }

        private void ToggleBandScope(object? sender, EventArgs e)
        {

            // MacroMenuItem.Checked tracks whether PrimaryPanelForm, which holds a MacroForm, is
            // open, and chooses between creating and closing it.
            if (!MacroMenuItem.Checked)
            {
                MacroForm macroForm = new MacroForm(this);

                PrimaryPanelForm = macroForm;
                PrimaryPanelForm.Show();
                MacroMenuItem.Checked = true;
            }
            else
            {
                PrimaryPanelForm.Close();
                MacroMenuItem.Checked = false;
            }

        }

        private void SendScopeToBack(object? sender, EventArgs e)
        {
            FilterPanel.SendToBack();

        }

        /// <summary>
        /// From here on, many IRecordStore members just clear one menu item's check mark.
        /// SetReadOnly, SetEnabled and SetVisible ignore their bool argument.
        /// </summary>
        public void Flush()
        {
            FilterMenuItem3.Checked = false;
        }
        public void SetReadOnly(bool closeEventLogClicked)
        {
            ColorItem2.Checked = false;
        }

        public bool HasChanges()
        {
            // Returns isClosing unchanged.
            if (isClosing) return true; else return false;
        }
        /// <summary>
        /// These getters return cached form fields as they are. GetCode and GetOwner both return
        /// bandwidth, and GetPath and GetStatus both return isIFShift.
        /// </summary>
        public string GetTitle()
        {
            return faFrequency;

        }

        public String GetDescription()
        {

            return fbFrequency;
        }

        public string GetCode()
        {
            return bandwidth;

        }

        public String GetOwner()
        {
            return bandwidth;
        }

        public string GetPath()
        {
            return isIFShift;



        }

        public String GetStatus()
        {
            return isIFShift;
        }




        public string GetCategory()
        {
            // Returns a fixed command text rather than any stored value.
            return ("SM0;");
        }

        public string GetNotes()
        {
            return bnBand;
        }


        public string GetReference()
        {

            return mdCached;

        }






        public string ExportText() { return ftSplit; }

        public String GetSource() { return ActiveMode; }

        /// <summary>
        /// naNarrowStatus is used only when the argument equals "K3Main"; any other value, null
        /// included, selects naSubNarrowStatus. The result is true when the character at index 3 is
        /// "1". A status string shorter than four characters throws ArgumentOutOfRangeException.
        /// </summary>
        public Boolean Exists(string naStatusSetter)
        {
            if (naStatusSetter == "K3Main")
            {
                if (naNarrowStatus.Substring(3, 1) == "1") return true; else return false;
            }
            else
            {
                if (naSubNarrowStatus.Substring(3, 1) == "1") return true; else return false;
            }


        }

        public bool IsReady()
        {
            if (isClosing2) return true; else return false;
        }


        public string FindByKey(string BandData)
        {


            string result;
            string sqlMatch;

            // Single quotes are doubled so the name stays one literal in the DataTable filter, and
            // null is treated as an empty name. For example, ab'c becomes Name = 'ab''c'.
            sqlMatch = "Name = '" + (BandData ?? "").Replace("'", "''") + "'";

            try
            {
                DataRow[] foundRows = ChannelTable.Select(sqlMatch);

                // The result joins column 0 of the first match, "m", a space, and column 5. When
                // nothing matches, foundRows[0] throws, and the catch returns an empty string; a
                // bad filter ends the same way.
                result = Convert.ToString(foundRows[0][0]) + "m" + " " + Convert.ToString(foundRows[0][5]);
            }
            catch
            {
                return "";
            }

            return result;

        }

        public void SetPriority(int rowIndex)
        {
            // AcceptChanges commits the deletion so the row leaves Rows, and every later row moves
            // up one index.
            ChannelTable.Rows[rowIndex].Delete();
            ChannelTable.AcceptChanges();
        }

        public void SetWeight(double myFrequency)
        {
            string result;
            String frequencyFormated;
            // Convert.ToInt64 rounds to the nearest whole number, with halves going to the even
            // neighbour. For example, 7074000.4 becomes 7074000, which is sent as "SF3007074000;".
            long tempFrequency = Convert.ToInt64(myFrequency);

            frequencyFormated = Convert.ToString(tempFrequency);
            frequencyFormated = frequencyFormated.PadLeft(9, '0');

            result = radioLink.SendCommand("SF3" + frequencyFormated + ";", true);
        }

        /// <summary>
        /// Uses the same rounding and nine-digit padding as SetWeight, but with the "SM51" prefix.
        /// </summary>
        public void SetScale(double myFrequency)
        {
            string result;
            String frequencyFormated;
            long tempFrequency = Convert.ToInt64(myFrequency);

            frequencyFormated = Convert.ToString(tempFrequency);
            frequencyFormated = frequencyFormated.PadLeft(9, '0');

            result = radioLink.SendCommand("SM51" + frequencyFormated + ";", true);
        }


        public void FillFromRow(DataRow newBandRow)
        {

            // Only the value array is copied, so the incoming row, which may belong to another
            // table, is left untouched while a new row is built in ChannelTable.
            DataRow addedRow = ChannelTable.Rows.Add(newBandRow.ItemArray);
            int Records = ChannelTable.Rows.Count;
            // The count is checked only after the add, and only for exactly 200. The oldest row is
            // removed then, so the table settles at 199 live rows. The row is taken out of Rows
            // at once, so it no longer counts toward the total.
            if (Records == 200)
            {
                ChannelTable.Rows.RemoveAt(0);
            }

        }



        /// <summary>
        /// Sends the text as given with false as the second argument, and returns the reply.
        /// ApplyFilter sends with true and discards the reply.
        /// </summary>
        public String ResolveAlias(string xVarName)
        {
            string returnValue = radioLink.SendCommand(xVarName, false);
            return returnValue;

        }


        public void ApplyFilter(string xVarName)
        {
            string result = radioLink.SendCommand(xVarName, true);

        }


        public String GetVersion()
        {
            return txSet;
        }


        /// <summary>
        /// Save sets Paused and Load clears it; neither touches stored data.
        /// </summary>
        public void Save()
        {
            Paused = true;
        }

        public void Load()
        {
            Paused = false;
        }


        /// <summary>
        /// The first argument is multiplied by 1000, rounded and padded to nine digits like the
        /// other frequency commands. The linkState event is raised only when it has a handler. A
        /// parse failure skips both the send and the event, because the catch is empty.
        /// </summary>
        public void ImportRecord(string faMHzVal, string bandRadioButtonValue, string modeRadioButtonValue)
        {
            try
            {
                string result;
                double tempVal = Convert.ToDouble(faMHzVal) * 1000;
                long tempFaVal = Convert.ToInt64(tempVal);
                string faTempFormated;

                faTempFormated = Convert.ToString(tempFaVal);
                faTempFormated = faTempFormated.PadLeft(9, '0');


                result = radioLink.SendCommand("SF3" + faTempFormated + ";", true);


                if (linkState != null)
                {
                    KeyValueEventArgs e1 = new KeyValueEventArgs(bandRadioButtonValue, modeRadioButtonValue);
                    linkState(this, e1);
                }

            }
            catch
            {
            }


        }

        public void Validate()
        {
            // Removes every row from ChannelTable.
            ChannelTable.Rows.Clear();
        }


        public string TranslateKey(string rawVal)
        {
            // Characters at indexes 2 to 4 hold a one-based three-digit channel number. For
            // example, "xx007" selects row index 6 and returns its column 3. A shorter string, or
            // a number outside the table, throws.
            int tmpIndex = Convert.ToInt32(rawVal.Substring(2, 3)) - 1;
            return Convert.ToString(ChannelList.Rows[tmpIndex][3]);
        }

        public void Unlock(string rawVal)
        {
            string result = radioLink.SendCommand(rawVal, true);

        }

        public String ReadSetting(string rawVal)
        {
            // Uses the same one-based index as TranslateKey, but reads column 9.
            int tmpIndex = Convert.ToInt32(rawVal.Substring(2, 3)) - 1;
            return Convert.ToString(ChannelList.Rows[tmpIndex][9]);
        }

        public void WriteSetting(string rawVal)
        {
            string result = radioLink.SendCommand(rawVal, true);

        }
        public void Refresh()
        {

            // Clears all four flags, then moves keyboard focus to ColorSlider12.
            Flag01 = false;
            Flag03 = false;
            Flag02 = false;
            Flag04 = false;

            ColorSlider12.Focus();
        }

        public void SetEnabled(bool closeEventLogClicked)
        {
            MacroMenuItem.Checked = false;
        }




        public string GetSnapshot()
        {

            return "N0CALL";
        }


        public string GetLabel()
        {
            return mdCached;
        }


        public void Rollback() { }







        public void SetLimit(int myIndex)
        {

            // The increment changes only the local copy, so the caller's value is unaffected. The
            // check marks are cleared on all five items, whatever the index.
            myIndex++;

            SamplingRateMenuItemC.Checked = false;
            SamplingRateMenuItemA.Checked = false;
            SamplingRateMenuItemB.Checked = false;
            ExportMenuItem.Checked = false;
            GaugeTextItem.Checked = false;
        }


        public void Reset()
        {

            AuxiliaryItem.Checked = false;
        }






        public void SetVisible(bool closeEventLogClicked)
        {
            FrequencyMenuItem.Checked = false;
        }

        public void Commit()
        {
            radioMenuItem.Checked = false;
        }

        public void ClearCache()
        {
            ToolsSubItem6.Checked = false;

        }

        public string GetSlice(int rowIndex, int columnIndex)
        {
            // Reads from FilterTable when ActiveMode equals the literal tested here, and from
            // ChannelList otherwise. Indices out of range throw.
            if (ActiveMode != "~IC7300")
            {
                return ChannelList.Rows[rowIndex][columnIndex].ToString();
            }
            else
            {
                return FilterTable.Rows[rowIndex][columnIndex].ToString();
            }
        }

        public void SetSlice(int rowIndex, int columnIndex, string value)
        {
            // The write always goes to ChannelList, whatever the mode. The entry passed to
            // ApplyEntry is a fixed prefix, then the one-based row number padded to three digits,
            // then the value; for example, row index 4 gives "005". This is the same form of
            // number that TranslateKey reads back.
            ChannelList.Rows[rowIndex][columnIndex] = value;
            string prefix = EmbeddedStrings.ReadString(51583) + Convert.ToString(rowIndex + 1).PadLeft(3, '0');
            string entry = prefix + value;
            ApplyEntry(entry);
        }

        public int CountItems()
        {
            // Counts ChannelList only, even when GetSlice is reading from FilterTable.
            return ChannelList.Rows.Count;
        }




        #endregion


    }
}

/*
 * Implements the record-store members of the main form and the handlers for its scope, log and
 * frequency controls. The store members read and write the channel, detail, filter and log tables.
 * Several of them build text commands and pass them to radioLink.SendCommand, while others only
 * set flags or uncheck menu items. The five scope menu items share one kx3ScopeForm, and each
 * click handler closes that form when another of the five is checked before opening a new one, so
 * through these handlers at most one stays checked. The frequency key handler edits the digit of
 * FrequencyBox at the cursor and sends the whole frequency as an FA command.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        // Determine whether the form is closing
        public bool IsReady()
        {
            // Returns true exactly when IsClosing is set, and false otherwise.
            if (IsClosing)
                return true;
            else
                return false;
        }

        // Return the number associated with the string in the channel table
        public string FindByKey(string number)
        {
            string retMem;
            // Builds a DataTable.Select filter. Doubling each single quote keeps the value inside
            // the quoted literal, so O'Brien becomes NUMBER = 'O''Brien'. A null key is treated as
            // an empty string.
            string card = "NUMBER = '" + (number ?? "").Replace("'", "''") + "'";
            try
            {
                DataRow[] foundrows = ChannelTable.Select(card);

                // The result joins columns 0 and 5 of the first match with a dot. When nothing
                // matches, indexing foundrows[0] throws, and the catch returns an empty string
                // instead.
                retMem = (Convert.ToString(foundrows[0][0]) + "." + 
                          Convert.ToString(foundrows[0][5]));
            }
            catch
            {
                return "";
            }

            return retMem;
        }

        // Delete the specified row from the log table
        public void SetPriority(int row)
        {
            // row is an index into the current Rows collection of MainForm2.LogTable; an index out
            // of range throws to the caller.
            MainForm2.LogTable.Rows[row].Delete();
        }

        // Set the standard VFO-A frequency
        public void SetWeight(double freqValue)
        {
            string tsRtn;

            // Convert.ToInt64 rounds the double to the nearest whole number, so 7100000.4 becomes
            // 7100000.
            long frequency = Convert.ToInt64(freqValue);
            string freqStr = Convert.ToString(frequency);

            // The digit field is nine wide when isConnected is set and eight wide otherwise, so
            // 7100000 gives FA007100000; or FA07100000; respectively.
            if (isConnected)
                freqStr = freqStr.PadLeft(9, '0');
            else
                freqStr = freqStr.PadLeft(8, '0');

            tsRtn = this.radioLink.SendCommand("FA" + freqStr + ";", true);
        }

        // Set the high resolution VFO-A frequency
        public void SetScale(double freqValue)
        {
            string tsRtn;

            long frequency = Convert.ToInt64(freqValue);
            string freqStr = Convert.ToString(frequency);

            if (isConnected)
                freqStr = freqStr.PadLeft(9, '0');
            else
                freqStr = freqStr.PadLeft(8, '0');

            // Uses the same rounding and padding as SetWeight, but sends the command with the IF
            // prefix instead of FA.
            tsRtn = this.radioLink.SendCommand("IF" + freqStr + ";", true);  
        }

        // Add a new row to the channel table
        public void FillFromRow(DataRow newRow)
        {
            DataRow theRow;

            // Rows.Add with the ItemArray builds a new ChannelTable row from newRow's values, so
            // newRow itself need not belong to ChannelTable.
            theRow = ChannelTable.Rows.Add(newRow.ItemArray);
            int cfgdcv = ChannelTable.Rows.Count;

            // The test is for exactly 200 rows after the add, and then only the first row is
            // deleted.
            if (cfgdcv == 200)
                ChannelTable.Rows[0].Delete();
        }

        // Sends a command and returns the reply
        public string ResolveAlias(string command)
        {
            // This is the only sender in this file that passes false as the second SendCommand
            // argument, and the only one that hands the reply back to its caller.
            string tsRtn = this.radioLink.SendCommand(command, false);

            return tsRtn;
        }

        // Sends a command and updates the transmit setting
        public void ApplyFilter(string command)
        {
            this.radioLink.SendCommand(command, true);

            // The command goes out before txSet changes. TY0 sets txSet to TX1 and TY1 sets it to
            // TX0; any other command leaves txSet as it was, and GetVersion reports whatever was
            // last stored.
            if (command == "TY0")
                txSet = "TX1";
            else if (command == "TY1")
                txSet = "TX0";
        }

        // Return the current transmit setting
        public string GetVersion()
        {
            return txSet;
        }

        // Mark a switch as in progress
        public void Save()
        {
            // Paired with Load, which clears the same IsSwitching flag.
            IsSwitching = true;
        }

        // Mark the switch as finished
        public void Load()
        {
            IsSwitching = false;
        }

        // Tune the front panel of the transceiver to the display frequency
        public void ImportRecord(string frequencyKhz,
                                 string key,
                                 string value)
        {
            try
            {
                string tsRtn;

                // Convert the frequency on the display to a string
                double frequency = Convert.ToDouble(frequencyKhz) * 1000.0;
                // The display value is in kilohertz and is parsed with the current culture.
                // Multiplying by 1000 turns 7100 into 7100000, which rounds and pads to
                // FA007100000; when connected.
                long freqRound = Convert.ToInt64(frequency);
                string freqStr = Convert.ToString(freqRound);

                if (this.isConnected)
                    freqStr = freqStr.PadLeft(9, '0');
                else
                    freqStr = freqStr.PadLeft(8, '0');
                tsRtn = this.radioLink.SendCommand("FA" + freqStr + ";", true);

                // statusChangedHandler is raised with key and value only after the command has
                // been sent. The empty catch swallows any failure from parsing, sending or a
                // handler, so the caller is never told.
                if (this.statusChangedHandler != null)
                    this.statusChangedHandler(this, new KeyValueEventArgs(key, value));
            }
            catch
            {
            }
        }

        // Clear all of the entries in the channel table
        public void Validate()
        {
            ChannelTable.Rows.Clear();
        }

        // Uncheck the scope sampling rate menu entries on the Main Form
        public void SetLimit(int value)
        {
            // value is incremented before the test, so spectrumVfoMenuItem is unchecked only when
            // the caller passes 2026. The other five scope items are unchecked on every call.
            value++;

            Rate1MenuItem.Checked = false;
            Rate2MenuItem.Checked = false;
            Rate3MenuItem.Checked = false;
            K3ScopeMenuItem.Checked = false;
            kx3ScopeMenuItem.Checked = false;

            if (value == 2027)
                spectrumVfoMenuItem.Checked = false;
        }

        // Uncheck the log window menu entry on the Main Form
        public void Reset()
        {
            this.clMenuItem.Checked = false;
        }

        // Uncheck the second frequency menu entry on the Main Form
        public void SetVisible(bool state)
        {
            // state is not read; the menu item is unchecked whatever is passed.
            frequencyMenuItem2.Checked = false;
        }

        // Uncheck the reset menu entry on the Main Form
        public void ClearCache()
        {
            resetMenuItem.Checked = false;
        }

        // Uncheck the frequency menu entry on the Main Form
        public void Commit()
        {
            this.frequencyMenuItem.Checked = false;
        }

        // Return a specific memory value
        public string TranslateKey(string command)
        {
            // The three characters after a two-character prefix are a one-based memory number, so
            // MR005 reads row 4, column 3. A command shorter than five characters or a non-numeric
            // field throws to the caller.
            int i = Convert.ToInt32(command.Substring(2, 3)) - 1;
            return Convert.ToString(DetailTable.Rows[i][3]);
        }

        // Write a specific memory value
        public void Unlock(string command)
        {
            // The command is sent unchanged and the reply is discarded.
            string tsRtn = this.radioLink.SendCommand(command, true);
        }

        // Return a specific memory value
        public string ReadSetting(string command)
        {
            // Parses the command the same way as TranslateKey, but the value comes from column 9
            // of the row.
            int i = Convert.ToInt32(command.Substring(2, 3)) - 1;
            return Convert.ToString(DetailTable.Rows[i][9]);
        }

        // Write a specific memory value
        public void WriteSetting(string command)
        {
            this.radioLink.SendCommand(command, true);
        }

        // Clears the window open flags and focuses the tuning slider
        public void Refresh()
        {
            // All four open flags are cleared together before focus moves to faTuneSlider; the
            // Focus result is not used.
            ScopeOpened = false;
            VfoAOpened = false;
            MemoryOpened = false;
            VfoBOpened = false;

            bool tbRtn = faTuneSlider.Focus();
        }

        // This clears the macro menu checkbox
        public void SetEnabled(bool state)
        {
            // state is not read; the macro menu item is unchecked whatever is passed.
            macroMenuItem.Checked = false;
        }

        // This returns the text for the connection status button
        public string GetSnapshot()
        {
            // Returns the same constant text on every call, whatever the connection state.
            return "Connected";
        }

        // Returns the memory value
        public string GetSlice(int row,
                               int column)
        {
            // Reads come from FilterTable when isConnected is set or CurrentMode is KX2, and from
            // DetailTable otherwise. SetSlice always writes DetailTable, so in the first case a
            // read does not see values written through SetSlice.
            if (this.isConnected || CurrentMode == "KX2")
                return FilterTable.Rows[row][column].ToString();
            else
                return DetailTable.Rows[row][column].ToString();
        }

        // Saves a memory
        public void SetSlice(int row,
                             int column,
                             string value)
        {
            // The table is updated before the command is built, so the local copy changes even if
            // ApplyParameterValue fails.
            DetailTable.Rows[row][column] = value;

            // The memory number is the zero-based row plus one, padded to three digits, so row 4
            // with value X gives MW005X.
            string cmdstr = "MW" + Convert.ToString(row + 1).PadLeft(3, '0');
            string cmdstr2 = cmdstr + value;

            this.ApplyParameterValue(cmdstr2);
        }

        // Returns the number of memories in the memory bank
        public int CountItems()
        {
            // Counts DetailTable only, even when GetSlice is reading FilterTable.
            return DetailTable.Rows.Count;
        }

        // Opens or closes the KX3 scope, at 44.1kHz sampling
        private void OnScope44KClick(object sender,
                                     EventArgs e)
        {
            // An unchecked Rate1MenuItem means the 44.1 kHz scope is not open, so the click opens
            // it. Otherwise the click closes kx3ScopeForm and stores KX3ScopeOpen as false.
            if (Rate1MenuItem.Checked == false)
            {
                // If any of the other four scope items is checked, kx3ScopeForm is open at another
                // rate. It is closed and that item unchecked before a new form replaces it.
                if (Rate2MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate2MenuItem.Checked = false;
                }

                if (Rate3MenuItem.Checked == true)
                {
                    this.kx3ScopeForm.Close();
                    Rate3MenuItem.Checked = false;
                }

                if (K3ScopeMenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    K3ScopeMenuItem.Checked = false;
                }

                if (kx3ScopeMenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    kx3ScopeMenuItem.Checked = false;
                }

                // The sampling rate is stored in settings before the new SpectrumForm is
                // constructed with this form as its argument.
                ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 44100.0;
                kx3ScopeForm = new SpectrumForm(this);
                this.kx3ScopeForm.Show();

                Rate1MenuItem.Checked = true;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
            }
            else
            {
                kx3ScopeForm.Close();
                Rate1MenuItem.Checked = false;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
            }
        }

        // Opens or closes the KX3 scope, at 48kHz sampling
        private void OnScope48KClick(object sender,
                                     EventArgs e)
        {
            // Follows the same sequence as OnScope44KClick, with Rate2MenuItem and a rate of
            // 48000.
            if (Rate2MenuItem.Checked == false)
            {
                if (Rate1MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate1MenuItem.Checked = false;
                }

                if (Rate3MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate3MenuItem.Checked = false;
                }

                if (K3ScopeMenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    K3ScopeMenuItem.Checked = false;
                }

                if (kx3ScopeMenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    kx3ScopeMenuItem.Checked = false;
                }

                ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 48000.0;
                kx3ScopeForm = new SpectrumForm(this);
                this.kx3ScopeForm.Show();
                Rate2MenuItem.Checked = true;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
            }
            else
            {
                kx3ScopeForm.Close();
                Rate2MenuItem.Checked = false;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
            }
        }

        // Opens or closes the KX3 scope, at 96kHz sampling
        private void OnScope96KClick(object sender,
                                     EventArgs e)
        {
            // Follows the same sequence as OnScope44KClick, with Rate3MenuItem and a rate of
            // 96000.
            if (Rate3MenuItem.Checked == false)
            {
                if (Rate1MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate1MenuItem.Checked = false;
                }

                if (Rate2MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate2MenuItem.Checked = false;
                }

                if (K3ScopeMenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    K3ScopeMenuItem.Checked = false;
                }

                if (kx3ScopeMenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    kx3ScopeMenuItem.Checked = false;
                }

                ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 96000.0;
                kx3ScopeForm = new SpectrumForm(this);
                this.kx3ScopeForm.Show();
                Rate3MenuItem.Checked = true;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
            }
            else
            {
                kx3ScopeForm.Close();
                Rate3MenuItem.Checked = false;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
            }
        }

        // Opens or closes the KX3 scope, at 192kHz sampling
        private void OnScope192KClick(object sender,
                                      EventArgs e)
        {
            // The 192 kHz choice is tracked by K3ScopeMenuItem rather than a Rate menu item;
            // otherwise the sequence matches the other rate handlers.
            if (K3ScopeMenuItem.Checked == false)
            {
                if (Rate1MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate1MenuItem.Checked = false;
                }

                if (Rate2MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate2MenuItem.Checked = false;
                }

                if (Rate3MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate3MenuItem.Checked = false;
                }

                if (kx3ScopeMenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    kx3ScopeMenuItem.Checked = false;
                }

                ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 192000.0;
                kx3ScopeForm = new SpectrumForm(this);
                this.kx3ScopeForm.Show();

                K3ScopeMenuItem.Checked = true;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
            }
            else
            {
                kx3ScopeForm.Close();
                K3ScopeMenuItem.Checked = false;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
            }
        }

        // Opens or closes the KX3 scope, at the stored sampling rate
        private void OnScopeDefaultClick(object sender,
                                         EventArgs e)
        {
            // Unlike the four rate handlers, this one leaves KX3ScopeSamplingRate untouched, so
            // the new form is created while the last stored rate is still in settings.
            if (kx3ScopeMenuItem.Checked == false)
            {
                if (Rate1MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate1MenuItem.Checked = false;
                }

                if (Rate2MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate2MenuItem.Checked = false;
                }

                if (Rate3MenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    Rate3MenuItem.Checked = false;
                }

                if (K3ScopeMenuItem.Checked == true)
                {
                    kx3ScopeForm.Close();
                    K3ScopeMenuItem.Checked = false;
                }

                kx3ScopeForm = new SpectrumForm(this);
                this.kx3ScopeForm.Show();

                kx3ScopeMenuItem.Checked = true;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
            }
            else
            {
                kx3ScopeForm.Close();
                kx3ScopeMenuItem.Checked = false;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
            }
        }

        // Opens or closes the scope window
        private void OnMemoWindowClick(object sender,
                                       EventArgs e)
        {
            // spectrumVfoMenuItem is the only open state here. A checked item closes
            // spectrumVfoForm, and an unchecked one creates a new ScopeForm each time.
            if (spectrumVfoMenuItem.Checked == false)
            {
                spectrumVfoForm = new ScopeForm(this);
                spectrumVfoForm.Show();
                spectrumVfoMenuItem.Checked = true;
            }
            else
            {
                spectrumVfoForm.Close();
                spectrumVfoMenuItem.Checked = false;
            }
        }

        // Opens or closes the log window
        private void OnLogWindowClick(object sender,
                                      EventArgs e)
        {
            // clMenuItem tracks whether clForm is open, and each opening creates a new MainForm2
            // bound to this form. Reset unchecks the item without closing the form.
            if (clMenuItem.Checked == true)
            {
                clForm.Close();
                clMenuItem.Checked = false;
            }
            else
            {
                clForm = new MainForm2(this);
                clForm.Show();
                clMenuItem.Checked = true;
            }
        }

        // Provides up/down memory and frequency operation
        private void OnFrequencyKeyDown(object sender,
                                        KeyEventArgs e)
        {
            bool tbRtn = false;

            try
            {
                // ErrorCount holds the index of the digit being edited. A cursor past the last
                // character is pulled back onto it, and a cursor on a dot moves one place right.
                ErrorCount = FrequencyBox.SelectionStart;

                if (ErrorCount > FrequencyBox.Text.Length - 1)
                {
                    --ErrorCount;
                }

                if (FrequencyBox.Text.Substring(ErrorCount, 1) == ".")
                {
                    ++ErrorCount;
                }

                string foo = FrequencyBox.Text;
                // The digit under the cursor is parsed first so that keys which set no new digit
                // keep it. An empty box or a non-digit there throws, and the catch ends the key
                // silently.
                int fooVal = Convert.ToInt32(FrequencyBox.Text.Substring(ErrorCount, 1));

                switch (e.KeyCode)
                {
                    case Keys.Down:
                        // Up and Down step through ApplyFrequencyWheelStep and set tbRtn so the
                        // digit rewrite below is skipped. The cursor is then put back on the same
                        // digit.
                        e.Handled = true;
                        this.ApplyFrequencyWheelStep(-1);
                        tbRtn = true;
                        FrequencyBox.SelectionStart = ErrorCount;
                        FrequencyBox.SelectionLength = 1;
                        break;

                    case Keys.Up:
                        e.Handled = true;
                        this.ApplyFrequencyWheelStep(1);
                        tbRtn = true;
                        FrequencyBox.SelectionStart = ErrorCount;
                        FrequencyBox.SelectionLength = 1;
                        break;

                    case Keys.Left:
                        e.Handled = true;

                        // Left moves one place unless the cursor is already at index 0, stepping
                        // over a dot. It returns before any command is sent.
                        if (ErrorCount != 0)
                        {
                            ErrorCount--;
                            if (FrequencyBox.Text.Substring(ErrorCount, 1) == ".")
                                ErrorCount--;

                            FrequencyBox.SelectionStart = ErrorCount;
                            FrequencyBox.SelectionLength = 1;
                        }
                        return;

                    case Keys.Right:
                        e.Handled = true;

                        // Right moves one place unless the cursor is already on the last
                        // character, stepping over a dot. It returns without sending.
                        if (ErrorCount != (FrequencyBox.Text.Length - 1))
                        {
                            ErrorCount++;
                            if (FrequencyBox.Text.Substring(ErrorCount, 1) == ".")
                                ErrorCount++;

                            FrequencyBox.SelectionStart = ErrorCount;
                            FrequencyBox.SelectionLength = 1;
                        }
                        return;

                    case Keys.D1:
                        fooVal = 1;
                        break;

                    case Keys.D2:
                        fooVal = 2;
                        break;

                    case Keys.D3:
                        fooVal = 3;
                        break;

                    case Keys.D4:
                        fooVal = 4;
                        break;

                    case Keys.D5:
                        fooVal = 5;
                        break;

                    case Keys.D6:
                        fooVal = 6;
                        break;

                    case Keys.D7:
                        fooVal = 7;
                        break;

                    case Keys.D8:
                        fooVal = 8;
                        break;

                    case Keys.D9:
                        fooVal = 9;
                        break;

                    case Keys.D0:
                        fooVal = 0;
                        break;

                    case Keys.Add:
                        // Add increments the digit and wraps to 0 when it reaches ScaleFactor.
                        fooVal++;
                        if (fooVal == ScaleFactor)
                            fooVal = 0;
                        break;

                    case Keys.Subtract:
                        // Subtract wraps 0 down to 9 and otherwise decrements.
                        if (fooVal == 0)
                            fooVal = 9;
                        else
                            fooVal--;

                        break;

                    case Keys.NumPad0:
                        fooVal = 0;
                        break;

                    case Keys.NumPad1:
                        fooVal = 1;
                        break;

                    case Keys.NumPad2:
                        fooVal = 2;
                        break;

                    case Keys.NumPad3:
                        fooVal = 3;
                        break;

                    case Keys.NumPad4:
                        fooVal = 4;
                        break;

                    case Keys.NumPad5:
                        fooVal = 5;
                        break;

                    case Keys.NumPad6:
                        fooVal = 6;
                        break;

                    case Keys.NumPad7:
                        fooVal = 7;
                        break;

                    case Keys.NumPad8:
                        fooVal = 8;
                        break;

                    case Keys.NumPad9:
                        fooVal = 9;
                        break;

                    // These keys, and any unlisted key, leave fooVal at the digit already shown,
                    // so the rewrite below resends the unchanged frequency.
                    case Keys.Select:
                    case Keys.Print:
                    case Keys.Execute:
                    case Keys.Snapshot:
                    case Keys.Insert:
                    case Keys.Delete:
                    case Keys.Help:
                    case Keys.Multiply:
                    case Keys.Separator:
                    default:
                        break;
                }

                // Every key except the arrows reaches here. The character at ErrorCount is
                // replaced, the dots are removed and the digits are padded to eleven. With
                // 14.074.000 and the cursor on index 3, pressing 5 gives 14.574.000 and sends
                // FA00014574000;. e.Handled is set only for the arrow keys.
                if (tbRtn == false)
                {
                    string tbfoo = FrequencyBox.Text;
                    string txStr1 = tbfoo.Substring(0, ErrorCount) +
                                    fooVal.ToString() +
                                    tbfoo.Substring(ErrorCount + 1, tbfoo.Length - ErrorCount - 1);

                    string trStr2 = txStr1.Replace(".", "");

                    string tsRtn = this.radioLink.SendCommand("FA" + trStr2.PadLeft(11, '0') + ";", true);

                    FrequencyBox.SelectionStart = ErrorCount;
                    FrequencyBox.SelectionLength = 1;
                }
            }
            catch (Exception exc)
            {
            }
        }

        // Clears the pending focus flag
        private void OnSuspendUpdatesClick(object sender,
                                           EventArgs e)
        {
            // Clearing IsFocusPending is the whole effect of this click.
            this.IsFocusPending = false;
        }

    } // End of class : Form, IRecordStore

}

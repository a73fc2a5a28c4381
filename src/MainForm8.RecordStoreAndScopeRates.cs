/*
 * Forwards record-store operations on the main form to the radio link, to the status, channel and
 * band tables, and to menu check marks; it also handles the scope-window menu clicks and the
 * frequency edit box. Numeric values are sent as a zero-padded digit field between two embedded
 * strings, 9 digits wide when isAltMode is set and 8 otherwise. The five scope menu items work as
 * one exclusive group sharing the single scopeForm field: opening one closes whichever other is
 * checked, then creates a new SpectrumForm. Table lookups take a one-based row number from the
 * digits at character 2 of a command code.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Convert.ToInt64 rounds to the nearest whole number, with halves going to even (2.5
        /// becomes 2). For example, 7074000.0 becomes "07074000", or "007074000" in alt mode.
        /// PadLeft never shortens, so a longer number is sent with every digit.
        /// </summary>
        public void SetWeight(double value)
        {

            string response, digits;
            long whole = Convert.ToInt64(value);
            digits = Convert.ToString(whole);

            if (isAltMode)
                digits = digits.PadLeft(9, '0');
            else
                digits = digits.PadLeft(8, '0');


            response = radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + digits + EmbeddedStrings.ReadString(18086), true);
        }

        /// <summary>
        /// Builds the same padded field as SetWeight, but behind a different leading embedded
        /// string.
        /// </summary>
        public void SetScale(double value)
        {
            string response, digits;
            long whole =Convert.ToInt64(value);
            digits =  Convert.ToString(whole);

            if (isAltMode)
                digits = digits.PadLeft(9, '0');
            else
                digits = digits.PadLeft(8, '0');


            response = radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + digits + EmbeddedStrings.ReadString(18086), true);
        }

        /// <summary>
        /// Appends a copy of the row's values, so the caller's row is never attached to BandTable.
        /// The test is for exactly 200, so Delete on the first row runs only on the add that brings
        /// the count to 200.
        /// </summary>
        public void FillFromRow(DataRow row)
        {
            BandTable.Rows.Add(row.ItemArray);
            int rowCount = BandTable.Rows.Count;

            if (rowCount == 200)
                BandTable.Rows[0].Delete();
        }

        /// <summary>
        /// The false flag is the only difference from the sends in ApplyFilter and Unlock; the
        /// reply is handed back unchanged.
        /// </summary>
        public string ResolveAlias(string command)
        {
            string reply = radioLink.SendCommand(command, false);
            return reply;
        }

        /// <summary>
        /// txSet changes only when the command matches one of the two embedded strings; any other
        /// command is still sent but leaves the value GetVersion returns as it was.
        /// </summary>
        public void ApplyFilter(string command)
        {
            radioLink.SendCommand(command, true);

            if (command == EmbeddedStrings.ReadString(40800))
                txSet = EmbeddedStrings.ReadString(39937);
            else if (command == EmbeddedStrings.ReadString(40791))
                txSet = EmbeddedStrings.ReadString(39930);
        }

        public string GetVersion()
        {
            return txSet;
        }

        /// <summary>
        /// Save and Load only set and clear IsStopRequested, as a pair.
        /// </summary>
        public void Save()
        {
            IsStopRequested = true;
        }

        public void Load()
        {
            IsStopRequested = false;
        }

        public void ImportRecord(string frequencyText, string key, string value)
        {
            try
            {
                string response, digits;
                double hertz = Convert.ToDouble(frequencyText) * 1000;

                long whole = Convert.ToInt64(hertz);
                digits = Convert.ToString(whole);

                if (isAltMode)
                    digits = digits.PadLeft(9, '0');
                else
                    digits = digits.PadLeft(8, '0');

                // The send happens before the event is raised, so a failed send means no
                // dataReceived notification.
                response = radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + digits + EmbeddedStrings.ReadString(18086), true);

                // Any exception from parsing, sending or an event handler is caught below and
                // dropped, and the caller gets no signal.
                if (dataReceived != null) dataReceived(this, new KeyValueEventArgs(key, value));

            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears every row that FillFromRow has added.
        /// </summary>
        public void Validate()
        {
            BandTable.Rows.Clear();
        }


        /// <summary>
        /// Unchecks all five scope items without closing scopeForm, so the menu state and the open
        /// window can disagree afterwards.
        /// </summary>
        public void SetLimit(int index)
        {
            index = index + 1;
            KX3ScopeMenuItem.Checked = false;
            KX3SamplingMenuItem.Checked = false;
            K3ScopeMenuItem.Checked = false;
            K3ScopeAltMenuItem.Checked = false;
            Kx3ScopeFifthMenuItem.Checked = false;


            // Because of the increment above, this runs only when the caller passes 2026.
            if (index == 2027)
                MenuChannelList.Checked = false;
        }

        /// <summary>
        /// This method and the similar ones below only clear one menu check mark; they close no
        /// window and ignore their argument.
        /// </summary>
        public void Reset()
        {
            ClFormMenuItem.Checked = false;
        }

        public void SetVisible(bool value)
        {
            FreqFormMenuItem.Checked = false;
        }

        public void SetReadOnly(bool value)
        {
            MenuNoiseBlanker.Checked = false;
        }

        /// <summary>
        /// Reports the form's isClosing flag.
        /// </summary>
        public bool HasChanges()
        {
            return isClosing;
        }

        public void ClearCache()
        {
            ClarifierResetMenuItem.Checked = false;
        }

        public void Commit()
        {
            ClarifierMenuItem.Checked = false;
        }

        /// <summary>
        /// Characters 2 to 4 hold a one-based row number. For example, a code with "005" at that
        /// position reads column 3 of StatusTable row 4. A code shorter than 5 characters or with
        /// non-digits there throws.
        /// </summary>
        public string TranslateKey(string code)
        {
            int index = Convert.ToInt32(code.Substring(2, 3)) - 1;
            return Convert.ToString(StatusTable.Rows[index][3]);
        }

        public void Unlock(string code)
        {
            // The reply is discarded, and Unlock and WriteSetting send the same way.
            string response = radioLink.SendCommand(code, true);
        }

        /// <summary>
        /// Uses the same row rule as TranslateKey but reads column 9.
        /// </summary>
        public string ReadSetting(string code)
        {
            int index = Convert.ToInt32(code.Substring(2, 3)) - 1;
            return Convert.ToString(StatusTable.Rows[index][9]);
        }

        public string GetChannelTagLong(string code)
        {
            // Takes a six-digit row number from characters 2 to 7, so the code needs at least 8
            // characters.
            int index = Convert.ToInt32(code.Substring(2, 6)) - 1;
            return Convert.ToString(StatusTable.Rows[index][9]);
        }

        public void WriteSetting(string code)
        {
            string response = radioLink.SendCommand(code, true);
        }

        /// <summary>
        /// Clears the four state flags before moving focus to ColorSliderSecondary.
        /// </summary>
        public void Refresh()
        {
            IsRunning = false;
            IsCalibrated = false;
            IsConnected = false;
            IsLogging = false;

            ColorSliderSecondary.Focus();
        }

        public void SetEnabled(bool value)
        {
            MacroFormMenuItem.Checked = false;
        }

        public string GetSnapshot()
        {

            // Always returns the same embedded string, whatever the state.
            return EmbeddedStrings.ReadString(135769);
        }

        public string GetSlice(int row, int column)
        {
            // Reads ChannelTable in alt mode or when CurrentMode matches the embedded string, and
            // StatusTable otherwise; row and column index either table alike.
            if (isAltMode || CurrentMode == EmbeddedStrings.ReadString(148357))
                return ChannelTable.Rows[row][column].ToString();
            else
                return StatusTable.Rows[row][column].ToString();
            
        }

        /// <summary>
        /// Always writes to StatusTable, even when GetSlice would read ChannelTable.
        /// </summary>
        public void SetSlice(int row, int column, string value)
        {
            StatusTable.Rows[row][column] = value;
            // Builds a code in the form TranslateKey parses. For example, row 4 becomes "005"
            // after the prefix, and the value follows.
            string prefix = EmbeddedStrings.ReadString(51583) + Convert.ToString((row + 1)).PadLeft(3, '0');
            string code = prefix + value;
            ApplyCodeToTable(code);
        }

        public int CountItems()
        {
            return StatusTable.Rows.Count;
        }
        
        //MARK: Menu Window Buttons
        private void OnScope44kClicked(object sender, EventArgs e)
        {
            // Each checked sibling is closed and unchecked first, so that scopeForm points to only
            // one window before it is replaced.
            if (!KX3ScopeMenuItem.Checked)
            {
                if (KX3SamplingMenuItem.Checked)
                {
                    scopeForm.Close();
                    KX3SamplingMenuItem.Checked = false;
                }
                if (K3ScopeMenuItem.Checked)
                {
                    scopeForm.Close();
                    K3ScopeMenuItem.Checked = false;
                }
                if (K3ScopeAltMenuItem.Checked)
                {
                    scopeForm.Close();
                    K3ScopeAltMenuItem.Checked = false;
                }
                if (Kx3ScopeFifthMenuItem.Checked)
                {
                    scopeForm.Close();
                    Kx3ScopeFifthMenuItem.Checked = false;
                }
                // The rate is set in the settings object before the new form is built; no settings
                // Save call happens here.
                ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 44100;
                scopeForm = new SpectrumForm(this);
                scopeForm.Show();
                KX3ScopeMenuItem.Checked = true;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
            }
            else
            {
                // Closing uses the same scopeForm field, so it assumes this item's window is the
                // one currently held.
                scopeForm.Close();
                KX3ScopeMenuItem.Checked = false;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
            }
        }

        /// <summary>
        /// Same toggle as the 44.1 kHz handler, storing 48000 and checking KX3SamplingMenuItem.
        /// </summary>
        private void OnScope48kClicked(object sender, EventArgs e)
        {
            if (!KX3SamplingMenuItem.Checked)
            {
                if (KX3ScopeMenuItem.Checked)
                {
                    scopeForm.Close();
                    KX3ScopeMenuItem.Checked = false;
                }
                if (K3ScopeMenuItem.Checked)
                {
                    scopeForm.Close();
                    K3ScopeMenuItem.Checked = false;
                }
                if (K3ScopeAltMenuItem.Checked)
                {
                    scopeForm.Close();
                    K3ScopeAltMenuItem.Checked = false;
                }
                if (Kx3ScopeFifthMenuItem.Checked)
                {
                    scopeForm.Close();
                    Kx3ScopeFifthMenuItem.Checked = false;
                }
                ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 48000;
                scopeForm = new SpectrumForm(this);
                scopeForm.Show();
                KX3SamplingMenuItem.Checked = true;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
            }
            else
            {
                scopeForm.Close();
                KX3SamplingMenuItem.Checked = false;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
            }
        }

        /// <summary>
        /// Same toggle, storing 96000 and checking K3ScopeMenuItem.
        /// </summary>
        private void OnScope96kClicked(object sender, EventArgs e)
        {
            if (!K3ScopeMenuItem.Checked)
            {
                if (KX3ScopeMenuItem.Checked)
                {
                    scopeForm.Close();
                    KX3ScopeMenuItem.Checked = false;
                }
                if (KX3SamplingMenuItem.Checked)
                {
                    scopeForm.Close();
                    KX3SamplingMenuItem.Checked = false;
                }
                if (K3ScopeAltMenuItem.Checked)
                {
                    scopeForm.Close();
                    K3ScopeAltMenuItem.Checked = false;
                }
                if (Kx3ScopeFifthMenuItem.Checked)
                {
                    scopeForm.Close();
                    Kx3ScopeFifthMenuItem.Checked = false;
                }
                ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 96000;
                scopeForm = new SpectrumForm(this);
                scopeForm.Show();
                K3ScopeMenuItem.Checked = true;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
            }
            else
            {
                scopeForm.Close();
                K3ScopeMenuItem.Checked = false;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
            }
        }

        /// <summary>
        /// Same toggle, storing 192000 and checking K3ScopeAltMenuItem.
        /// </summary>
        private void OnScope192kClicked(object sender, EventArgs e)
        {
            if (!K3ScopeAltMenuItem.Checked)
            {
                if (KX3ScopeMenuItem.Checked)
                {
                    scopeForm.Close();
                    KX3ScopeMenuItem.Checked = false;
                }
                if (KX3SamplingMenuItem.Checked)
                {
                    scopeForm.Close();
                    KX3SamplingMenuItem.Checked = false;
                }
                if (K3ScopeMenuItem.Checked)
                {
                    scopeForm.Close();
                    K3ScopeMenuItem.Checked = false;
                }
                if (Kx3ScopeFifthMenuItem.Checked)
                {
                    scopeForm.Close();
                    Kx3ScopeFifthMenuItem.Checked = false;
                }
                ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 192000;
                scopeForm = new SpectrumForm(this);
                scopeForm.Show();
                K3ScopeAltMenuItem.Checked = true;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
            }
            else
            {
                scopeForm.Close();
                K3ScopeAltMenuItem.Checked = false;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
            }
        }

        /// <summary>
        /// Unlike its siblings, this handler does not set KX3ScopeSamplingRate, so the new form
        /// opens with whatever rate was last stored.
        /// </summary>
        private void OnScopeDefaultClicked(object sender, EventArgs e)
        {


            if (!Kx3ScopeFifthMenuItem.Checked)
            {
                if (KX3ScopeMenuItem.Checked)
                {
                    scopeForm.Close();
                    KX3ScopeMenuItem.Checked = false;
                }
                if (KX3SamplingMenuItem.Checked)
                {
                    scopeForm.Close();
                    KX3SamplingMenuItem.Checked = false;
                }
                if (K3ScopeMenuItem.Checked)
                {
                    scopeForm.Close();
                    K3ScopeMenuItem.Checked = false;
                }
                if (K3ScopeAltMenuItem.Checked)
                {
                    scopeForm.Close();
                    K3ScopeAltMenuItem.Checked = false;
                }
                scopeForm = new SpectrumForm(this);
                scopeForm.Show();
                Kx3ScopeFifthMenuItem.Checked = true;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
            }
            else
            {
                scopeForm.Close();
                Kx3ScopeFifthMenuItem.Checked = false;
                ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
            }
        }

        /// <summary>
        /// Toggles a ScopeForm held in SpectrumVfoBForm, which is separate from scopeForm, so it
        /// can stay open alongside a spectrum window.
        /// </summary>
        private void OnChannelListClicked(object sender, EventArgs e)
        {
            if (!MenuChannelList.Checked)
            {
                SpectrumVfoBForm = new ScopeForm(this);
                SpectrumVfoBForm.Show();
                MenuChannelList.Checked = true;
            }
            else
            {
                SpectrumVfoBForm.Close();
                MenuChannelList.Checked = false;
            }
        }

        /// <summary>
        /// Toggles a MainForm2 held in ClForm, and the check mark tracks whether it is open.
        /// </summary>
        private void OnMemoryEditorClicked(object sender, EventArgs e)
        {
            if (ClFormMenuItem.Checked)
            {
                ClForm.Close();
                ClFormMenuItem.Checked = false;
            }
            else
            {
                ClForm = new MainForm2(this);
                ClForm.Show();
                ClFormMenuItem.Checked = true;
            }

        }


        #region TextBoxes and Button Layers

        //MARK: Edit Text Boxes And Up and Down buttons
        private void OnStepUpBlur(object sender, System.EventArgs e)
        {
            // When focus leaves for the edit or apply button, it is returned to FrequencyBox so
            // the buttons stay usable; any other destination hides them.
            if (EditButton.Focused)
                FrequencyBox.Select();
            else if (ApplyButton.Focused)
                FrequencyBox.Select();

            else
            {
                EditButton.Visible = false;
                ApplyButton.Visible = false;
            }

        }

        private void OnStepDownBlur(object sender, System.EventArgs e)
        {
            // Same rule as OnStepUpBlur, but focus returns to KeyEntryBox.
            if (EditButton.Focused)
                KeyEntryBox.Select();
            else if (ApplyButton.Focused)
                KeyEntryBox.Select();


            else
            {
                EditButton.Visible = false;
                ApplyButton.Visible = false;
            }
        }

        private void OnFrequencyMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Lets the mouse wheel act on the first box from this point on.
            isFirstBoxWheelEnabled = true;

            // Selects the single character at the caret so one digit is targeted. If that
            // character equals the embedded separator string, the caret moves one place right.
            cursorPosition = FrequencyBox.SelectionStart;
            FrequencyBox.SelectionLength = 1;
            if (FrequencyBox.SelectedText == EmbeddedStrings.ReadString(17596))
            {
                FrequencyBox.SelectionStart = (cursorPosition + 1);
                cursorPosition++;
            }
            // A click past the last character moves back one place and reselects one character.
            // For example, clicking at the end of "7.074" selects the final "4".
            if (FrequencyBox.TextLength == FrequencyBox.SelectionStart)
            {
                FrequencyBox.SelectionStart = (cursorPosition - 1);
                cursorPosition--;
                FrequencyBox.SelectionLength = 1;
            }

            // Setting this flag routes the step buttons to the first box; nothing in these
            // handlers clears it.
            editingFrequency = true;
            EditButton.Visible = true;
            ApplyButton.Visible = true;

        }



        //MARK: Up/Down Button Control
        private void OnStepUpClick(object sender, EventArgs e)
        {
            // Steps the box chosen by editingFrequency by +1, and OnStepDownClick below does the
            // same by -1.
            if (editingFrequency)
                StepFirstBoxFrequency(1);
            else
                StepSecondBoxFrequency(1);
        }

        private void OnStepDownClick(object sender, EventArgs e)
        {
            if (editingFrequency)
                StepFirstBoxFrequency(-1);
            else
                StepSecondBoxFrequency(-1);
        }



        #endregion
    }
}

/*
 * Handlers for radio replies that update the form's controls, plus a command helper and a load
 * handler that send commands through radioLink. Each handler that receives a reply string first
 * checks InvokeRequired and, when called off the interface thread, re-runs itself through
 * Control.Invoke, which waits until the interface thread has finished. It then reads characters at
 * fixed positions in the reply and compares them with strings from EmbeddedStrings.ReadString, or
 * parses them as integers. The results set button colours (activeColor or inactiveColor), flat
 * style, label visibility, check boxes and slider values. Several handlers do nothing while
 * IsActive is false, and others read AutoRefresh, IsSplitMode or ActiveMode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Sets ExitButton and RestartLabel2 from the single character at index 3 of the reply. The
        /// reply must be at least four characters long, or Substring throws.
        /// </summary>
        private void UpdateStatusLabel3(string response)
        {
            // The IsActive check comes before the thread check, so while IsActive is false a call
            // from any thread returns without invoking or changing anything.
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateStatusLabel3), new object[] { response });
                    return;
                }

                var TXArray = response.Substring(3, 1);

                // Seven values are compared in order, and the first match wins. A character that
                // matches none of them leaves both controls as they were.
                if (TXArray == EmbeddedStrings.ReadString(23807))
                {
                    ExitButton.Text = EmbeddedStrings.ReadString(70492);

                    ExitButton.ForeColor = inactiveColor;

                    ExitButton.FlatStyle = FlatStyle.Popup;

                    RestartLabel2.Visible = false;
                }

                else if (TXArray == EmbeddedStrings.ReadString(17677))
                {
                    ExitButton.Text = EmbeddedStrings.ReadString(70503);

                    ExitButton.ForeColor = activeColor;

                    ExitButton.FlatStyle = FlatStyle.Standard;

                    RestartLabel2.Visible = false;
                }

                else if (TXArray == EmbeddedStrings.ReadString(17654))
                {
                    ExitButton.Text = EmbeddedStrings.ReadString(70514);

                    ExitButton.ForeColor = activeColor;

                    ExitButton.FlatStyle = FlatStyle.Standard;

                    RestartLabel2.Visible = false;
                }

                else if (TXArray == EmbeddedStrings.ReadString(17680))
                {
                    ExitButton.Text = EmbeddedStrings.ReadString(70525);

                    ExitButton.ForeColor = activeColor;

                    ExitButton.FlatStyle = FlatStyle.Standard;

                    RestartLabel2.Visible = false;
                }

                else if (TXArray == EmbeddedStrings.ReadString(23810))
                {
                    // This branch and the next two give ExitButton the same text and style and
                    // show RestartLabel2. They differ only in the label text they set.
                    ExitButton.Text = EmbeddedStrings.ReadString(70536);

                    ExitButton.ForeColor = activeColor;

                    ExitButton.FlatStyle = FlatStyle.Standard;

                    RestartLabel2.Visible = true;

                    RestartLabel2.Text = EmbeddedStrings.ReadString(70547);
                }

                else if (TXArray == EmbeddedStrings.ReadString(23813))
                {
                    ExitButton.Text = EmbeddedStrings.ReadString(70536);

                    ExitButton.ForeColor = activeColor;

                    ExitButton.FlatStyle = FlatStyle.Standard;

                    RestartLabel2.Visible = true;

                    RestartLabel2.Text = EmbeddedStrings.ReadString(70560);
                }

                else if (TXArray == EmbeddedStrings.ReadString(17651))
                {
                    ExitButton.Text = EmbeddedStrings.ReadString(70536);

                    ExitButton.ForeColor = activeColor;

                    ExitButton.FlatStyle = FlatStyle.Standard;

                    RestartLabel2.Visible = true;

                    RestartLabel2.Text = EmbeddedStrings.ReadString(70573);
                }
            }
        }

        /// <summary>
        /// Drives HelpButton, SettingsLabel4 and SettingsLabel1 from the character at index 21, so
        /// the reply needs at least 22 characters. HandleFormLoad later reads HelpButton.ForeColor,
        /// so the state set here decides whether it sends its extra command.
        /// </summary>
        private void UpdateMemoryChannel(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMemoryChannel), new object[] { response });
                return;
            }

            // One value switches everything off. Any other character switches HelpButton and
            // SettingsLabel4 on, even when neither inner comparison below matches. In that case
            // SettingsLabel1 keeps its earlier text and visibility.
            if (response.Substring(21, 1) == EmbeddedStrings.ReadString(23807))
            {
                HelpButton.ForeColor = inactiveColor;
                HelpButton.FlatStyle = FlatStyle.Popup;
                SettingsLabel4.Visible = false;
                SettingsLabel1.Visible = false;
            }

            else
            {
                HelpButton.ForeColor = activeColor;
                HelpButton.FlatStyle = FlatStyle.Standard;
                SettingsLabel4.Visible = true;

                if (response.Substring(21, 1) == EmbeddedStrings.ReadString(17677))
                {
                    // mcMemoryChannel is a form field, and it is assigned only in this branch. It
                    // keeps its last value when other replies arrive.
                    mcMemoryChannel = EmbeddedStrings.ReadString(51924) +  response.Substring(2, 3);

                    // This takes three characters starting at index 2 of the combined string, not
                    // of the reply. Which reply characters appear therefore depends on the length
                    // of the prefix string above.
                    SettingsLabel1.Text = EmbeddedStrings.ReadString(51929) +  mcMemoryChannel.Substring(2, 3);

                    SettingsLabel1.Visible = true;

                }

                else if (response.Substring(21, 1) == EmbeddedStrings.ReadString(17680))
                {
                    SettingsLabel1.Text = EmbeddedStrings.ReadString(70586);
                    SettingsLabel1.Visible = true;
                }
            }
        }

        /// <summary>
        /// Compares the character at index 2 with a single value. A match shows DetailButton2 as
        /// active, and any other character, including an unexpected one, shows it as inactive.
        /// </summary>
        private void UpdateKeyerButton(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateKeyerButton), new object[] { response });
                return;
            }

            if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
            {
                DetailButton2.ForeColor = activeColor;

                DetailButton2.FlatStyle = FlatStyle.Standard;
            }

            else
            {
                DetailButton2.ForeColor = inactiveColor;
                DetailButton2.FlatStyle = FlatStyle.Popup;
            }

        }

        private void SetKeyerSpeed(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetKeyerSpeed), new object[] { response });
                return;
            }

            // Parses the three characters at index 2 as a decimal integer. For example, "ab025"
            // gives 25. A non-digit character makes Convert.ToInt32 throw a FormatException, which
            // is not caught here.
            keyerSpeedSlider.Value = Convert.ToInt32(response.Substring(2, 3));

            if (AutoRefresh)
            {
                ViewLabel.Text = EmbeddedStrings.ReadString(70593);
            }
        }

        private void SetKeyerPitch(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetKeyerPitch), new object[] { response });
                return;
            }

            // Unlike the speed handler, this one updates ViewLabel only when AutoRefresh is off.
            keyerPitchSlider.Value = Convert.ToInt32(response.Substring(2, 2));   // 00-99 //

            if(!AutoRefresh)
            {
                ViewLabel.Text = EmbeddedStrings.ReadString(70604);
            }
        }

        /// <summary>
        /// Sets the visibility of SettingsLabel3 and SettingsLabel2 from the character at index 2.
        /// Each of the eight compared values maps to a fixed pair of visibilities.
        /// </summary>
        private void UpdateLockLabels(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateLockLabels), new object[] { response });
                return;
            }

            // Of the eight values, four show SettingsLabel3 and two show SettingsLabel2, and one
            // of those shows both. A character outside the eight leaves both labels unchanged.
            var RXArray = response.Substring(2, 1);

            if (RXArray == EmbeddedStrings.ReadString(23807))
            {
                SettingsLabel3.Visible = false;
                SettingsLabel2.Visible = false;
            }

            else if (RXArray == EmbeddedStrings.ReadString(17677))
            {
                SettingsLabel3.Visible = true;
                SettingsLabel2.Visible = false;
            }

            else if (RXArray == EmbeddedStrings.ReadString(17654))
            {
                SettingsLabel3.Visible = false;
                SettingsLabel2.Visible = false;
            }

            else if (RXArray == EmbeddedStrings.ReadString(17680))
            {
                SettingsLabel3.Visible = true;
                SettingsLabel2.Visible = false;
            }

            else if (RXArray == EmbeddedStrings.ReadString(23810))
            {
                SettingsLabel3.Visible = false;
                SettingsLabel2.Visible = false;
            }

            else if (RXArray == EmbeddedStrings.ReadString(23813))
            {
                SettingsLabel3.Visible = true;
                SettingsLabel2.Visible = false;
            }

            else if (RXArray == EmbeddedStrings.ReadString(17651))
            {
                SettingsLabel3.Visible = false;
                SettingsLabel2.Visible = true;
            }

            else if (RXArray == EmbeddedStrings.ReadString(23816))
            {
                SettingsLabel3.Visible = true;
                SettingsLabel2.Visible = true;
            }
        }

        private void SetMicGain(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetMicGain), new object[] { response });
                return;
            }

            // Reads three characters from index 2. For example, "xy100" sets the slider to 100.
            // There is no try block, so a short or non-numeric reply throws into the caller.
            micGainSlider.Value = Convert.ToInt32(response.Substring(2, 3));

        }

        /// <summary>
        /// A reply can carry either the monitor on/off state or its level, depending on the
        /// character at index 2.
        /// </summary>
        private void UpdateMonitorState(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMonitorState), new object[] { response });
                return;
            }

            // Substring and parse exceptions are caught and dropped. Any control already set
            // before the failing step keeps its new value, and the rest keep their old ones.
            try
            {

                // When index 2 matches, index 5 decides on or off. The off branch also restyles
                // RestartButton, while the on branch changes only the check box and the slider's
                // Enabled state.
                if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                {
                    if (response.Substring(5, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        EnableCheckBox2.Checked = false;
                        monitorLevelSlider.Enabled = false;
                        RestartButton.ForeColor = inactiveColor;
                        RestartButton.FlatStyle = FlatStyle.Popup;
                    }

                    else
                    {
                        EnableCheckBox2.Checked = true;
                        monitorLevelSlider.Enabled = true;
                    }
                }

                else
                {
                    // Any other index-2 character means the three digits from index 3 are a level.
                    // For example, "ab1050" gives 50.
                    monitorLevelSlider.Value = Convert.ToInt32(response.Substring(3, 3));
                }

            }

            catch(Exception)
            {
            }

        }

        private void EnsureUiThread(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(EnsureUiThread), new object[] { response });
                return;
            }


        }

        /// <summary>
        /// Turns the noise-blanker check box and level slider on only when index 3 matches the one
        /// compared value. Every other character turns both off.
        /// </summary>
        private void UpdateNoiseBlanker(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNoiseBlanker), new object[] { response });
                return;
            }


            if (response.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
            {
                AutoScaleCheckBox.Checked = true;
                noiseBlankerLevelSlider.Enabled = true;
            }

            else
            {
                AutoScaleCheckBox.Checked = false;
                noiseBlankerLevelSlider.Enabled = false;
            }

        }

        /// <summary>
        /// Takes the three-digit level from index 3 only when index 2 matches. Replies with any
        /// other index-2 character are ignored and leave the slider unchanged.
        /// </summary>
        private void SetNoiseBlankerLevel(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetNoiseBlankerLevel), new object[] { response });
                return;
            }

            if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                noiseBlankerLevelSlider.Value = Convert.ToInt32(response.Substring(3, 3));
            }
        }

        /// <summary>
        /// The opposite sense from UpdateNoiseBlanker: only the compared value at index 3 turns
        /// noise reduction off, and any other character turns the check box and slider on.
        /// </summary>
        private void UpdateNoiseReduction(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNoiseReduction), new object[] { response });
                return;
            }

            if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
            {
                ShowAxisCheckBox.Checked = false;
                noiseReductionLevelSlider.Enabled = false;
            }

            else
            {
                ShowAxisCheckBox.Checked = true;
                noiseReductionLevelSlider.Enabled = true;
            }
        }

        /// <summary>
        /// Updates the slider only when the form is not in split mode and index 2 matches.
        /// Otherwise the reply is ignored.
        /// </summary>
        private void SetNoiseReductionLevel(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetNoiseReductionLevel), new object[] { response });
                return;
            }

            if (!IsSplitMode && response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                string TmpVal = response.Substring(3, 2);

                // One specific two-character value is replaced by another stored string before
                // parsing, so that value never reaches Convert.ToInt32 as it stands.
                if (TmpVal == EmbeddedStrings.ReadString(53300))
                {
                    TmpVal = EmbeddedStrings.ReadString(23438);
                }

                noiseReductionLevelSlider.Value = Convert.ToInt32(TmpVal);
            }
        }

        /// <summary>
        /// Compares the whole reply, not a single character, and does nothing while IsActive is
        /// false.
        /// </summary>
        private void UpdateCheckedFromText(string response)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateCheckedFromText), new object[] { response });
                    return;
                }

                else
                {
                    // The box is cleared first and set again only on an exact match. Any other
                    // reply, including an empty one, leaves ShowAxisCheckBox unchecked.
                    ShowAxisCheckBox.Checked = false;

                    if (response == EmbeddedStrings.ReadString(70615))
                    {
                        ShowAxisCheckBox.Checked = true;
                    }

                    return;
                }


            }

            
        }

        public void DisplayFrequency(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(DisplayFrequency), new object[] { response });
                return;
            }

            // Joins characters 2–3 and 4–6 with a stored separator. For example, "ab1234567" gives
            // "12" + separator + "345". The reply needs at least seven characters.
            string TmpValue = response.Substring(2, 2) + EmbeddedStrings.ReadString(17596) + response.Substring(4, 3);

            offsetTextBox.Text = TmpValue;
        }

        public void UpdateBandIndicator(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateBandIndicator), new object[] { response });
                return;
            }

            // Exact comparison of the whole reply. Only that one string turns FilterClearButton
            // and TrayStatusLabel on.
            if (response == EmbeddedStrings.ReadString(69889))
            {
                FilterClearButton.ForeColor = activeColor;
                FilterClearButton.FlatStyle = FlatStyle.Standard;
                TrayStatusLabel.Visible = true;
                TrayStatusLabel.ForeColor = activeColor;
            }

            else
            {
                // Unlike the other handlers, the off state here uses SystemColors.ControlText
                // instead of inactiveColor.
                FilterClearButton.ForeColor = System.Drawing.SystemColors.ControlText;
                FilterClearButton.FlatStyle = FlatStyle.Popup;
                TrayStatusLabel.Visible = false;
            }

        }

        public void UpdateModeIndicator(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateModeIndicator), new object[] { response });
                return;
            }

            // Same pattern as UpdateBandIndicator but for FilterApplyButton and TrayLabel, and the
            // off state uses inactiveColor.
            if (response == EmbeddedStrings.ReadString(69882))
            {
                FilterApplyButton.ForeColor = activeColor;
                FilterApplyButton.FlatStyle = FlatStyle.Standard;
                TrayLabel.Visible = true;
                TrayLabel.ForeColor = activeColor;
            }

            else
            {
                FilterApplyButton.ForeColor = inactiveColor;
                FilterApplyButton.FlatStyle = FlatStyle.Popup;
                TrayLabel.Visible = false;
            }
        }

        /// <summary>
        /// Despite its name, this sets keyerSpeedSlider from the last three characters of the reply
        /// and shows the value as that slider's tooltip.
        /// </summary>
        private void SetVolumeTooltip(string response)
        {

            if(IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(SetVolumeTooltip), new object[] { response });
                    return;
                }

                // A reply shorter than three characters gives a negative start index, and
                // Substring throws ArgumentOutOfRangeException.
                response = response.Substring(response.Length - 3);

                keyerSpeedSlider.Value = Convert.ToInt32(response.Substring(0, 3));

                // The tooltip text is read back from the slider after assignment. For example, a
                // reply ending in "025" produces the tooltip "25".
                sliderToolTip.SetToolTip(keyerSpeedSlider, Convert.ToString(keyerSpeedSlider.Value));

            
            }
            

        }

        /// <summary>
        /// Sets PageButton from the first three characters of the reply when they match one of two
        /// values. Any other prefix leaves the button as it was.
        /// </summary>
        private void UpdatePrefixStyle(string response)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdatePrefixStyle), new object[] { response });
                    return;
                }

                else
                {
                    if (response.Substring(0, 3) == EmbeddedStrings.ReadString(70624))
                    {
                        PageButton.ForeColor = inactiveColor;

                        PageButton.FlatStyle = FlatStyle.Popup;
                    }

                    else if (response.Substring(0, 3) == EmbeddedStrings.ReadString(70631))
                    {
                        PageButton.ForeColor = activeColor;

                        PageButton.FlatStyle = FlatStyle.Standard;
                    }
                }


            }
        }

        /// <summary>
        /// Drives the same PageButton as UpdatePrefixStyle but compares against a different pair of
        /// values. Whichever handler runs last sets the button's look.
        /// </summary>
        private void UpdateAltPrefixStyle(string response)
        {

            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateAltPrefixStyle), new object[] { response });
                    return;
                }

                else
                {
                    if (response.Substring(0, 3) == EmbeddedStrings.ReadString(131733))
                    {
                        PageButton.ForeColor = inactiveColor;

                        PageButton.FlatStyle = FlatStyle.Popup;
                    }

                    else if (response.Substring(0, 3) == EmbeddedStrings.ReadString(131740))
                    {
                        PageButton.ForeColor = activeColor;

                        PageButton.FlatStyle = FlatStyle.Standard;
                    }
                }
            }
        }

        /// <summary>
        /// A call off the interface thread re-enters itself through Invoke and returns, so the
        /// update runs once, on the interface thread.
        /// </summary>
        private void SetFrequencyDisplay(string response)
        {
            // Unlike the other IsActive-gated handlers, a call off the interface thread always
            // marshals. A call on the interface thread runs the update even while IsActive is
            // false.
            if (IsActive || this.InvokeRequired)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(SetFrequencyDisplay), new object[] { response });
                    return;
                }
            }

            // The active mode moves the five-digit field. For example, with "abc0123456", a mode
            // match reads index 4 ("12345" → 12345), and otherwise reads index 3 ("01234" → 1234).
            if (ActiveMode == EmbeddedStrings.ReadString(19780))
            {
                ColorSlider20.Value = Convert.ToInt32(response.Substring(4, 5));
                ViewLabel5.Text = Convert.ToString(ColorSlider20.Value) + EmbeddedStrings.ReadString(69702);
            }
            else
            {
                ColorSlider20.Value = Convert.ToInt32(response.Substring(3, 5));
                ViewLabel5.Text = Convert.ToString(ColorSlider20.Value) + EmbeddedStrings.ReadString(69702);
            }
        }

        /// <summary>
        /// Passes the command to radioLink.SendCommand with true and discards the returned string.
        /// It calls nothing on SpeechAnnouncer.
        /// </summary>
        public void SpeakText(string command)
        {
            string s = radioLink.SendCommand(command, true);
        }

        /// <summary>
        /// The first command is sent only when HelpButton currently shows activeColor, a state that
        /// UpdateMemoryChannel sets from an earlier reply. The second command is sent every time,
        /// after the first.
        /// </summary>
        private void HandleFormLoad(object sender, EventArgs e)
        {

            if (HelpButton.ForeColor == activeColor)
            {
                var clarifierDown = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }

            radioLink.SendCommand(EmbeddedStrings.ReadString(70645), true);

            // Pending speech is cancelled before the announcement is spoken, and both steps are
            // skipped when the SpeechEnable setting is off.
            if (Settings.Default.SpeechEnable) 
            { 
                SpeechAnnouncer.CancelSpeech(); 
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131747)); 
            }

                
        }
    }
}

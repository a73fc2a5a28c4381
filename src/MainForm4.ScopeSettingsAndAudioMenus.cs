/*
 * Turns slider moves, key presses, button clicks and menu choices into command strings sent
 * through radioLink.SendCommand, and keeps related controls in step. The slider handler compares
 * CurrentMode with a fixed set of mode strings. The matching branch builds one command from the
 * slider value, may speak the value, and then sends a fixed follow-up command. The settings
 * methods map an incoming string to one fixed command. The two window toggles treat a menu item's
 * Checked flag as the only record of whether their window is open, so that flag and the window
 * field have to change together.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        #region formmethods
        /// <summary>
        /// Branches are tested in order and the first matching mode wins. If no mode matches and
        /// isConnected is false, nothing is sent or spoken. Every branch that runs sends two
        /// commands: the value command, then a fixed follow-up string of its own.
        /// </summary>
        void OnFrequencyScroll(object sender, ScrollEventArgs e)
        {
            // Worked example: a slider value of -7 becomes 7, and PadLeft(2, '0') turns it into
            // "07". The command is then the negative prefix + "07" + the shared suffix. A value of
            // 12 gives "12", and 123 stays "123" because PadLeft never truncates.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                int intRigClarifier = frequencySlider.Value;
                string strRigClarifier;

                // Only the magnitude goes into the command. The sign is carried only by which
                // prefix string is chosen, so a negative value must be made positive before it is
                // padded.
                if (intRigClarifier < 0)
                {
                    intRigClarifier = Math.Abs(intRigClarifier);
                    strRigClarifier = EmbeddedStrings.ReadString(233732) + Convert.ToString(intRigClarifier).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);

                    // Speech runs only when SpeechEnable is set. The spoken text uses the unpadded
                    // magnitude, for example 7 rather than 07, behind a prefix that differs for
                    // negative and non-negative values.
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137656) + Convert.ToString(intRigClarifier));
                    }
                }
                else
                {
                    strRigClarifier = EmbeddedStrings.ReadString(233751) + Convert.ToString(intRigClarifier).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + Convert.ToString(intRigClarifier));
                    }

                }

                // The value command is always sent before this branch's follow-up command.
                string aaaaa = radioLink.SendCommand(strRigClarifier, true);
                string bbbbb = radioLink.SendCommand(EmbeddedStrings.ReadString(233770), true);

            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                // This branch keeps the same sign handling as the first one but uses its own
                // prefix strings and follow-up command.
                int intRigClarifier = frequencySlider.Value;
                string strRigClarifier;

                if (intRigClarifier < 0)
                {
                    intRigClarifier = Math.Abs(intRigClarifier);
                    strRigClarifier = EmbeddedStrings.ReadString(233789) + Convert.ToString(intRigClarifier).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137656) + Convert.ToString(intRigClarifier));
                    }
                }
                else
                {
                    strRigClarifier = EmbeddedStrings.ReadString(233802) + Convert.ToString(intRigClarifier).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + Convert.ToString(intRigClarifier));
                    }

                }

                string aaaaa = radioLink.SendCommand(strRigClarifier, true);
                string bbbbb = radioLink.SendCommand(EmbeddedStrings.ReadString(226806), true);

            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42041))
            {
                int intRigClarifier = frequencySlider.Value;
                string strRigClarifier;

                if (intRigClarifier < 0)
                {
                    intRigClarifier = Math.Abs(intRigClarifier);
                    strRigClarifier = EmbeddedStrings.ReadString(233815) + Convert.ToString(intRigClarifier).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137656) + Convert.ToString(intRigClarifier));
                    }
                }
                else
                {
                    strRigClarifier = EmbeddedStrings.ReadString(233828) + Convert.ToString(intRigClarifier).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + Convert.ToString(intRigClarifier));
                    }

                }

                radioLink.SendCommand(strRigClarifier, true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(67779), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42112))
            {
                // This branch has no sign handling, because the raw slider value is converted
                // directly. A value of -7 gives "-7", which PadLeft(2) leaves unchanged. The
                // speech uses the prefix that the other branches use for non-negative values. Here
                // speech also runs after the commands are sent, not before.
                if (!IsCompact)
                {
                    string strRigClarifier = EmbeddedStrings.ReadString(227168) + Convert.ToString(frequencySlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
                    string aaaaa = radioLink.SendCommand(strRigClarifier, true);
                    string bbbbb = radioLink.SendCommand(EmbeddedStrings.ReadString(226793), true);

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + Convert.ToString(frequencySlider.Value));
                    }
                }
                else
                {
                    // The compact path sends a different prefix and follow-up command. It does not
                    // read the slider value into a local, so each use reads frequencySlider.Value
                    // again.
                    string strRigClarifier = EmbeddedStrings.ReadString(209159) + Convert.ToString(frequencySlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
                    string aaaaa = radioLink.SendCommand(strRigClarifier, true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(209170), true);

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + Convert.ToString(frequencySlider.Value));
                    }
                }
            }
            else if (isConnected == true)
            {
                int intRigClarifier = frequencySlider.Value;
                string strRigClarifier;

                if (intRigClarifier < 0)
                {
                    intRigClarifier = Math.Abs(intRigClarifier);
                    strRigClarifier = EmbeddedStrings.ReadString(233841) + Convert.ToString(intRigClarifier).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137656) + Convert.ToString(intRigClarifier));
                    }
                }
                else
                {
                    strRigClarifier = EmbeddedStrings.ReadString(233860) + Convert.ToString(intRigClarifier).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + Convert.ToString(intRigClarifier));
                    }

                }

                string aaaaa = radioLink.SendCommand(strRigClarifier, true);
                string bbbbb = radioLink.SendCommand(EmbeddedStrings.ReadString(233879), true);

            }
        }

        /// <summary>
        /// Acts only when the SpaceBarTransmit setting is on and the key is Space; all other keys
        /// are ignored. ConnectionType decides which command is sent. One path clears
        /// TransmitState.Active and the other hides transmitIndicator, so each path resets a
        /// different transmit indicator.
        /// </summary>
        void HandleSpaceBarKey(object sender, KeyEventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit == true)
            {
                if (e.KeyCode == Keys.Space)
                {
                    if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                    {
                        string SerialIPMessage = radioLink.SendCommand(EmbeddedStrings.ReadString(40791), true);
                        TransmitState.Active = false;
                    }
                    else
                    {
                        string XPTTPress = radioLink.SendCommand(EmbeddedStrings.ReadString(18206), true);
                        transmitIndicator.Visible = false;
                    }
                }
            }
        }

        #endregion

        #region general
        /// <summary>
        /// Writes column index 1 of the given row in FilterTable. An iRow outside the row range
        /// makes the DataRowCollection indexer throw IndexOutOfRangeException.
        /// </summary>
        public void SetCellText(int iRow, string txtWindowName)
        {
            FilterTable.Rows[iRow][1] = txtWindowName;
        }
        /// <summary>
        /// Returns the PollIntervalMs field as is; no rows are counted.
        /// </summary>
        public int Count()
        {
            return PollIntervalMs;
        }
        public void LoadTable(DataTable dt)
        {
        }
        /// <summary>
        /// Returns the IsCompact flag directly.
        /// </summary>
        public bool IsEmpty()
        {
            return IsCompact;
        }
        /// <summary>
        /// Clearing this check makes the next ToggleLogWindow call open a new window instead of
        /// closing the one held in audioFftForm.
        /// </summary>
        public void Sort()
        {
            audioFftMenuItem.Checked = false;
        }
        /// <summary>
        /// Clearing this check makes the next ToggleScopeWindow call open a new scope window
        /// instead of closing the current one.
        /// </summary>
        public void Reindex()
        {
            audioScopeMenuItem.Checked = false;
        }
        /// <summary>
        /// The getters below hand back form fields without any computation.
        /// </summary>
        public string GetDisplayName()
        {
            return CurrentMode;
        }
        public void Initialize()
        {
        }
        public double GetTotal()
        {
            return sculanSpan;
        }
        public double GetAverage()
        {
            return sculanSpanVFOB;
        }
        /// <summary>
        /// Returns the same embedded string that SetReference tests in its first branch, so passing
        /// this result to SetReference sends that branch's command.
        /// </summary>
        public string GetUniqueId()
        {
            string strFirstSetting = EmbeddedStrings.ReadString(54165);

            return strFirstSetting;
        }
        public string GetSerialized()
        {
            return sculanMode;
        }
        #endregion

        #region settings
        /// <summary>
        /// Uses an exact, case-sensitive string comparison. A null or unmatched strMode sends
        /// nothing, and at most one command is sent per call.
        /// </summary>
        public void SetReference(string strMode)
        {
            if (strMode == EmbeddedStrings.ReadString(54165))
            {
                string X3 = radioLink.SendCommand(EmbeddedStrings.ReadString(54227), true);
            }
            else if (strMode == EmbeddedStrings.ReadString(54203))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54248), true);
            }
            else if (strMode == EmbeddedStrings.ReadString(54216))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54269), true);
            }
        }

        /// <summary>
        /// Checks ten candidate values in order and sends the single command paired with the first
        /// match. Null or unmatched input sends nothing. SetNotes tests the same ten values but
        /// pairs them with different commands, so the two methods differ only in their command
        /// tables.
        /// </summary>
        public void SetDescription(string value)
        {
            if (value == EmbeddedStrings.ReadString(17677))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54355), true);
            }
            else if (value == EmbeddedStrings.ReadString(17654))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54376), true);
            }
            else if (value == EmbeddedStrings.ReadString(23813))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54397), true);
            }
            else if (value == EmbeddedStrings.ReadString(17646))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54418), true);
            }
            else if (value == EmbeddedStrings.ReadString(17626))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54439), true);
            }
            else if (value == EmbeddedStrings.ReadString(23960))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54460), true);
            }
            else if (value == EmbeddedStrings.ReadString(24200))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54481), true);
            }
            else if (value == EmbeddedStrings.ReadString(24631))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54502), true);
            }
            else if (value == EmbeddedStrings.ReadString(24810))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54523), true);
            }
            else if (value == EmbeddedStrings.ReadString(24985))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54544), true);
            }
        }

        /// <summary>
        /// Same lookup as SetDescription, using the same keys in the same order, each mapped to its
        /// own command.
        /// </summary>
        public void SetNotes(string value)
        {
            if (value == EmbeddedStrings.ReadString(17677))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54565), true);
            }
            else if (value == EmbeddedStrings.ReadString(17654))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54586), true);
            }
            else if (value == EmbeddedStrings.ReadString(23813))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54607), true);
            }
            else if (value == EmbeddedStrings.ReadString(17646))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54628), true);
            }
            else if (value == EmbeddedStrings.ReadString(17626))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54649), true);
            }
            else if (value == EmbeddedStrings.ReadString(23960))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54670), true);
            }
            else if (value == EmbeddedStrings.ReadString(24200))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54691), true);
            }
            else if (value == EmbeddedStrings.ReadString(24631))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54712), true);
            }
            else if (value == EmbeddedStrings.ReadString(24810))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54733), true);
            }
            else if (value == EmbeddedStrings.ReadString(24985))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(54754), true);
            }
        }
        #endregion

        /// <summary>
        /// The Checked flag decides the direction of the toggle. When it is checked, the window
        /// held in audioFftForm is closed and the flag is cleared. Otherwise a new AudioFftForm is
        /// built with this form passed in, shown without blocking, and the flag is set. The field
        /// is replaced on every open, so only the most recently opened window can be closed from
        /// here.
        /// </summary>
        private void ToggleLogWindow(object sender, EventArgs e)
        {
            if (audioFftMenuItem.Checked)
            {
                audioFftForm.Close();
                audioFftMenuItem.Checked = false;
            }
            else
            {
                // A fresh instance is created each time because a form that has been closed cannot
                // be shown again.
                audioFftForm = new AudioFftForm(this);
                audioFftForm.Show();
                audioFftMenuItem.Checked = true;
            }

        }

        /// <summary>
        /// Same toggle pattern as ToggleLogWindow, driven by audioScopeMenuItem.Checked and the
        /// audioScopeForm field.
        /// </summary>
        private void ToggleScopeWindow(object sender, EventArgs e)
        {
            if (audioScopeMenuItem.Checked)
            {
                audioScopeForm.Close();
                audioScopeMenuItem.Checked = false;
            }
            else
            {
                audioScopeForm = new AudioScopeForm(this);
                audioScopeForm.Show();
                audioScopeMenuItem.Checked = true;
            }

        }

        /// <summary>
        /// Acts only in two modes. The button's own Text serves as the on/off state: each click
        /// switches its colour, flat style and text and sends the command for the new state. The
        /// text is set last in each branch, after the command, and the next click reads that text
        /// to choose the opposite branch.
        /// </summary>
        private void UpdatePttButton(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                if (gaugeButton.Text == EmbeddedStrings.ReadString(11053))
                {
                    gaugeButton.ForeColor = activeColor;
                    gaugeButton.FlatStyle = FlatStyle.Standard;
                    string XPTTPress = radioLink.SendCommand(EmbeddedStrings.ReadString(233898), true);
                    gaugeButton.Text = EmbeddedStrings.ReadString(30172);
                }
                else
                {
                    gaugeButton.ForeColor = inactiveColor;
                    gaugeButton.FlatStyle = FlatStyle.Popup;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(233913), true);
                    gaugeButton.Text = EmbeddedStrings.ReadString(11053);
                }
            }
        }

        /// <summary>
        /// Sends its command only while the button shows the text that UpdatePttButton sets in its
        /// active branch. This handler leaves the text, colour and style unchanged, so the button
        /// keeps showing the active state afterwards.
        /// </summary>
        private void ReleasePttOnClick(object sender, EventArgs e)
        {
            if (gaugeButton.Text == EmbeddedStrings.ReadString(30172))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233928), true);
            }
        }
    }
}

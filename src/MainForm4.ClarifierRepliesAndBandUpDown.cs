/*
 * Turns fixed-position reply strings from the radio into control states on the form, and sends
 * step commands when the up and down buttons are clicked. Each reply handler that may be called
 * from another thread first re-runs itself on the UI thread through Invoke. It then reads
 * characters at fixed offsets, compares them with strings from EmbeddedStrings, and sets sliders,
 * check boxes, text boxes, labels and button colours. The shared fields CurrentMode, IsCompact,
 * isConnected and IsActive decide which offsets and marker strings apply. A button's ForeColor
 * being activeColor or inactiveColor also works as a flag that other methods here read back.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{

    public partial class MainForm4 : Form, IRecordStore
    {

        #region setbits

        /// <summary>
        /// Sets AuxSlider from the two digits at offsets 3–4, but usually only when the character
        /// at offset 2 matches a layout marker: ReadString(23807) when IsCompact is false,
        /// ReadString(17677) when it is true. The reply must be at least 5 characters long, or
        /// Substring throws. Convert.ToInt32 throws FormatException on non-digit text.
        /// </summary>
        private void ApplyNoiseReductionLevel(string strFrequency)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run this same method
                // with the same argument. The return stops the body from then running a second
                // time off the UI thread.
                this.Invoke(new Action<string>(ApplyNoiseReductionLevel), new object[] { strFrequency });
                return;
            }
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (!IsCompact)
                {
                    if (strFrequency.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        AuxSlider.Value = Convert.ToInt32(strFrequency.Substring(3, 2));
                        // In this mode the check box mirrors the level. For example, "05" sets the
                        // slider to 5 and ticks the box, while "00" sets it to 0 and clears it.
                        if (Convert.ToInt32(strFrequency.Substring(3, 2)) == 0)
                        {
                            NoiseReductionCheckBox.Checked = false;
                        }
                        else
                        {
                            NoiseReductionCheckBox.Checked = true;
                        }
                    }
                }
                else
                {
                    if (strFrequency.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                    {
                        AuxSlider.Value = Convert.ToInt32(strFrequency.Substring(3, 2));
                        if (Convert.ToInt32(strFrequency.Substring(3, 2)) == 0)
                        {
                            NoiseReductionCheckBox.Checked = false;
                        }
                        else
                        {
                            NoiseReductionCheckBox.Checked = true;
                        }
                    }
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                // In these two modes a compact layout applies the value without looking at offset
                // 2. The full layout still requires the ReadString(23807) marker. The check box is
                // not touched here.
                if (!IsCompact)
                {
                    if (strFrequency.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        AuxSlider.Value = Convert.ToInt32(strFrequency.Substring(3, 2));
                    }
                }
                else
                {
                    AuxSlider.Value = Convert.ToInt32(strFrequency.Substring(3, 2));
                }
            }
            else
            {
                // Every other mode follows the same marker rule as the first branch but leaves the
                // check box alone.
                if (!IsCompact)
                {
                    if (strFrequency.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        AuxSlider.Value = Convert.ToInt32(strFrequency.Substring(3, 2));
                    }
                }
                else
                {
                    if (strFrequency.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                    {
                        AuxSlider.Value = Convert.ToInt32(strFrequency.Substring(3, 2));
                    }
                }

            }
        }

        /// <summary>
        /// Does nothing while IsActive is false, including skipping the UI-thread hop. Otherwise
        /// the box is cleared first and ticked only when the whole reply equals ReadString(70615).
        /// Any other reply, including an empty string, leaves it unchecked. If the box was already
        /// ticked and the reply matches, CheckedChanged fires twice, once for each change.
        /// </summary>
        private void ApplyNoiseReductionSwitch(string strFreq)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(ApplyNoiseReductionSwitch), new object[] { strFreq });
                }
                else
                {
                    NoiseReductionCheckBox.Checked = false;
                    if (strFreq == EmbeddedStrings.ReadString(70615))
                    {
                        NoiseReductionCheckBox.Checked = true;
                    }
                }
            }

        }

        /// <summary>
        /// Builds the offset text from the characters at offsets 2–3, then the ReadString(17596)
        /// separator, then the characters at offsets 4–6. For example, "ab12345" gives "12", the
        /// separator, then "345". The reply needs at least 7 characters. The text is copied as is,
        /// with no parsing.
        /// </summary>
        public void ApplyClarifierOffsetText(string strFreq)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ApplyClarifierOffsetText), new object[] { strFreq });
            }
            else
            {
                string strDelta = strFreq.Substring(2, 2) + EmbeddedStrings.ReadString(17596) + strFreq.Substring(4, 3);
                offsetTextBox.Text = strDelta;
            }
        }

        /// <summary>
        /// Handles two reply shapes, told apart by the character at offset 4. When it matches the
        /// marker, the flags at offsets 5 and 6 set the rtButton and vfoAButton states. Otherwise,
        /// if offset 2 matches the marker, a four-digit value at offsets 6–9 sets the slider. Its
        /// sign comes from offset 5: a match with ReadString(23516) keeps it positive, and anything
        /// else makes it negative. For example, a value of "0150" gives 150 or -150. In the
        /// negative case the text box gets ReadString(23513) in front of "0150". The second shape
        /// needs at least 10 characters.
        /// </summary>
        public void ApplyClarifierStatus(string strStatus)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ApplyClarifierStatus), new object[] { strStatus });
            }
            else
            {
                if (strStatus.Substring(4, 1) == EmbeddedStrings.ReadString(23807))
                {
                    if (strStatus.Substring(5, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        rtButton.ForeColor = inactiveColor;
                        rtButton.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        rtButton.ForeColor = activeColor;
                        rtButton.FlatStyle = FlatStyle.Standard;
                    }
                    if (strStatus.Substring(6, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        vfoAButton.ForeColor = inactiveColor;
                        vfoAButton.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        vfoAButton.ForeColor = activeColor;
                        vfoAButton.FlatStyle = FlatStyle.Standard;
                    }
                    // Both ForeColors were just set above to one of the two colours. So the slider
                    // is disabled only when both flags matched the marker, and enabled when either
                    // one did not.
                    if (rtButton.ForeColor == inactiveColor && vfoAButton.ForeColor == inactiveColor)
                    {
                        clarifierSlider.Enabled = false;
                    }
                    else if (rtButton.ForeColor == activeColor || vfoAButton.ForeColor == activeColor)
                    {
                        clarifierSlider.Enabled = true;
                    }
                }
                else
                {
                    if (strStatus.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        if (strStatus.Substring(5, 1) == EmbeddedStrings.ReadString(23516))
                        {
                            string val = strStatus.Substring(6, 4);
                            clarifierSlider.Value = Convert.ToInt32(val);
                            offsetTextBox.Text = val;
                        }
                        else
                        {
                            string val = strStatus.Substring(6, 4);
                            clarifierSlider.Value = Convert.ToInt32(val) * -1;
                            offsetTextBox.Text = EmbeddedStrings.ReadString(23513) + val;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The whole reply must equal ReadString(69889) to turn the state on. Any other text turns
        /// it off. The off branch hides rtLabel but leaves its colour as it was. rtButton's
        /// ForeColor is also written by ApplyClarifierStatus, so whichever of the two runs last
        /// decides the colour that DownButton-style checks would see.
        /// </summary>
        public void SetRITStatus(string strStatus)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetRITStatus), new object[] { strStatus });
            }
            else
            {
                if (strStatus == EmbeddedStrings.ReadString(69889))
                {
                    rtButton.ForeColor = activeColor;
                    rtButton.FlatStyle = FlatStyle.System;
                    rtLabel.Visible = true;
                    rtLabel.ForeColor = activeColor;
                }
                else
                {
                    rtButton.ForeColor = inactiveColor;
                    rtButton.FlatStyle = FlatStyle.Popup;
                    rtLabel.Visible = false;
                }
            }

        }

        /// <summary>
        /// Same on/off pattern as SetRITStatus, for vfoAButton and xtLabel, keyed on an exact match
        /// with ReadString(69882). Here the on state uses FlatStyle.Standard rather than System.
        /// </summary>
        public void SetXITStatus(string strStatus)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetXITStatus), new object[] { strStatus });
            }
            else
            {
                if (strStatus == EmbeddedStrings.ReadString(69882))
                {
                    vfoAButton.ForeColor = activeColor;
                    vfoAButton.FlatStyle = FlatStyle.Standard;
                    xtLabel.Visible = true;
                    xtLabel.ForeColor = activeColor;
                }
                else
                {
                    vfoAButton.ForeColor = inactiveColor;
                    vfoAButton.FlatStyle = FlatStyle.Popup;
                    xtLabel.Visible = false;
                }
            }

        }

        /// <summary>
        /// Keeps only the last three characters of the reply and parses them. For example, "XX025"
        /// becomes "025" and then 25. A reply shorter than three characters makes Substring throw.
        /// The tooltip text is read back from the slider after the assignment.
        /// </summary>
        private void ApplyKeyerSpeed(string bytResponse)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(ApplyKeyerSpeed), new object[] { bytResponse });
                    return;
                }
                bytResponse = bytResponse.Substring(bytResponse.Length - 3);
                FirstSlider.Value = Convert.ToInt32(bytResponse.Substring(0, 3));
                toolTip.SetToolTip(FirstSlider, Convert.ToString(FirstSlider.Value));
            }
        }

        private void ApplyRoofingSlot(string byt)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(ApplyRoofingSlot), new object[] { byt });
                    return;
                }
                // The single digit at offset 2 selects the button. A non-digit makes
                // Convert.ToInt32 throw.
                int cmp = Convert.ToInt32(byt.Substring(2, 1));
                // All four buttons are reset before the switch, so at most one ends up active. A
                // digit outside 1–4 leaves all four inactive.
                fourthButton.ForeColor = inactiveColor;
                thirdButton.ForeColor = inactiveColor;
                secondButton.ForeColor = inactiveColor;
                firstButton.ForeColor = inactiveColor;
                fourthButton.FlatStyle = FlatStyle.Popup;
                thirdButton.FlatStyle = FlatStyle.Popup;
                secondButton.FlatStyle = FlatStyle.Popup;
                firstButton.FlatStyle = FlatStyle.Popup;
                switch (cmp)
                {
                    // The mapping runs in reverse order: 1 selects fourthButton and 4 selects
                    // firstButton.
                    case 1:
                        fourthButton.ForeColor = activeColor;
                        fourthButton.FlatStyle = FlatStyle.Standard;
                        break;
                    case 2:
                        thirdButton.ForeColor = activeColor;
                        thirdButton.FlatStyle = FlatStyle.Standard;
                        break;
                    case 3:
                        secondButton.ForeColor = activeColor;
                        secondButton.FlatStyle = FlatStyle.Standard;
                        break;
                    case 4:
                        firstButton.ForeColor = activeColor;
                        firstButton.FlatStyle = FlatStyle.Standard;
                        break;
                }
            }
        }

        /// <summary>
        /// Resets SplitButton2 and hides preampIndicator first. They are shown as active again only
        /// when the first three characters match. When connected, those characters must equal
        /// ReadString(131740) or ReadString(228630). When not connected, they must equal
        /// ReadString(70631). A reply shorter than three characters throws.
        /// </summary>
        private void ApplySplitStatus(string strVolume)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(ApplySplitStatus), new object[] { strVolume });
                    return;
                }
                SplitButton2.ForeColor = inactiveColor;
                SplitButton2.FlatStyle = FlatStyle.Popup;
                preampIndicator.Visible = false;
                if (isConnected)
                {
                    if (strVolume.Substring(0, 3) == EmbeddedStrings.ReadString(131740) || strVolume.Substring(0, 3) == EmbeddedStrings.ReadString(228630))
                    {
                        SplitButton2.ForeColor = activeColor;
                        SplitButton2.FlatStyle = FlatStyle.Standard;
                        preampIndicator.Visible = true;
                    }
                }
                else
                    if (strVolume.Substring(0, 3) == EmbeddedStrings.ReadString(70631))
                {
                    SplitButton2.ForeColor = activeColor;
                    SplitButton2.FlatStyle = FlatStyle.Standard;
                    preampIndicator.Visible = true;
                }
            }
        }

        private void ApplyIfShift(string strVolume)
        {
            if (IsActive || this.InvokeRequired)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(ApplyIfShift), new object[] { strVolume });
                    return;
                }
            }
            // Unlike the other handlers, this code runs even when the form is inactive; it is
            // always marshalled to the UI thread first when called from another thread.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                // In these two modes the five digits at offsets 3–7 go straight into the slider,
                // with no marker check. The status label shows the same number followed by the
                // ReadString(69702) suffix.
                shiftSlider.Value = Convert.ToInt32(strVolume.Substring(3, 5));
                statusLabel2.Text = Convert.ToString(shiftSlider.Value) + EmbeddedStrings.ReadString(69702);
            }
            else if (isConnected)
            {
                // When connected, the value is read from offsets 4–8, one place later than in the
                // other branches. The full layout, and also the mode ReadString(54332), use the
                // ReadString(23807) marker.
                if (!IsCompact || CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (strVolume.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        // Integer division stores the value in steps of 20, and the label
                        // multiplies it back. For example, "00130" gives 130/20 = 6 on the slider,
                        // and the label shows 120. Values that are not multiples of 20 are shown
                        // rounded down.
                        int av = Convert.ToInt32(strVolume.Substring(4, 5)) / 20;
                        shiftSlider.Value = av;
                        statusLabel2.Text = Convert.ToString(shiftSlider.Value * 20) + EmbeddedStrings.ReadString(69702);
                    }
                }
                else
                {
                    if (strVolume.Substring(2, 1) == EmbeddedStrings.ReadString(17677) || CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        int av = Convert.ToInt32(strVolume.Substring(4, 5)) / 20;
                        shiftSlider.Value = av;
                        statusLabel2.Text = Convert.ToString(shiftSlider.Value * 20) + EmbeddedStrings.ReadString(69702);
                    }
                }
            }
            else
            {
                // When not connected, the value is read from offsets 3–7 and used unscaled. The
                // marker depends only on IsCompact.
                if (IsCompact)
                {
                    if (strVolume.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                    {
                        shiftSlider.Value = Convert.ToInt32(strVolume.Substring(3, 5));
                        statusLabel2.Text = Convert.ToString(shiftSlider.Value) + EmbeddedStrings.ReadString(69702);
                    }
                }
                else
                {
                    if (strVolume.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        shiftSlider.Value = Convert.ToInt32(strVolume.Substring(3, 5));
                        statusLabel2.Text = Convert.ToString(shiftSlider.Value) + EmbeddedStrings.ReadString(69702);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only while IsActive is true and only in the two modes named in the else-if.
        /// Marshalling comes first, and the re-invoked call on the UI thread then takes the mode
        /// branch. The four characters at offsets 2–5 are compared with four codes, and each layout
        /// has its own set of codes. Each matching code sets exactly one of the two check boxes. A
        /// code that matches none of them changes nothing.
        /// </summary>
        private void SetEnableLock(string strVolume)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(SetEnableLock), new object[] { strVolume });
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112))
                {
                    if (!IsCompact)
                    {
                        string mm = strVolume.Substring(2, 4);
                        if (mm == EmbeddedStrings.ReadString(228637))
                        {
                            enableCheckBox.Checked = false;
                        }
                        else if (mm == EmbeddedStrings.ReadString(228646))
                        {
                            enableCheckBox.Checked = true;
                        }
                        else if (mm == EmbeddedStrings.ReadString(228655))
                        {
                            lockCheckBox.Checked = false;
                        }
                        else if (mm == EmbeddedStrings.ReadString(228664))
                        {
                            lockCheckBox.Checked = true;
                        }
                    }
                    else
                    {
                        string mm = strVolume.Substring(2, 4);
                        if (mm == EmbeddedStrings.ReadString(228673))
                        {
                            enableCheckBox.Checked = false;
                        }
                        else if (mm == EmbeddedStrings.ReadString(228682))
                        {
                            enableCheckBox.Checked = true;
                        }
                        else if (mm == EmbeddedStrings.ReadString(228691))
                        {
                            lockCheckBox.Checked = false;
                        }
                        else if (mm == EmbeddedStrings.ReadString(228700))
                        {
                            lockCheckBox.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the text unchanged to radioLink.SendCommand, with the same true argument that
        /// every send in this file uses.
        /// </summary>
        public void SendRadioCommand(string command)
        {
            radioLink.SendCommand(command, true);
        }

        /// <summary>
        /// Click handler, so it runs on the UI thread. It first cancels any speech in progress, so
        /// that repeated clicks do not queue up announcements. When statusButton2 shows the active
        /// colour, an extra ReadString(70638) command is sent before the step command.
        /// </summary>
        private void UpButton_Click(object sender, EventArgs e)
        {
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131747));
            }
            if (statusButton2.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            // The step command depends on the mode. Any mode other than ReadString(148357) uses
            // ReadString(70645). In that mode the full layout sends ReadString(228709), while the
            // compact layout sends ReadString(228722) and then ReadString(51858).
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70645), true);
            }
            else if (!IsCompact)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(228709), true);
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(228722), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
            }
            // This sleep runs on the UI thread, so the form does not repaint or take input for 500
            // ms. The ReadString(52192) command is sent only after this pause, so it always
            // follows the step commands by at least half a second.
            Thread.Sleep(500);
            radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            // Checking the flag first gives the same result as clearing it without a check. After
            // a click the flag is always false.
            if (IsHeartbeatPending)
            {
                IsHeartbeatPending = false;
            }
        }

        /// <summary>
        /// Mirrors UpButton_Click step for step. It differs only in the spoken text and the step
        /// commands: ReadString(70656), ReadString(228735), or the pair ReadString(228748) then
        /// ReadString(51858). It shares the ReadString(70638) pre-command, the 500 ms pause, the
        /// ReadString(52192) follow-up, and the clearing of IsHeartbeatPending.
        /// </summary>
        private void DownButton_Click(object sender, EventArgs e)
        {
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131786));
            }
            if (statusButton2.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70656), true);
            }
            else if (!IsCompact)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(228735), true);
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(228748), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
            }
            Thread.Sleep(500);
            radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            if (IsHeartbeatPending)
            {
                IsHeartbeatPending = false;
            }
        }

        #endregion

    }

}

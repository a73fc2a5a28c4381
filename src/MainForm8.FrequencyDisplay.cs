/*
 * Drives the radio's front-panel display, as one part of the main form. SetStatusIndicator moves
 * the form between an active state and an idle state: the active state starts the blink timer and
 * brings a status panel to the front, and the idle state stops the timer and zeroes every gauge.
 * OnBlinkTick writes a fixed command to an auxiliary port of the radio link. The two
 * Apply…Frequency methods take a frequency string in hertz, highlight the matching band button,
 * group the digits and write the result into a text box. Each UI method marshals itself onto the
 * form's thread with Invoke before touching controls.
 */
using Mitov.InstrumentLab;
using System;
using System.Timers;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Each time this handler fires, it sends ifGeneralInfo followed by an embedded suffix
        /// string to auxPort6. It touches no controls, so it needs no Invoke.
        /// </summary>
        public void OnBlinkTick(object sender, ElapsedEventArgs e)
        {
            radioLink.auxPort6.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }

        /// <summary>
        /// Only two embedded state values count as active; every other value, null included, takes
        /// the idle branch. When called off the UI thread, the method re-enters itself through
        /// Invoke and returns with nothing else done on the caller's thread.
        /// </summary>
        public void SetStatusIndicator(string state)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(SetStatusIndicator), state);
            }
            else if (state == EmbeddedStrings.ReadString(17677) || state == EmbeddedStrings.ReadString(17654))
            {
                // The active look is the active colour with the Standard flat style; the idle
                // branch restores the inactive colour with Popup.
                this.TransmitButton.ForeColor = activeColor; this.TransmitButton.FlatStyle = FlatStyle.Standard;
                blinkTimer.Start();
                BlinkIndicator.Visible = true;
                isBlinking = true;

                // channelCode picks which status panel is raised. If it matches none of the six
                // embedded codes, the panel order stays as it was.
                if (bringPanelsForward)
                {
                    string mode = channelCode;
                    if (mode == EmbeddedStrings.ReadString(69363))
                    { StatusPanelMain.BringToFront(); }
                    else if (mode == EmbeddedStrings.ReadString(69379))
                    { StatusPanel0Alt.BringToFront(); }
                    else if (mode == EmbeddedStrings.ReadString(69372))
                    { StatusPanel1.BringToFront(); }
                    else if (mode == EmbeddedStrings.ReadString(69352))
                    { StatusPanel2.BringToFront(); }
                    else if (mode == EmbeddedStrings.ReadString(69386))
                    { StatusPanel3.BringToFront(); }
                    else if (mode == EmbeddedStrings.ReadString(69391))
                    { StatusPanel4.BringToFront(); }
                }
            }
            else
            {
                this.TransmitButton.ForeColor = inactiveColor; this.TransmitButton.FlatStyle = FlatStyle.Popup;
                blinkTimer.Stop();
                BlinkIndicator.Visible = false;
                isBlinking = false;

                // StatusPanel0 is raised only when bringPanelsForward is set, but the gauges below
                // are reset in either case.
                if (bringPanelsForward) { StatusPanel0.BringToFront(); }

                // All twelve gauges are set to zero so no stale reading stays on screen once the
                // indicator goes idle.
                GaugeOne.Value = 0d;
                GaugeFour.Value = 0d;
                GaugeFive.Value = 0d;
                AngularGauge1.Value = 0d;
                GaugeTwo.Value = 0d;
                GaugeThree.Value = 0d;
                SignalGauge9.Value = 0d;
                SignalGauge11.Value = 0d;
                SignalGauge7.Value = 0d;
                SignalGauge12.Value = 0d;
                SignalGauge10.Value = 0d;
                SignalGauge8.Value = 0d;
            }
        }

        /// <summary>
        /// Nothing happens unless IsActive is true. That check runs before the Invoke test, so it
        /// is read on whichever thread called in.
        /// </summary>
        public void UpdateButtonColors()
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(UpdateButtonColors));
                }
                else
                {
                    // Load and Exit are switched to the active colour only when they don't already
                    // show the inactive colour. A button left in the inactive colour keeps it.
                    if (this.LoadButton.ForeColor != inactiveColor) { LoadButton.ForeColor = activeColor; }

                    if (this.ExitButton.ForeColor != inactiveColor) { ExitButton.ForeColor = activeColor; }

                    // The primary status button goes idle when its text contains an embedded
                    // marker string, and active otherwise.
                    if (!this.PrimaryStatusButton.Text.Contains(EmbeddedStrings.ReadString(227500)))
                    { this.PrimaryStatusButton.ForeColor = activeColor;  this.PrimaryStatusButton.FlatStyle = FlatStyle.Standard; }
                    else
                    { this.PrimaryStatusButton.ForeColor = inactiveColor;  this.PrimaryStatusButton.FlatStyle = FlatStyle.Popup; }

                    // The secondary status button is left untouched while CurrentMode equals one
                    // embedded mode value.
                    if (MainForm8.CurrentMode != EmbeddedStrings.ReadString(54332)) 
                    { 
                        if (!this.SecondaryStatusButton.Text.Contains(EmbeddedStrings.ReadString(227500)))
                        { this.SecondaryStatusButton.ForeColor = activeColor; this.SecondaryStatusButton.FlatStyle = FlatStyle.Standard; }
                        else
                        { this.SecondaryStatusButton.ForeColor = inactiveColor; this.SecondaryStatusButton.FlatStyle = FlatStyle.Popup; }
                    }

                    // The toggle button looks active only when its text exactly equals one
                    // embedded label.
                    if (ToggleButton.Text == EmbeddedStrings.ReadString(69821))
                    { this.ToggleButton.ForeColor = activeColor; ToggleButton.FlatStyle = FlatStyle.Standard; }
                    else
                    { this.ToggleButton.ForeColor = inactiveColor; ToggleButton.FlatStyle = FlatStyle.Popup; }


                    // After the colours are refreshed, the audio-streaming flag on the radio link
                    // is cleared.
                    radioLink.isAudioStreaming = false; 
                }
            }
        }

        public void ApplyPrimaryFrequency(string frequency)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<string>(ApplyPrimaryFrequency), frequency);
                }
                else
                {
                    if (!isSecondaryMode)
                    {
                        // ApplyButtonStyles is called before one band button is given the active
                        // style.
                        ApplyButtonStyles();
                        double hz = Convert.ToDouble(frequency);
                        // The ranges are tested from low to high, and the first match wins. For
                        // example, 14074000 fails every earlier test and lands in 1.4e+07 ≤ hz <
                        // 1.8068e+07, so BandButtonLow1 is highlighted and bnBand gets the
                        // matching embedded band name.
                        if (hz < 3.5e+06)
                        {
                            BandButtonMid0.ForeColor = activeColor; BandButtonMid0.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42339);
                        }
                        else if (hz >= 3.5e+06 && hz < 5.3305e+06)
                        {
                            BandButtonMid1.ForeColor = activeColor; BandButtonMid1.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42348);
                        }
                        else if (hz >= 5.3305e+06 && hz < 7e+06)
                        {
                            BandButtonMid2.ForeColor = activeColor; BandButtonMid2.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42357);
                        }
                        else if (hz >= 7e+06 && hz < 9.999999e+06)
                        {
                            BandButtonMid3.ForeColor = activeColor; BandButtonMid3.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42366);
                        }
                        else if (hz >= 1e+07 && hz < 1.4e+07)
                        {
                            BandButtonLow0.ForeColor = activeColor; BandButtonLow0.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42375);
                        }
                        else if (hz >= 1.4e+07 && hz < 1.8068e+07)
                        {
                            BandButtonLow1.ForeColor = activeColor; BandButtonLow1.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42384);
                        }
                        else if (hz >= 1.8068e+07 && hz < 2.1e+07)
                        {
                            BandButtonLow2.ForeColor = activeColor; BandButtonLow2.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42393);
                        }
                        else if (hz >= 2.1e+07 && hz < 2.489e+07)
                        {
                            BandButtonLow3.ForeColor = activeColor; BandButtonLow3.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42402);
                        }
                        else if (hz >= 2.489e+07 && hz < 2.8e+07)
                        {
                            BandButtonLow4.ForeColor = activeColor; BandButtonLow4.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42411);
                        }
                        else if (hz >= 2.8e+07 && hz < 5e+07)
                        {
                            BandButtonLow5.ForeColor = activeColor; BandButtonLow5.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42420);
                        }
                        else if (hz >= 5e+07 && hz < 5.4e+07)
                        {
                            BandButtonLow6.ForeColor = activeColor; BandButtonLow6.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42429);
                        }
                        else if (hz >= 5.4e+07 && hz < 7.5e+07)
                        {
                            BandButtonLow7.ForeColor = activeColor; BandButtonLow7.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(69140);
                        }
                        else if (hz >= 7.5e+07 && hz <= 1.37e+08)
                        {
                            BandButtonHigh1.ForeColor = activeColor; BandButtonHigh1.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(263707);
                            isHighBand = true;
                        }
                        else if (hz >= 1.37e+08 && hz <= 1.48e+08)
                        {
                            BandButtonHigh2.ForeColor = activeColor; BandButtonHigh2.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(263716);
                            isHighBand = true;
                        }
                        else if (hz <= 4.5e+08)
                        {
                            BandButtonHigh3.ForeColor = activeColor; BandButtonHigh3.FlatStyle = FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(263725);
                            isHighBand = true;
                        }
                    }

                    string separator = EmbeddedStrings.ReadString(17596);
                    // Digits are grouped in threes from the right using the embedded separator.
                    // For example, "7074000" (length 7) becomes "7", sep, "074", sep, "000", and
                    // "14074000" becomes "14", sep, "074", sep, "000". Lengths 5 and 6 have only
                    // one separator and get an embedded prefix in front. Any other length is shown
                    // unchanged.
                    switch (frequency.Length)
                    {
                        case 5:
                            frequency = EmbeddedStrings.ReadString(69167) + frequency.Substring(0, 2) + separator + frequency.Substring(2, 3);
                            break;
                        case 6:
                            frequency = EmbeddedStrings.ReadString(69174) + frequency.Substring(0, 3) + separator + frequency.Substring(3, 3);
                            break;
                        case 7:
                            frequency = frequency.Substring(0, 1) + separator + frequency.Substring(1, 3) + separator + frequency.Substring(4, 3);
                            break;
                        case 8:
                            frequency = frequency.Substring(0, 2) + separator + frequency.Substring(2, 3) + separator + frequency.Substring(5, 3);
                            break;
                        case 9:
                            frequency = frequency.Substring(0, 3) + separator + frequency.Substring(3, 3) + separator + frequency.Substring(6, 3);
                            break;
                    }

                    // Setting Text resets the caret, so if the box has focus, the selection is put
                    // back at cursorPosition. One character is selected so the digit being edited
                    // stays highlighted.
                    FrequencyBox.Text = frequency;
                    if (FrequencyBox.Focused)
                    {
                        FrequencyBox.SelectionStart = cursorPosition;
                        FrequencyBox.SelectionLength = 1;
                    }
                }
            }
        }

        /// <summary>
        /// This mirrors ApplyPrimaryFrequency but serves the secondary display. Band buttons are
        /// highlighted only when isSecondaryMode is true, and bnBand and isHighBand are left
        /// unchanged here.
        /// </summary>
        public void ApplySecondaryFrequency(string frequency)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<string>(ApplySecondaryFrequency), frequency);
                }
                else
                {
                    if (isSecondaryMode)
                    {
                        ApplyButtonStyles();
                        double hz = Convert.ToDouble(frequency);
                        // Each branch needs only an upper bound, because the else-if chain has
                        // already excluded lower values. A frequency at or above 7.5e+07
                        // highlights no band button in this method.
                        if (hz < 3.5e+06)
                        { BandButtonMid0.ForeColor = activeColor; BandButtonMid0.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 5.3305e+06)
                        { BandButtonMid1.ForeColor = activeColor; BandButtonMid1.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 7e+06)
                        { BandButtonMid2.ForeColor = activeColor; BandButtonMid2.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 9.999999e+06)
                        { BandButtonMid3.ForeColor = activeColor; BandButtonMid3.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 1.4e+07)
                        { BandButtonLow0.ForeColor = activeColor; BandButtonLow0.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 1.8068e+07)
                        { BandButtonLow1.ForeColor = activeColor; BandButtonLow1.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 2.1e+07)
                        { BandButtonLow2.ForeColor = activeColor; BandButtonLow2.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 2.489e+07)
                        { BandButtonLow3.ForeColor = activeColor; BandButtonLow3.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 2.8e+07)
                        { BandButtonLow4.ForeColor = activeColor; BandButtonLow4.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 5e+07)
                        { BandButtonLow5.ForeColor = activeColor; BandButtonLow5.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 5.4e+07)
                        { BandButtonLow6.ForeColor = activeColor; BandButtonLow6.FlatStyle = FlatStyle.Standard; }
                        else if (hz < 7.5e+07)
                        { BandButtonLow7.ForeColor = activeColor; BandButtonLow7.FlatStyle = FlatStyle.Standard; }
                    }

                    // Leading zeros are removed before the length switch, so a zero-padded
                    // "007074000" is treated as the 7-digit "7074000". The band test above parsed
                    // the untrimmed string, and the leading zeros don't change the parsed value.
                    frequency = frequency.TrimStart('0');
                    string separator = EmbeddedStrings.ReadString(17596);
                    // There is no 5-digit case here, so after trimming, any length other than 6 to
                    // 9 is written without separators.
                    switch (frequency.Length)
                    {
                        case 6:
                            frequency = EmbeddedStrings.ReadString(69174) + frequency.Substring(0, 3) + separator + frequency.Substring(3, 3);
                            break;
                        case 7:
                            frequency = frequency.Substring(0, 1) + separator + frequency.Substring(1, 3) + separator + frequency.Substring(4, 3);
                            break;
                        case 8:
                            frequency = frequency.Substring(0, 2) + separator + frequency.Substring(2, 3) + separator + frequency.Substring(5, 3);
                            break;
                        case 9:
                            frequency = frequency.Substring(0, 3) + separator + frequency.Substring(3, 3) + separator + frequency.Substring(6, 3);
                            break;
                    }

                    // As with FrequencyBox, the one-character selection is restored after the text
                    // changes, here at digitIndexB, but only while KeyEntryBox has focus.
                    KeyEntryBox.Text = frequency;
                    if (KeyEntryBox.Focused)
                    {
                        KeyEntryBox.SelectionStart = digitIndexB;
                        KeyEntryBox.SelectionLength = 1;
                    }
                }
            }
        }
    }
}

/*
 * Keeps the form's connection icons, main and mode buttons, band buttons, frequency boxes, reading
 * display and profile button in step with status text and values, and sends a poll command from a
 * timer. Each display method can be called from any thread: when InvokeRequired is true it
 * re-enters itself on the UI thread through Invoke with the same argument and returns, so only the
 * UI-thread pass touches controls. ShowPrimaryValue and ShowSecondaryValue share one band ladder
 * and one digit-grouping step, and differ in which box they fill and how much button state they
 * change. Several methods do nothing unless IsActive is true, and all of them share activeColor
 * and inactiveColor.
 */
using System;
using System.Windows.Forms;
using System.Timers;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Runs on whatever thread the System.Timers timer raises Elapsed on. It only writes to the
        /// port and touches no controls, so it needs no Invoke. Each tick sends ifGeneralInfo
        /// followed by a fixed suffix.
        /// </summary>
        public void OnPollTimerElapsed(object sender, ElapsedEventArgs e)
        {
            radioLink.auxPort6.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }

        /// <summary>
        /// Looks only at the third character of status, so status must be at least three characters
        /// long or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateConnectionIcons(string status)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action<string>(UpdateConnectionIcons), new object[] { status });
                return;
            }

            // Exactly one of the two icons is visible after either branch, so the pair never shows
            // both or neither.
            if (status.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                ConnectedIcon.Visible = true;
                DisconnectedIcon.Visible = false;
            }
            else
            {
                ConnectedIcon.Visible = false;
                DisconnectedIcon.Visible = true;
            }
        }

        /// <summary>
        /// A state equal to either of two embedded strings counts as toggled on. Any other value,
        /// including an unknown one, takes the off path.
        /// </summary>
        public void SetMainButtonState(string state)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI-thread pass finishes, so the caller sees the buttons
                // already updated when this returns.
                object result = Invoke(new Action<string>(SetMainButtonState), new object[] { state });
                return;
            }

            if (state == EmbeddedStrings.ReadString(17677) || state == EmbeddedStrings.ReadString(17654))
            {
                MainButton.ForeColor = activeColor;
                MainButton.FlatStyle = FlatStyle.Standard;
                MainButtonIcon.Visible = true;
                IsMainToggled = true;
            }
            else
            {
                // The off path also zeroes all six channel progress bars, so no level display is
                // left over from the toggled-on state.
                MainButton.ForeColor = inactiveColor;
                MainButton.FlatStyle = FlatStyle.Popup;
                MainButtonIcon.Visible = false;
                IsMainToggled = false;
                ChannelProgressBar1.Value = 0;
                ChannelProgressBar5.Value = 0;
                ChannelProgressBar6.Value = 0;
                ChannelProgressBar4.Value = 0;
                ChannelProgressBar2.Value = 0;
                ChannelProgressBar3.Value = 0;
            }
        }

        /// <summary>
        /// IsActive is read on the calling thread before marshalling. If it is false, nothing is
        /// changed and no Invoke happens.
        /// </summary>
        public void ResetModeButtons()
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    object result = Invoke(new Action(ResetModeButtons), new object[] { });
                    return;
                }

                // Only a button whose colour differs from inactiveColor is restyled to activeColor
                // and Standard. A button already shown as inactive keeps its look.
                if (BandButton.ForeColor != inactiveColor)
                {
                    BandButton.ForeColor = activeColor;
                    BandButton.FlatStyle = FlatStyle.Standard;
                }

                if (HelpButton.ForeColor != inactiveColor)
                {
                    HelpButton.ForeColor = activeColor;
                    HelpButton.FlatStyle = FlatStyle.Standard;
                }

                // Cleared on every active call, whatever the two buttons looked like, so audio
                // streaming is switched off together with the button reset.
                radioLink.isAudioStreaming = false;
            }
        }

        /// <summary>
        /// Takes the frequency as a digit string in hertz, lights the band button for its range,
        /// stores the band name in bnBand, then writes a grouped form of the digits to
        /// FrequencyBox.
        /// </summary>
        public void ShowPrimaryValue(string frequency)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    object result = Invoke(new Action<string>(ShowPrimaryValue), new object[] { frequency });
                    return;
                }

                // ApplyIdleButtonStyles runs before the ladder, so the styling applied to the
                // chosen button below is the last change made to it.
                ApplyIdleButtonStyles();
                double hz = Convert.ToDouble(frequency);
                // The ladder tests upper bounds in ascending order, so the first bound above hz
                // wins and each range includes its lower edge. For example, 7150000 fails the
                // 3.5e6, 5.3305e6 and 7.0e6 tests and stops at 9.999999e6, which lights
                // BandButton4.
                if (hz < 3.5e+6d)
                {
                    BandButton1.ForeColor = activeColor;
                    BandButton1.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42339);
                }
                else if (hz < 5.3305e+6d)
                {
                    BandButton2.ForeColor = activeColor;
                    BandButton2.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42348);
                }
                else if (hz < 7.0e+6d)
                {
                    BandButton3.ForeColor = activeColor;
                    BandButton3.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42357);
                }
                else if (hz < 9.999999e+6d)
                {
                    BandButton4.ForeColor = activeColor;
                    BandButton4.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42366);
                }
                else if (hz < 1.4e+7d)
                {
                    BandButton5.ForeColor = activeColor;
                    BandButton5.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42375);
                }
                else if (hz < 1.8068e+7d)
                {
                    BandButton6.ForeColor = activeColor;
                    BandButton6.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42384);
                }
                else if (hz < 2.1e+7d)
                {
                    BandButton7.ForeColor = activeColor;
                    BandButton7.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42393);
                }
                else if (hz < 2.489e+7d)
                {
                    BandButton8.ForeColor = activeColor;
                    BandButton8.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42402);
                }
                else if (hz < 2.8e+7d)
                {
                    BandButton9.ForeColor = activeColor;
                    BandButton9.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42411);
                }
                else if (hz < 5.0e+7d)
                {
                    BandButton10.ForeColor = activeColor;
                    BandButton10.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42420);
                }
                else if (hz < 5.4e+7d)
                {
                    BandButton11.ForeColor = activeColor;
                    BandButton11.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42429);
                }
                else if (hz < 7.5e+7d)
                {
                    BandButton12.ForeColor = activeColor;
                    BandButton12.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(69140);
                }
                else if (hz < 1.44e+8d)
                {
                    BandButton12.ForeColor = activeColor;
                    BandButton12.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(69140);
                }
                else if (hz < 4.3e+8d)
                {
                    BandButton13.ForeColor = activeColor;
                    BandButton13.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(69149);
                }
                else
                {
                    BandButton14.ForeColor = activeColor;
                    BandButton14.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(69158);
                }

                // The string is grouped by length into blocks of three from the right, joined with
                // a separator string. For example, "7150000" (7 digits) becomes "7", separator,
                // "150", separator, "000". For lengths 5 and 6 a prefix string is added in front
                // instead of a third group. Any other length is shown unchanged.
                switch (frequency.Length)
                {
                    case 5:

                        frequency = EmbeddedStrings.ReadString(69167) + frequency.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + frequency.Substring(2, 3);
                        break;

                    case 6:

                        frequency = EmbeddedStrings.ReadString(69174) + frequency.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3, 3);
                        break;

                    case 7:

                        frequency = frequency.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + frequency.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(4, 3);
                        break;

                    case 8:

                        frequency = frequency.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + frequency.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(5, 3);
                        break;

                    case 9:

                        frequency = frequency.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(6, 3);
                        break;
                }

                FrequencyBox.Text = frequency;
                // Assigning Text resets the caret, so when the box has focus the one-character
                // selection at PrimarySelectionStart is put back. This lets digit-by-digit editing
                // carry on at the same place.
                if (FrequencyBox.Focused)
                {
                    FrequencyBox.SelectionStart = PrimarySelectionStart;
                    FrequencyBox.SelectionLength = 1;
                }
            }
        }

        /// <summary>
        /// Writes to EditBox in the same way ShowPrimaryValue writes to FrequencyBox. Band buttons
        /// are changed only when UseSubBandWidth is true, and then only their ForeColor; FlatStyle
        /// and bnBand are left alone.
        /// </summary>
        public void ShowSecondaryValue(string frequency)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    object result = Invoke(new Action<string>(ShowSecondaryValue), new object[] { frequency });
                    return;
                }

                if (UseSubBandWidth)
                {
                    ApplyIdleButtonStyles();
                    // Parsed only inside the UseSubBandWidth branch, so when that flag is false
                    // non-numeric text reaches the grouping step without throwing here.
                    double hz = Convert.ToDouble(frequency);
                    // Same bounds as the primary ladder up to 5.4e7. Above that there is a single
                    // else, so any value of 5.4e7 or more lights BandButton12.
                    if (hz < 3.5e+6d)
                    {
                        BandButton1.ForeColor = activeColor;
                    }
                    else if (hz < 5.3305e+6d)
                    {
                        BandButton2.ForeColor = activeColor;
                    }
                    else if (hz < 7.0e+6d)
                    {
                        BandButton3.ForeColor = activeColor;
                    }
                    else if (hz < 9.999999e+6d)
                    {
                        BandButton4.ForeColor = activeColor;
                    }
                    else if (hz < 1.4e+7d)
                    {
                        BandButton5.ForeColor = activeColor;
                    }
                    else if (hz < 1.8068e+7d)
                    {
                        BandButton6.ForeColor = activeColor;
                    }
                    else if (hz < 2.1e+7d)
                    {
                        BandButton7.ForeColor = activeColor;
                    }
                    else if (hz < 2.489e+7d)
                    {
                        BandButton8.ForeColor = activeColor;
                    }
                    else if (hz < 2.8e+7d)
                    {
                        BandButton9.ForeColor = activeColor;
                    }
                    else if (hz < 5.0e+7d)
                    {
                        BandButton10.ForeColor = activeColor;
                    }
                    else if (hz < 5.4e+7d)
                    {
                        BandButton11.ForeColor = activeColor;
                    }
                    else
                    {
                        BandButton12.ForeColor = activeColor;
                    }
                }

                // There is no case for length 5, so a five-digit value is shown without grouping
                // here, unlike in the primary display.
                switch (frequency.Length)
                {
                    case 6:

                        frequency = EmbeddedStrings.ReadString(69174) + frequency.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3, 3);
                        break;

                    case 7:

                        frequency = frequency.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + frequency.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(4, 3);
                        break;

                    case 8:

                        frequency = frequency.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + frequency.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(5, 3);
                        break;

                    case 9:

                        frequency = frequency.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(6, 3);
                        break;
                }

                EditBox.Text = frequency;
                // Restores the one-character selection at SecondarySelectionStart after Text is
                // replaced, for the same reason as in the primary box.
                if (EditBox.Focused)
                {
                    EditBox.SelectionStart = SecondarySelectionStart;
                    EditBox.SelectionLength = 1;
                }
            }
        }

        public void ShowReading(double reading)
        {
            if (this.InvokeRequired)
            {
                object result = Invoke(new Action<double>(ShowReading), new object[] { reading });
                return;
            }

            // The text box shows the full double, while the slider gets Convert.ToInt32, which
            // rounds half to even: 2.5 becomes 2 and 3.5 becomes 4.
            ReadingTextBox.Text = Convert.ToString(reading);
            clarifierSlider.Value = Convert.ToInt32(reading);
        }

        /// <summary>
        /// First picks one of two mode lists by comparing CurrentMode with an embedded string.
        /// Within the chosen list, the first of three markers found in status sets the button's
        /// colour, style and text.
        /// </summary>
        public void UpdateProfileButton(string status)
        {
            if (this.InvokeRequired)
            {
                object result = Invoke(new Action<string>(UpdateProfileButton), new object[] { status });
                return;
            }

            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                // The two mode lists differ only in their fourth entry, so the branch taken by
                // CurrentMode decides which extra mdMode value lets the status markers apply.
                if ((mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116)))
                {
                    // The markers are tested in order with Contains, so a status holding more than
                    // one marker takes the first that matches. A status with none of them leaves
                    // the button exactly as it was.
                    if (status.Contains(EmbeddedStrings.ReadString(69179)))
                    {
                        ProfileButton.ForeColor = inactiveColor;
                        ProfileButton.FlatStyle = FlatStyle.Popup;
                        ProfileButton.Text = EmbeddedStrings.ReadString(53608);
                    }
                    else if (status.Contains(EmbeddedStrings.ReadString(69188)))
                    {
                        ProfileButton.ForeColor = activeColor;
                        ProfileButton.FlatStyle = FlatStyle.Standard;
                        ProfileButton.Text = EmbeddedStrings.ReadString(69197);
                    }
                    else if (status.Contains(EmbeddedStrings.ReadString(69214)))
                    {
                        ProfileButton.ForeColor = activeColor;
                        ProfileButton.FlatStyle = FlatStyle.Standard;
                        ProfileButton.Text = EmbeddedStrings.ReadString(69223);
                    }
                }
                else
                {
                    // Outside the listed modes the button is only greyed out. Its Text keeps
                    // whatever the last matching status set.
                    ProfileButton.ForeColor = inactiveColor;
                    ProfileButton.FlatStyle = FlatStyle.Popup;
                }
            }
            else
            {
                // Same marker handling as the branch above, applied to the second mode list.
                if ((mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69240)))
                {
                    if (status.Contains(EmbeddedStrings.ReadString(69179)))
                    {
                        ProfileButton.ForeColor = inactiveColor;
                        ProfileButton.FlatStyle = FlatStyle.Popup;
                        ProfileButton.Text = EmbeddedStrings.ReadString(53608);
                    }
                    else if (status.Contains(EmbeddedStrings.ReadString(69188)))
                    {
                        ProfileButton.ForeColor = activeColor;
                        ProfileButton.FlatStyle = FlatStyle.Standard;
                        ProfileButton.Text = EmbeddedStrings.ReadString(69197);
                    }
                    else if (status.Contains(EmbeddedStrings.ReadString(69214)))
                    {
                        ProfileButton.ForeColor = activeColor;
                        ProfileButton.FlatStyle = FlatStyle.Standard;
                        ProfileButton.Text = EmbeddedStrings.ReadString(69223);
                    }
                }
                else
                {
                    // As in the other branch, only colour and style change here, and the text is
                    // left as it was.
                    ProfileButton.ForeColor = inactiveColor;
                    ProfileButton.FlatStyle = FlatStyle.Popup;
                }
            }
        }
    }
}

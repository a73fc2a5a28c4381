/*
 * Turns reply strings from the radio into the state of the form's buttons, check boxes, sliders
 * and labels. Each handler first checks InvokeRequired. When called off the UI thread, it
 * re-enters itself through Invoke with the same reply, so the control updates run only on the UI
 * thread. Replies are read at fixed character positions, mostly starting at index 2 or 5.
 * UpdateToneButtons records the matched choice in currentMode and in button colours.
 * UpdateToneCheckBoxes later reads those colours, so its result depends on the tone reply handled
 * before it.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Highlights the key button whose number sits in the reply, after restyling through
        /// ApplyButtonStyles.
        /// </summary>
        public void HighlightKey(string response)
        {
            // When the form is not active, the reply is dropped with no change. UpdateToneButtons
            // has the same gate, but the later handlers do not.
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run the call, so the caller returns
                    // only after the update is done.
                    this.Invoke(new Action<string>(HighlightKey), response);
                }
                else
                {
                    // Characters 2 and 3 give the key number, so a reply with "07" at those
                    // positions selects case 7. A shorter reply or non-digit text throws here,
                    // before ApplyButtonStyles runs, and the exception is not caught.
                    int keyIndex = System.Convert.ToInt32(response.Substring(2, 2));

                    // ApplyButtonStyles runs before the switch, so every key not chosen below
                    // keeps whatever it sets. Numbers with no case, such as 11 to 14 or above 16,
                    // get only that styling.
                    ApplyButtonStyles();

                    switch (keyIndex)
                    {
                        case 0:
                            ConnectButton.ForeColor = activeColor;
                            ConnectButton.FlatStyle = FlatStyle.Standard;
                            break;
                        case 1:
                            ExpandButton.ForeColor = activeColor;
                            ExpandButton.FlatStyle = FlatStyle.Standard;
                            break;
                        case 2:
                            ContinueButton.ForeColor = activeColor;
                            ContinueButton.FlatStyle = FlatStyle.Standard;
                            break;
                        case 3:
                            Key3Button.ForeColor = activeColor;
                            Key3Button.FlatStyle = FlatStyle.Standard;
                            break;
                        case 4:
                            FitButton.ForeColor = activeColor;
                            FitButton.FlatStyle = FlatStyle.Standard;
                            break;
                        case 5:
                            Key5Button.ForeColor = activeColor;
                            Key5Button.FlatStyle = FlatStyle.Standard;
                            break;
                        case 6:
                            Key6Button.ForeColor = activeColor;
                            Key6Button.FlatStyle = FlatStyle.Standard;
                            break;
                        case 7:
                            Key7Button.ForeColor = activeColor;
                            Key7Button.FlatStyle = FlatStyle.Standard;
                            break;
                        case 8:
                            Key8Button.ForeColor = activeColor;
                            Key8Button.FlatStyle = FlatStyle.Standard;
                            break;
                        case 9:
                            Key9Button.ForeColor = activeColor;
                            Key9Button.FlatStyle = FlatStyle.Standard;
                            break;
                        case 10:
                            Key10Button.ForeColor = activeColor;
                            Key10Button.FlatStyle = FlatStyle.Standard;
                            break;
                        case 15:
                            Key15Button.ForeColor = activeColor;
                            Key15Button.FlatStyle = FlatStyle.Standard;
                            break;
                        case 16:
                            Key16Button.ForeColor = activeColor;
                            Key16Button.FlatStyle = FlatStyle.Standard;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Lights the tone button that matches the whole reply, records the matching mode in
        /// currentMode, and for some replies reads the tone values from the radio.
        /// </summary>
        private void UpdateToneButtons(string response)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateToneButtons), response);
                }
                else
                {
                    // A reply whose character at index 2 equals the string from ReadString(17677)
                    // is ignored entirely and leaves the buttons as they were.
                    if ((response.Substring(2, 1) != EmbeddedStrings.ReadString(17677)))
                    {
                        // All eleven tone buttons are dimmed first, so at most one is lit after
                        // the chain below. A reply matching no branch leaves all of them dimmed
                        // and currentMode unchanged.
                        ShareButton7.ForeColor = inactiveColor;
                        ShareButton6.ForeColor = inactiveColor;
                        ShareButton5.ForeColor = inactiveColor;
                        ShareButton3.ForeColor = inactiveColor;
                        ShareButton2.ForeColor = inactiveColor;
                        ShareButton4.ForeColor = inactiveColor;
                        MailButton.ForeColor = inactiveColor;
                        CollapseButton.ForeColor = inactiveColor;
                        ExitButton2.ForeColor = inactiveColor;
                        ExitButton3.ForeColor = inactiveColor;
                        ToneButton11.ForeColor = inactiveColor;

                        ShareButton7.FlatStyle = FlatStyle.Popup;
                        ShareButton6.FlatStyle = FlatStyle.Popup;
                        ShareButton5.FlatStyle = FlatStyle.Popup;
                        ShareButton3.FlatStyle = FlatStyle.Popup;
                        ShareButton2.FlatStyle = FlatStyle.Popup;
                        ShareButton4.FlatStyle = FlatStyle.Popup;
                        MailButton.FlatStyle = FlatStyle.Popup;
                        CollapseButton.FlatStyle = FlatStyle.Popup;
                        ExitButton2.FlatStyle = FlatStyle.Popup;
                        ExitButton3.FlatStyle = FlatStyle.Popup;
                        ToneButton11.FlatStyle = FlatStyle.Popup;

                        // The whole reply is compared, not a substring, so any extra or missing
                        // character makes it match no branch.
                        if (response == EmbeddedStrings.ReadString(69482))
                        {
                            ShareButton6.ForeColor = activeColor;
                            ShareButton6.FlatStyle = FlatStyle.Standard;
                            this.currentMode = EmbeddedStrings.ReadString(7125);
                        }
                        else if (response == EmbeddedStrings.ReadString(69491))
                        {
                            ShareButton7.ForeColor = activeColor;
                            ShareButton7.FlatStyle = FlatStyle.Standard;
                            this.currentMode = EmbeddedStrings.ReadString(7365);
                        }
                        else if (response == EmbeddedStrings.ReadString(69500))
                        {
                            ShareButton5.ForeColor = activeColor;
                            ShareButton5.FlatStyle = FlatStyle.Standard;
                            this.currentMode = EmbeddedStrings.ReadString(7150);
                        }
                        else if (response == EmbeddedStrings.ReadString(69509))
                        {
                            ShareButton2.ForeColor = activeColor;
                            ShareButton2.FlatStyle = FlatStyle.Standard;
                            // ShareButton2 and ShareButton3 each stand for several replies, so
                            // their Text is rewritten in each branch to show which reply matched.
                            ShareButton2.Text = EmbeddedStrings.ReadString(8296);
                            // Branches that light ShareButton2, CollapseButton or ToneButton11
                            // also send two commands through radioLink.SendCommand with false.
                            // They store the returned strings in ctcssTone and dcsTone, and these
                            // calls run on the UI thread during the update.
                            ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                            dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                            this.currentMode = EmbeddedStrings.ReadString(8296);
                        }
                        else if (response == EmbeddedStrings.ReadString(69518))
                        {
                            ShareButton3.ForeColor = activeColor;
                            ShareButton3.FlatStyle = FlatStyle.Standard;
                            ShareButton3.Text = EmbeddedStrings.ReadString(8291);
                            this.currentMode = EmbeddedStrings.ReadString(8291);
                        }
                        else if (response == EmbeddedStrings.ReadString(69527))
                        {
                            ExitButton2.ForeColor = activeColor;
                            ExitButton2.FlatStyle = FlatStyle.Standard;
                            this.currentMode = EmbeddedStrings.ReadString(131661);
                        }
                        else if (response == EmbeddedStrings.ReadString(69536))
                        {
                            ExitButton3.ForeColor = activeColor;
                            ExitButton3.FlatStyle = FlatStyle.Standard;
                            this.currentMode = EmbeddedStrings.ReadString(131678);
                        }
                        else if (response == EmbeddedStrings.ReadString(69545))
                        {
                            ShareButton4.ForeColor = activeColor;
                            ShareButton4.FlatStyle = FlatStyle.Standard;
                            this.currentMode = EmbeddedStrings.ReadString(131699);
                        }
                        else if (response == EmbeddedStrings.ReadString(69554))
                        {
                            CollapseButton.ForeColor = activeColor;
                            CollapseButton.FlatStyle = FlatStyle.Standard;
                            ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                            dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                            this.currentMode = EmbeddedStrings.ReadString(131716);
                        }
                        else if (response == EmbeddedStrings.ReadString(69563))
                        {
                            // This branch and the ShareButton3 branch for ReadString(69590) set no
                            // currentMode, so the previous mode value stays in place.
                            ShareButton2.ForeColor = activeColor;
                            ShareButton2.FlatStyle = FlatStyle.Standard;
                            ShareButton2.Text = EmbeddedStrings.ReadString(69630);
                            ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                            dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                        }
                        else if (response == EmbeddedStrings.ReadString(69572))
                        {
                            ShareButton2.ForeColor = activeColor;
                            ShareButton2.FlatStyle = FlatStyle.Standard;
                            ShareButton2.Text = EmbeddedStrings.ReadString(39881);
                            ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                            dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                            this.currentMode = EmbeddedStrings.ReadString(128275);
                        }
                        else if (response == EmbeddedStrings.ReadString(69581))
                        {
                            // MailButton sets the same currentMode value as the ShareButton7
                            // branch, so currentMode alone cannot tell these two replies apart.
                            MailButton.ForeColor = activeColor;
                            MailButton.FlatStyle = FlatStyle.Standard;
                            this.currentMode = EmbeddedStrings.ReadString(7365);
                        }
                        else if (response == EmbeddedStrings.ReadString(69590))
                        {
                            ShareButton3.ForeColor = activeColor;
                            ShareButton3.FlatStyle = FlatStyle.Standard;
                            ShareButton3.Text = EmbeddedStrings.ReadString(39901);
                        }
                        else if (response == EmbeddedStrings.ReadString(69599))
                        {
                            ToneButton11.ForeColor = activeColor;
                            ToneButton11.FlatStyle = FlatStyle.Standard;
                            ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                            dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                            this.currentMode = EmbeddedStrings.ReadString(14729);
                        }
                        else if (response == EmbeddedStrings.ReadString(69608))
                        {
                            ShareButton2.ForeColor = activeColor;
                            ShareButton2.FlatStyle = FlatStyle.Standard;
                            ShareButton2.Text = EmbeddedStrings.ReadString(69652);
                            ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                            dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                            this.currentMode = EmbeddedStrings.ReadString(128337);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the two handlers above, this handler and the ones after it run even when the form
        /// is not active.
        /// </summary>
        private void UpdateSquelchButton(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSquelchButton), response);
            }
            else
            {
                if ((response.Substring(2, 1) != EmbeddedStrings.ReadString(17677)))
                {
                    // Two characters from index 2 that match the fixed string dim the button and
                    // hide FooterLabel. Any other pair lights the button and shows the label, so
                    // the label's visibility follows the button in both cases.
                    if (response.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                    {
                        SquelchButton.ForeColor = inactiveColor;
                        SquelchButton.FlatStyle = FlatStyle.Popup;
                        FooterLabel.Visible = false;
                    }
                    else
                    {
                        SquelchButton.ForeColor = activeColor;
                        SquelchButton.FlatStyle = FlatStyle.Standard;
                        FooterLabel.Visible = true;
                    }
                }
            }
        }

        private void UpdateModeButton(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateModeButton), response);
            }
            else
            {
                // Only the character at index 2 is checked, so any reply of at least three
                // characters updates ModeButton2. A shorter reply makes Substring throw, and the
                // exception is not caught here.
                if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                {
                    ModeButton2.ForeColor = inactiveColor;
                    ModeButton2.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    ModeButton2.ForeColor = activeColor;
                    ModeButton2.FlatStyle = FlatStyle.Standard;
                }
            }
        }

        /// <summary>
        /// Sets the two tone check boxes, the ShowGridCheckBox caption, or ColorSlider15 and its
        /// label, depending on which branch the reply takes.
        /// </summary>
        private void UpdateToneCheckBoxes(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateToneCheckBoxes), response);
            }
            else
            {
                // UpdateToneButtons sets these colours, so this check reflects the last tone reply
                // handled there. While ShareButton2 or ToneButton11 is lit, both check boxes are
                // cleared and the reply itself is not read.
                if (ShareButton2.ForeColor == activeColor || ToneButton11.ForeColor == activeColor)
                {
                    ShowGridCheckBox.Checked = false;
                    DcsCheckBox.Checked = false;
                }
                else if (response.Contains(EmbeddedStrings.ReadString(51583)))
                {
                    // Replies containing the ReadString(51583) string change only the check box
                    // caption, which is chosen by the character at index 5.
                    if (response.Substring(5, 1) == EmbeddedStrings.ReadString(17677))
                    {
                        ShowGridCheckBox.Text = EmbeddedStrings.ReadString(69665);
                    }
                    else
                    {
                        ShowGridCheckBox.Text = EmbeddedStrings.ReadString(69676);
                    }
                }
                else
                {
                    // Any exception here is swallowed, whether from a short reply, non-numeric
                    // digits or a slider value the slider rejects. Controls keep whatever was set
                    // before the failing step.
                    try
                    {
                        if (response.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                        {
                            // Character 6 sets both the check box and whether ColorSlider15 is
                            // enabled, which keeps the two in step.
                            if (response.Substring(6, 1) == EmbeddedStrings.ReadString(17677))
                            {
                                ShowGridCheckBox.Checked = true;
                                ColorSlider15.Enabled = true;
                            }
                            else
                            {
                                ShowGridCheckBox.Checked = false;
                                ColorSlider15.Enabled = false;
                            }
                        }
                        else if (response.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                        {
                            // When the three characters from index 4 equal this fixed string, the
                            // whole reply is replaced with another fixed string. The value is then
                            // read from that string's characters 4 to 6 instead.
                            if (response.Substring(4, 3) == EmbeddedStrings.ReadString(53708))
                            {
                                response = EmbeddedStrings.ReadString(69687);
                            }
                            ColorSlider15.Value = System.Convert.ToInt32(response.Substring(4, 3));
                            // The label shows the slider value scaled by DigitCount, followed by a
                            // suffix. For example, digits "012" set the slider to 12, and the
                            // label shows 12 times DigitCount followed by the suffix.
                            ValueLabel.Text = System.Convert.ToString(ColorSlider15.Value * DigitCount) + EmbeddedStrings.ReadString(69702);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void SetVolumeLevel(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetVolumeLevel), response);
            }
            else
            {
                try
                {
                    // Two digits from index 5 set the slider, so a reply with "07" there sets it
                    // to 7. A short or non-numeric reply, or a value the slider rejects, is
                    // ignored, and the slider keeps its old value.
                    GaugeSlider2.Value = System.Convert.ToInt32(response.Substring(5, 2));
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reads three digits from index 5 into DcsCodeSlider. Unlike SetVolumeLevel there is no
        /// try, so a short or non-numeric reply, or a rejected value, throws to the caller, through
        /// Invoke when called off the UI thread.
        /// </summary>
        private void SetDcsCode(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetDcsCode), response);
            }
            else
                DcsCodeSlider.Value = System.Convert.ToInt32(response.Substring(5, 3));
        }
    }
}

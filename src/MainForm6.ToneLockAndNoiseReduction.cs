/*
 * Event handlers that turn clicks, mouse presses and list changes into commands sent through
 * radioLink.SendCommand, and keep button labels, colours and flat styles in step with the state
 * each command selects. Most handlers first check the shared mdMode field against three fixed mode
 * strings plus a fourth chosen by CurrentMode, and skip sending when none match. Two cycling
 * buttons store their position in their own Text, so the visible label is the only record of the
 * current step. The shared fields retryCount, ctcssTone, dcsTone, lkLock and
 * nrNoiseReductionStatus are written here for use elsewhere in the form.
 */
namespace RadioControl
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Sets retryCount to 10 and highlights only CancelButton2 with activeColor and Standard
        /// style, greying HelpButton and BandButton as Popup; it mirrors ApplyHighLevelStyles, so
        /// the last one called decides which button looks selected.
        /// </summary>
        private void ApplyLowLevelStyles(object sender, EventArgs e)
        {
            this.retryCount = 10;
            this.BandButton.ForeColor = this.inactiveColor;
            this.BandButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CancelButton2.ForeColor = this.activeColor;
            this.CancelButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.HelpButton.ForeColor = this.inactiveColor;
            this.HelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// Sets retryCount to 100 and highlights HelpButton instead of CancelButton2; BandButton
        /// stays inactive in both this and ApplyLowLevelStyles.
        /// </summary>
        private void ApplyHighLevelStyles(object sender, EventArgs e)
        {
            this.retryCount = 100;
            this.HelpButton.ForeColor = this.activeColor;
            this.HelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.CancelButton2.ForeColor = this.inactiveColor;
            this.CancelButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton.ForeColor = this.inactiveColor;
            this.BandButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// Cycles ProfileButton through three labels, each step sending its own command: first
        /// label to second (active, command 71130), second to third (active, 71141), and any other
        /// text back to the first label (inactive, 71152). Because a label that matches neither of
        /// the first two checks falls into the reset branch, the third label and any unexpected
        /// text both return to the start.
        /// </summary>
        private void CycleSubToneButton(object sender, EventArgs e)
        {
            // The two outer branches are identical except for the fourth mode string tested: 69116
            // when CurrentMode differs from 19780, and 69240 when it matches.
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                bool flag;
                // flag is true when mdMode equals any of the three shared mode strings or, failing
                // those, the branch-specific fourth one.
                if (!(mdMode == EmbeddedStrings.ReadString(23453)) && !(mdMode == EmbeddedStrings.ReadString(39806)) && !(mdMode == EmbeddedStrings.ReadString(39811)))
                {
                    flag = mdMode == EmbeddedStrings.ReadString(69116);
                }
                else
                {
                    flag = true;
                }
                if (flag)
                {
                    if (this.ProfileButton.Text == EmbeddedStrings.ReadString(53608))
                    {
                        this.ProfileButton.ForeColor = this.activeColor;
                        this.ProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        this.ProfileButton.Text = EmbeddedStrings.ReadString(69197);
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(71130), true);
                    }
                    else if(this.ProfileButton.Text == EmbeddedStrings.ReadString(69197))
                    {
                        this.ProfileButton.ForeColor = this.activeColor;
                        this.ProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        this.ProfileButton.Text = EmbeddedStrings.ReadString(69223);
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(71141), true);
                    }
                    else
                    {
                        this.ProfileButton.ForeColor = this.inactiveColor;
                        this.ProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        this.ProfileButton.Text = EmbeddedStrings.ReadString(53608);
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(71152), true);
                    }
                }
                else
                {
                    // In an unmatched mode the button is only greyed out; its label is left as it
                    // was and no command is sent, so the cycle resumes from the same label once
                    // the mode matches again.
                    this.ProfileButton.ForeColor = this.inactiveColor;
                    this.ProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
            }
            else
            {
                bool flag;
                if (!(mdMode == EmbeddedStrings.ReadString(23453)) && !(mdMode == EmbeddedStrings.ReadString(39806)) && !(mdMode == EmbeddedStrings.ReadString(39811)))
                {
                    flag = mdMode == EmbeddedStrings.ReadString(69240);
                }
                else
                {
                    flag = true;
                }
                if (flag)
                {
                    if (this.ProfileButton.Text == EmbeddedStrings.ReadString(53608))
                    {
                        this.ProfileButton.ForeColor = this.activeColor;
                        this.ProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        this.ProfileButton.Text = EmbeddedStrings.ReadString(69197);
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(71130), true);
                    }
                    else if(this.ProfileButton.Text == EmbeddedStrings.ReadString(69197))
                    {
                        this.ProfileButton.ForeColor = this.activeColor;
                        this.ProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        this.ProfileButton.Text = EmbeddedStrings.ReadString(69223);
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(71141), true);
                    }
                    else
                    {
                        this.ProfileButton.ForeColor = this.inactiveColor;
                        this.ProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        this.ProfileButton.Text = EmbeddedStrings.ReadString(53608);
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(71152), true);
                    }
                }
                else
                {
                    this.ProfileButton.ForeColor = this.inactiveColor;
                    this.ProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
            }
        }

        /// <summary>
        /// Handles presses on the session button: a right press opens a context menu, and any other
        /// button advances SessionOpenButton through its label cycle and sends the command for the
        /// new label.
        /// </summary>
        private void TuneButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                // A right press never changes the label or sends a command; it only picks a menu.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    bool flag;
                    if (!(mdMode == EmbeddedStrings.ReadString(23453)) && !(mdMode == EmbeddedStrings.ReadString(39806)) && !(mdMode == EmbeddedStrings.ReadString(39811)))
                    {
                        flag = mdMode == EmbeddedStrings.ReadString(69116);
                    }
                    else
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        // TextContextMenu opens when the current label contains the 53262
                        // substring, otherwise DefaultContextMenu; both appear at the screen
                        // cursor position, and nothing opens in an unmatched mode.
                        if (this.SessionOpenButton.Text.Contains(EmbeddedStrings.ReadString(53262)))
                        {
                            this.TextContextMenu.Show(System.Windows.Forms.Cursor.Position);
                        }
                        else
                        {
                            this.DefaultContextMenu.Show(System.Windows.Forms.Cursor.Position);
                        }
                    }
                }
                else
                {
                    bool flag;
                    if (!(mdMode == EmbeddedStrings.ReadString(23453)) && !(mdMode == EmbeddedStrings.ReadString(39806)) && !(mdMode == EmbeddedStrings.ReadString(39811)))
                    {
                        flag = mdMode == EmbeddedStrings.ReadString(69116);
                    }
                    else
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        // These two lines mark the button active before the label is checked; the
                        // final else branch overrides them to inactive, so only the reset step
                        // leaves the button grey.
                        this.SessionOpenButton.ForeColor = this.activeColor;
                        this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        // Five-label cycle: 53505 to 69263 (71163), to 53551 (71174), to 69300
                        // (71185), to 53593 (71196), then any other text back to 53505 with
                        // command 71207 and the inactive Popup look.
                        if (this.SessionOpenButton.Text == EmbeddedStrings.ReadString(53505))
                        {
                            this.SessionOpenButton.ForeColor = this.activeColor;
                            this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            this.SessionOpenButton.Text = EmbeddedStrings.ReadString(69263);
                            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71163), true);
                        }
                        else if(this.SessionOpenButton.Text == EmbeddedStrings.ReadString(69263))
                        {
                            this.SessionOpenButton.ForeColor = this.activeColor;
                            this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            this.SessionOpenButton.Text = EmbeddedStrings.ReadString(53551);
                            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71174), true);
                        }
                        else if(this.SessionOpenButton.Text == EmbeddedStrings.ReadString(53551))
                        {
                            this.SessionOpenButton.ForeColor = this.activeColor;
                            this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            this.SessionOpenButton.Text = EmbeddedStrings.ReadString(69300);
                            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71185), true);
                        }
                        else if(this.SessionOpenButton.Text == EmbeddedStrings.ReadString(69300))
                        {
                            this.SessionOpenButton.ForeColor = this.activeColor;
                            this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            this.SessionOpenButton.Text = EmbeddedStrings.ReadString(53593);
                            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71196), true);
                        }
                        else
                        {
                            this.SessionOpenButton.ForeColor = this.inactiveColor;
                            this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                            this.SessionOpenButton.Text = EmbeddedStrings.ReadString(53505);
                            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);
                        }
                    }
                    else
                    {
                        // As in CycleSubToneButton, an unmatched mode greys the button without
                        // touching its label or sending anything.
                        this.SessionOpenButton.ForeColor = this.inactiveColor;
                        this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    }
                }
            }
            else
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    bool flag;
                    if (!(mdMode == EmbeddedStrings.ReadString(23453)) && !(mdMode == EmbeddedStrings.ReadString(39806)) && !(mdMode == EmbeddedStrings.ReadString(39811)))
                    {
                        // The CurrentMode 19780 branch differs from the one above in the fourth
                        // mode string (69240) and in the shorter label cycle handled below.
                        flag = mdMode == EmbeddedStrings.ReadString(69240);
                    }
                    else
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        if (this.SessionOpenButton.Text.Contains(EmbeddedStrings.ReadString(53262)))
                        {
                            this.TextContextMenu.Show(System.Windows.Forms.Cursor.Position);
                        }
                        else
                        {
                            this.DefaultContextMenu.Show(System.Windows.Forms.Cursor.Position);
                        }
                    }
                }
                else
                {
                    bool flag;
                    if (!(mdMode == EmbeddedStrings.ReadString(23453)) && !(mdMode == EmbeddedStrings.ReadString(39806)) && !(mdMode == EmbeddedStrings.ReadString(39811)))
                    {
                        flag = mdMode == EmbeddedStrings.ReadString(69240);
                    }
                    else
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        this.SessionOpenButton.ForeColor = this.activeColor;
                        this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        // In this mode the cycle has only three labels. A label that matches none
                        // of them resets to the first label.
                        if (this.SessionOpenButton.Text == EmbeddedStrings.ReadString(53505))
                        {
                            this.SessionOpenButton.ForeColor = this.activeColor;
                            this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            // The second label here is 69324 rather than 69263, but the command
                            // sent is the same 71163 used by the five-label cycle, so only the
                            // displayed text differs between the modes.
                            this.SessionOpenButton.Text = EmbeddedStrings.ReadString(69324);
                            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71163), true);
                        }
                        else if(this.SessionOpenButton.Text == EmbeddedStrings.ReadString(69324))
                        {
                            this.SessionOpenButton.ForeColor = this.activeColor;
                            this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            this.SessionOpenButton.Text = EmbeddedStrings.ReadString(53551);
                            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71174), true);
                        }
                        else if(this.SessionOpenButton.Text == EmbeddedStrings.ReadString(53551))
                        {
                            // Returning to the first label uses inactiveColor but keeps the
                            // Standard flat style, whereas the other CurrentMode branch resets to
                            // Popup.
                            this.SessionOpenButton.ForeColor = this.inactiveColor;
                            this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            this.SessionOpenButton.Text = EmbeddedStrings.ReadString(53505);
                            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);
                        }
                        else
                        {
                            this.SessionOpenButton.ForeColor = this.inactiveColor;
                            this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            this.SessionOpenButton.Text = EmbeddedStrings.ReadString(53505);
                            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);
                        }
                    }
                    else
                    {
                        this.SessionOpenButton.ForeColor = this.inactiveColor;
                        this.SessionOpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the CTCSS list position to the radio as a command built from a 71218 prefix, a
        /// three-digit index and the 18086 suffix.
        /// </summary>
        private void CtcssToneChanged(object sender, EventArgs e)
        {
            // The index is zero-padded to three characters, so index 12 becomes "012" and index 5
            // becomes "005"; PadLeft does not shorten, so an index of 1000 or more would stay four
            // digits.
            string toneIndex = Convert.ToString(this.CtcssToneBox.SelectedIndex).PadLeft(3, '0');
            bool isSupportedMode;
            // Unlike the button handlers, the mode check here never consults CurrentMode and
            // always uses 69116 as the fourth accepted mode.
            if (!(mdMode == EmbeddedStrings.ReadString(23453)) && !(mdMode == EmbeddedStrings.ReadString(39806)) && !(mdMode == EmbeddedStrings.ReadString(39811)))
            {
                isSupportedMode = mdMode == EmbeddedStrings.ReadString(69116);
            }
            else
            {
                isSupportedMode = true;
            }
            if (isSupportedMode)
            {
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71218) + toneIndex + EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Same as CtcssToneChanged but reads DcsToneBox and uses the 71227 prefix; both share the
        /// 18086 suffix and the same mode check.
        /// </summary>
        private void DcsToneChanged(object sender, EventArgs e)
        {
            string toneIndex = Convert.ToString(this.DcsToneBox.SelectedIndex).PadLeft(3, '0');
            bool isSupportedMode;
            if (!(mdMode == EmbeddedStrings.ReadString(23453)) && !(mdMode == EmbeddedStrings.ReadString(39806)) && !(mdMode == EmbeddedStrings.ReadString(39811)))
            {
                isSupportedMode = mdMode == EmbeddedStrings.ReadString(69116);
            }
            else
            {
                isSupportedMode = true;
            }
            if (isSupportedMode)
            {
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71227) + toneIndex + EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Queries the radio with command 67806 and, when the reply looks like a tone report,
        /// stores it in ctcssTone and moves CtcssToneBox to the index it carries.
        /// </summary>
        private void ValidateCtcssTone(object sender, CancelEventArgs e)
        {
            string response = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
            // A reply is accepted only if it is exactly 7 characters and contains the 67817
            // marker; any other reply leaves both the field and the list unchanged, and validation
            // is never cancelled.
            if (response.Contains(EmbeddedStrings.ReadString(67817)) && response.Length == 7)
            {
                ctcssTone = response;
                // Characters 4 to 6 hold the index, so a 7-character reply ending in "012" selects
                // entry 12; non-digit characters make Convert.ToInt32 throw FormatException, and
                // an index beyond the list makes SelectedIndex throw ArgumentOutOfRangeException.
                this.CtcssToneBox.SelectedIndex = Convert.ToInt32(ctcssTone.Substring(4, 3));
            }
        }

        /// <summary>
        /// DCS counterpart of ValidateCtcssTone: a different query (67822) but the same 67817
        /// marker, length rule and index position, storing the reply in dcsTone.
        /// </summary>
        private void ValidateDcsTone(object sender, CancelEventArgs e)
        {
            string response = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
            if (response.Contains(EmbeddedStrings.ReadString(67817)) && response.Length == 7)
            {
                dcsTone = response;
                this.DcsToneBox.SelectedIndex = Convert.ToInt32(dcsTone.Substring(4, 3));
            }
        }

        /// <summary>
        /// Uses calibrationValueLabel's visibility as the toggle state: hiding it sends 71236 and
        /// sets lkLock to 71245, showing it sends 71252 and sets lkLock to 71261.
        /// </summary>
        private void ToggleLockIndicator(object sender, EventArgs e)
        {
            if (this.calibrationValueLabel.Visible)
            {
                this.calibrationValueLabel.Visible = false;
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71236), true);
                lkLock = EmbeddedStrings.ReadString(71245);
            }
            else
            {
                this.calibrationValueLabel.Visible = true;
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71252), true);
                lkLock = EmbeddedStrings.ReadString(71261);
            }
        }

        /// <summary>
        /// Same pattern as ToggleLockIndicator but driven by calibrationStatusLabel with its own
        /// commands; both handlers write lkLock, so the field reflects whichever of the two toggled
        /// last.
        /// </summary>
        private void ToggleStatusLabel(object sender, EventArgs e)
        {
            if (this.calibrationStatusLabel.Visible)
            {
                this.calibrationStatusLabel.Visible = false;
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71268), true);
                lkLock = EmbeddedStrings.ReadString(71277);
            }
            else
            {
                this.calibrationStatusLabel.Visible = true;
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71284), true);
                lkLock = EmbeddedStrings.ReadString(71293);
            }
        }

        /// <summary>
        /// Sends command 71300 and discards whatever SendCommand returns; nothing on the form is
        /// updated.
        /// </summary>
        private void ReadStatus(object sender, EventArgs e)
        {
            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71300), true);
        }

        /// <summary>
        /// Flips NoiseReductionCheckBox and sends the command for the state it is about to set:
        /// when checked it sends 71313 and then unchecks, when unchecked it sends 71324 and then
        /// checks.
        /// </summary>
        private void ToggleNoiseReductionCheckBox(object sender, EventArgs e)
        {
            if (this.NoiseReductionCheckBox.Checked)
            {
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71313), true);
                // The command goes out before Checked changes, so the radio is told first and the
                // box follows.
                this.NoiseReductionCheckBox.Checked = false;
            }
            else
            {
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71324), true);
                this.NoiseReductionCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Sends the command matching the box's current state instead of flipping it: unchecked
        /// sends 71313, checked sends 71324, the same pairing ToggleNoiseReductionCheckBox uses for
        /// its new state.
        /// </summary>
        private void ToggleNoiseReductionStatus(object sender, EventArgs e)
        {
            if (!this.NoiseReductionCheckBox.Checked)
            {
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71313), true);
                // nrNoiseReductionStatus records the chosen state as a string (71335 for
                // unchecked, 71344 for checked) for use elsewhere in the form.
                nrNoiseReductionStatus = EmbeddedStrings.ReadString(71335);
                // Checked is set to the value it already holds, so the box's visible state is
                // unchanged by this handler.
                this.NoiseReductionCheckBox.Checked = false;
            }
            else
            {
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71324), true);
                nrNoiseReductionStatus = EmbeddedStrings.ReadString(71344);
                this.NoiseReductionCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Sends 71353 when OptionCheckBox is unchecked and 71364 when checked; unlike the noise
        /// reduction handlers it changes no field or control, and it sends regardless of mdMode.
        /// </summary>
        private void ToggleOptionCheckBox(object sender, EventArgs e)
        {
            if (!this.OptionCheckBox.Checked)
            {
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
            }
            else
            {
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
            }
        }
    }
}

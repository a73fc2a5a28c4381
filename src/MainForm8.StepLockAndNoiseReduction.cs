/*
 * Event handlers on the main form that drive a connected radio through radioLink, where most
 * handlers send a command string read from EmbeddedStrings by numeric id. The lock and status
 * handlers use a label's Visible property as the only record of state, flipping it and sending the
 * matching command. The noise-reduction handlers read enableCheckBox, pick a command by
 * CurrentMode and isSecondaryMode, and record the choice in nrNoiseReductionStatus or
 * nrNoiseReductionSubStatus. When the speech setting is on, every spoken message first cancels any
 * announcement in progress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {

        /// <summary>
        /// Resets the idle countdown to its full delay and restyles the three buttons so Exit
        /// stands out with activeColor and Standard style, while Save and Load fall back to
        /// inactiveColor with Popup style.
        /// </summary>
        private void ApplyButtonStyles(object sender, EventArgs e)
        {
            idleCounter = DelayMilliseconds;

            ExitButton.ForeColor = activeColor;
            ExitButton.FlatStyle = FlatStyle.Standard;

            SaveButton.ForeColor = inactiveColor;
            SaveButton.FlatStyle = FlatStyle.Popup;

            LoadButton.ForeColor = inactiveColor;
            LoadButton.FlatStyle = FlatStyle.Popup;

            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                // Cancelling before speaking keeps an earlier announcement from running on over
                // this one.
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264039));
            }
        }

        /// <summary>
        /// Visibility of lockLabel is the only lock state kept here, so the label flip, the command
        /// sent and the value stored in lkLock change together: a click while visible sends one
        /// command, and a click while hidden sends the other.
        /// </summary>
        private void ToggleLockLabel(object sender, EventArgs e)
        {
            if (lockLabel.Visible)
            {
                lockLabel.Visible = false;
                string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71236), true);
                lkLock = EmbeddedStrings.ReadString(71245);
            }
            else
            {
                lockLabel.Visible = true;
                string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71252), true);
                lkLock = EmbeddedStrings.ReadString(71261);
            }
        }

        /// <summary>
        /// Follows the same flip-and-send pattern as ToggleLockLabel, driven by secondaryLabel, and
        /// also writes lkLock with its own pair of strings.
        /// </summary>
        private void ToggleStatusLabel(object sender, EventArgs e)
        {
            if (secondaryLabel.Visible)
            {
                secondaryLabel.Visible = false;
                string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71268), true);
                lkLock = EmbeddedStrings.ReadString(71277);
            }
            else
            {
                secondaryLabel.Visible = true;
                string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71284), true);
                lkLock = EmbeddedStrings.ReadString(71293);
            }
        }

        /// <summary>
        /// Sends one fixed command and discards the reply; no control or field changes.
        /// </summary>
        private void ShowHelpMessage(object sender, EventArgs e)
        {
            string response = radioLink.SendCommand(
                EmbeddedStrings.ReadString(71300),
                true);
        }

        /// <summary>
        /// Decides from the box's current state, sends the opposite command, then flips the box; in
        /// WinForms, setting Checked to a new value raises CheckedChanged, so handlers on that
        /// event run after the command has gone out.
        /// </summary>
        private void ToggleNoiseReduction(object sender, EventArgs e)
        {
            if (enableCheckBox.Checked)
            {
                string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71313), true);
                enableCheckBox.Checked = false;
            }
            else
            {
                string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71324), true);
                enableCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Reads the box's state as it already stands and sends the command that matches it; unlike
        /// ToggleNoiseReduction, it never flips the box.
        /// </summary>
        private void UpdateNoiseReductionState(object sender, EventArgs e)
        {
            // One mode is handled apart: speech comes before the command, the command pair depends
            // on isSecondaryMode, and the early return leaves both status fields untouched.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (enableCheckBox.Checked)
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133504));
                    }

                    if (!isSecondaryMode)
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(229799), true);
                    }
                    else
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(229812), true);
                    }
                }
                else
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229825));
                    }

                    if (!isSecondaryMode)
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(229896), true);
                    }
                    else
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(229909), true);
                    }
                }

                return;
            }

            // In the main mode the checkbox maps onto the same two commands ToggleNoiseReduction
            // sends, and the outcome is kept in nrNoiseReductionStatus.
            if (!isSecondaryMode)
            {
                if (!enableCheckBox.Checked)
                {
                    string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71313), true);
                    nrNoiseReductionStatus = EmbeddedStrings.ReadString(71335);
                    // Assigning the value just read leaves the box as it was, so no CheckedChanged
                    // event follows.
                    enableCheckBox.Checked = false;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        // Outside the early-return mode, every branch announces the 133433 string
                        // when unchecked and the 133504 string when checked.
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133433));
                    }
                }
                else
                {
                    string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71324), true);
                    nrNoiseReductionStatus = EmbeddedStrings.ReadString(71344);
                    enableCheckBox.Checked = true;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133504));
                    }
                }
            }
            else
            {
                // In secondary mode, these three modes share the main path; for example, if
                // CurrentMode matches the 42068 string and the box is checked, the 71324 command
                // is sent and nrNoiseReductionStatus takes the 71344 string.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (!enableCheckBox.Checked)
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71313), true);
                        nrNoiseReductionStatus = EmbeddedStrings.ReadString(71335);
                        enableCheckBox.Checked = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133433));
                        }
                    }
                    else
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71324), true);
                        nrNoiseReductionStatus = EmbeddedStrings.ReadString(71344);
                        enableCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133504));
                        }
                    }
                }
                else
                {
                    // Every other mode in secondary operation uses its own command pair and stores
                    // the result in nrNoiseReductionSubStatus, leaving nrNoiseReductionStatus as
                    // it was.
                    if (!enableCheckBox.Checked)
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(229922), true);
                        nrNoiseReductionSubStatus = EmbeddedStrings.ReadString(229933);
                        enableCheckBox.Checked = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133433));
                        }
                    }
                    else
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(229942), true);
                        nrNoiseReductionSubStatus = EmbeddedStrings.ReadString(211353);
                        enableCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133504));
                        }
                    }
                }
            }
        }
    }
}

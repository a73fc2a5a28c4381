/*
 * Event handlers on MainForm4 that turn check-box and button clicks into radio commands. Each
 * handler reads the form state (CurrentMode, IsCompact, isConnected, the control's Checked or
 * Text, or a button colour). It picks a command string from EmbeddedStrings.ReadString, sends it
 * through radioLink.SendCommand with true, and records the result in a form field (nbStatus,
 * mlMonitorLevel or biBreakIn). When Settings.Default.SpeechEnable is set, the mode handler also
 * announces the new state through SpeechAnnouncer. The suppressModeCheck flag lets the mode
 * handler change its own check box without acting on the event that change raises.
 */
using System;
using System.Windows.Forms;
using RadioControl;
using Mitov;
using ElmeLix.Properties;
using System.Data.SQLite;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;

namespace RadioControl
{
    public partial class MainForm4 : Form
    {
        /// <summary>
        /// Raised only around the programmatic "Checked = true" steps in HandleModeCheckChanged and
        /// lowered right after each one, so it is false whenever no such assignment is running.
        /// </summary>
        private bool suppressModeCheck;

        /// <summary>
        ///  Event method to deal with updating the state of the noiseBlanker when the noiseBlanker buttom <EnableCheckBox> is clicked
        /// </summary>
        /// <param name="sender">Button control.</param>
        /// <param name="e">Event.</param>
        private void HandleModeCheckChanged(object sender, EventArgs e)
        {
            // While the flag is up, this call comes from the handler's own assignment. The state
            // for it has already been sent and stored, so nothing more is done.
            if (suppressModeCheck)
            {
                return;
            }
            // Mode branches are tested in order and the first match wins. The isConnected branch
            // is reached only when CurrentMode equals none of the four mode strings read here and
            // below.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                // In this mode only the command differs between the checked and unchecked cases.
                // The announcement uses the same pair of strings as the other branches. No
                // nbStatus value is written here.
                if (EnableCheckBox.Checked)
                {
                    if (Settings.Default.SpeechEnable)
                    {
                        // Every Speak call in this file is preceded by CancelSpeech. What is
                        // spoken depends only on the state just chosen, not on any earlier
                        // announcement.
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                    }
                    // IsCompact selects between two command strings; the announcement is the same
                    // for both.
                    if (IsCompact == false)
                    {

                        radioLink.SendCommand(EmbeddedStrings.ReadString(230016), true);
                    }
                    else
                    {

                        radioLink.SendCommand(EmbeddedStrings.ReadString(230031), true);
                    }

                }
                else
                {
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                    }
                    if (IsCompact == false)
                    {

                        radioLink.SendCommand(EmbeddedStrings.ReadString(230113), true);
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230128), true);
                    }

                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {

                // Here Checked alone decides the state. The "checked" set (command 71364, status
                // 230143, speech 229953) and the "unchecked" set (71353, 230152, 230046) are the
                // same triples used by the later branches.
                if (EnableCheckBox.Checked)
                {
                    string data = radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                    nbStatus = EmbeddedStrings.ReadString(230143);
                    // Checked already holds this value inside this branch, and a WinForms CheckBox
                    // raises CheckedChanged only when the value actually changes, so this
                    // assignment raises no event.
                    EnableCheckBox.Checked = true;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                    }
                }
                else
                {
                    string data = radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                    nbStatus = EmbeddedStrings.ReadString(230152);
                    EnableCheckBox.Checked = false;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                    }
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {

                // In these two modes the caption text, not just Checked, carries the state. The
                // handler cycles through three states. If Text is string 52145 and the box is
                // unchecked, it moves to the 130538 caption with command 230161. If Text is
                // 130538, it returns to 52145 with the unchecked set. Any other case gives 52145
                // with the checked set.
                if (!IsCompact)
                {
                    // Example: the caption is 52145 and a click leaves the box unchecked. This
                    // branch then writes caption 130538, sends 230161, stores status 230172 and
                    // forces the box back to checked under suppression.
                    if (EnableCheckBox.Text == EmbeddedStrings.ReadString(52145) && !EnableCheckBox.Checked)
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(130538);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(230161), true);
                        nbStatus = EmbeddedStrings.ReadString(230172);
                        // Setting Checked from false to true raises CheckedChanged again, so any
                        // handler wired to that event runs a second time. This handler returns at
                        // once on that run, so the caption keeps the state set above.
                        suppressModeCheck = true;
                        EnableCheckBox.Checked = true;
                        suppressModeCheck = false;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230181));
                        }
                    }
                    else if (EnableCheckBox.Text == EmbeddedStrings.ReadString(130538))
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                        nbStatus = EmbeddedStrings.ReadString(230152);
                        EnableCheckBox.Checked = false;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }

                    }
                    else
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                        nbStatus = EmbeddedStrings.ReadString(230143);
                        EnableCheckBox.Checked = true;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                }
                else
                {

                    // The compact arm of these two modes uses the same command, status and speech
                    // strings as the non-compact arm above. Only the radio connection receiving
                    // them is shared.
                    if (EnableCheckBox.Text == EmbeddedStrings.ReadString(52145) && !EnableCheckBox.Checked)
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(130538);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(230161), true);
                        nbStatus = EmbeddedStrings.ReadString(230172);
                        suppressModeCheck = true;
                        EnableCheckBox.Checked = true;
                        suppressModeCheck = false;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230181));
                        }
                    }
                    else if (EnableCheckBox.Text == EmbeddedStrings.ReadString(130538))
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                        nbStatus = EmbeddedStrings.ReadString(230152);
                        EnableCheckBox.Checked = false;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }
                    }
                    else
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                        nbStatus = EmbeddedStrings.ReadString(230143);
                        EnableCheckBox.Checked = true;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                }
            }
            else if (isConnected)
            {
                if (!IsCompact)
                {
                    if (EnableCheckBox.Checked)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                        nbStatus = EmbeddedStrings.ReadString(230143);
                        EnableCheckBox.Checked = true;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                    else
                    {
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                        nbStatus = EmbeddedStrings.ReadString(230152);
                        EnableCheckBox.Checked = false;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }
                    }
                }
                else
                {
                    if (EnableCheckBox.Checked)
                    {
                        // Compact checked set: command 230254, status 211331. The announcement is
                        // shared with the non-compact case.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230254), true);
                        nbStatus = EmbeddedStrings.ReadString(211331);
                        EnableCheckBox.Checked = true;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                    else
                    {
                        // Compact unchecked set: command 230265, status 70615.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230265), true);
                        nbStatus = EmbeddedStrings.ReadString(70615);
                        EnableCheckBox.Checked = false;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }
                    }
                }
            }
            else
            {
                // Not connected and in no listed mode: the same three-state caption cycle as the
                // two special modes.
                if (!IsCompact)
                {
                    if (EnableCheckBox.Text == EmbeddedStrings.ReadString(52145) && !EnableCheckBox.Checked)
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(130538);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(230161), true);
                        nbStatus = EmbeddedStrings.ReadString(230172);
                        suppressModeCheck = true;
                        EnableCheckBox.Checked = true;
                        suppressModeCheck = false;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230181));
                        }
                    }
                    else if (EnableCheckBox.Text == EmbeddedStrings.ReadString(130538))
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        string  data = radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                        
                        nbStatus = EmbeddedStrings.ReadString(230152);
                        EnableCheckBox.Checked = false;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }

                    }
                    else
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                        nbStatus = EmbeddedStrings.ReadString(230143);
                        EnableCheckBox.Checked = true;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                }
                else
                {

                    // Compact variant of the cycle. It uses its own strings for the third state
                    // (230276, 211322, 230287) and for the checked and unchecked states
                    // (230254/211331 and 230265/70615).
                    if (EnableCheckBox.Text == EmbeddedStrings.ReadString(52145) && !EnableCheckBox.Checked)
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(130538);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(230276), true);
                        nbStatus = EmbeddedStrings.ReadString(211322);
                        suppressModeCheck = true;
                        EnableCheckBox.Checked = true;
                        suppressModeCheck = false;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230287));
                        }
                    }
                    else if (EnableCheckBox.Text == EmbeddedStrings.ReadString(130538))
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(230265), true);
                        nbStatus = EmbeddedStrings.ReadString(70615);
                        EnableCheckBox.Checked = false;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }
                    }
                    else
                    {
                        EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        string data = radioLink.SendCommand(EmbeddedStrings.ReadString(230254), true);
                        nbStatus = EmbeddedStrings.ReadString(211331);
                        EnableCheckBox.Checked = true;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Event method for the enableCheckBox: keeps it checked in the two special modes, otherwise sends the matching command to the radio.
        /// </summary>
        /// <param name="sender">CheckBox control.</param>
        /// <param name="e">Event.</param>
        private void HandleEnableCheckChanged(object sender, EventArgs e)
        {
            // In the two special modes the box is held checked. Assigning true to an already
            // checked box raises no CheckedChanged, so forcing it back causes at most one further
            // event.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                enableCheckBox.Checked = true;
            }
            else
            {
                // Outside those modes, the command depends only on IsCompact, not on whether the
                // box became checked or unchecked.
                if (!IsCompact)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230362), true);
                }
                else
                {
                    string data = radioLink.SendCommand(EmbeddedStrings.ReadString(230377), true);
                }
            }
        }

        /// <summary>
        /// Event method for the lockCheckBox: keeps it checked in the two special modes or while connected, otherwise sends the matching command to the radio.
        /// </summary>
        /// <param name="sender">CheckBox control.</param>
        /// <param name="e">Event.</param>
        private void HandleLockCheckChanged(object sender, EventArgs e)
        {
            // Same pattern as the enable box, but the box is also held checked whenever
            // isConnected is true, whatever the mode.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || isConnected)
            {
                lockCheckBox.Checked = true;
            }
            else
            {
                // As with the enable box, the command chosen here ignores the new Checked value.
                if (!IsCompact)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230392), true);
                }
                else
                {
                    var cl = radioLink.SendCommand(EmbeddedStrings.ReadString(230407), true);
                }
            }
        }

        /// <summary>
        /// Event method to switch the monitor on or off when button <OptionCheckBox> is clicked, enabling the level slider accordingly.
        /// </summary>
        /// <param name="sender">Button control.</param>
        /// <param name="e">Event.</param>
        private void HandleMonitorCheckChanged(object sender, EventArgs e)
        {

            // Checked is read once to choose the state. The reassignments in each arm store the
            // value the box already has, so they raise no further CheckedChanged.
            if (!OptionCheckBox.Checked)
            {
                OptionCheckBox.Checked = false;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71407), true);
                mlMonitorLevel = EmbeddedStrings.ReadString(71422);
                // The level slider is usable only while the monitor is on. mlMonitorLevel holds
                // the string matching the state just sent.
                this.ThirdSlider.Enabled = false;
            }
            else
            {
                OptionCheckBox.Checked = true;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71435), true);
                mlMonitorLevel = EmbeddedStrings.ReadString(71450);
                this.ThirdSlider.Enabled = true;
            }
        }

        /// <summary>
        /// Event method to Enable/Disable Break in functionality for CW TX when button <breakInButton> is clicked
        /// </summary>
        /// <param name="sender">Button control.</param>
        /// <param name="e">Event.</param>
        private void HandleBreakInClick(object sender, EventArgs e)
        {
            // The button's ForeColor is the toggle state. Only an exact match with activeColor
            // counts as on, so any other colour, including one set elsewhere, makes the next click
            // switch break-in on.
            if (breakInButton.ForeColor == activeColor)
            {
                breakInButton.ForeColor = inactiveColor;
                // FlatStyle changes with the colour as a second visual cue. Popup marks the off
                // state and Standard the on state.
                breakInButton.FlatStyle = FlatStyle.Popup;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71375), true);
                // biBreakIn stores the string for the state just sent, so the field follows the
                // last command issued rather than any reply from the radio.
                biBreakIn = EmbeddedStrings.ReadString(71384);
            }
            else
            {
                breakInButton.ForeColor = activeColor;
                breakInButton.FlatStyle = FlatStyle.Standard;
                string data = radioLink.SendCommand(EmbeddedStrings.ReadString(71391), true);
                biBreakIn = EmbeddedStrings.ReadString(71400);
            }
        }
    }
}

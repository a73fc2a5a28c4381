/*
 * Event handlers for the radio control form. A mode button steps through a fixed sequence of
 * labels, and each step sends a matching command through radioLink. ActiveMode picks which
 * sequence applies, and mdMode decides whether the button is live at all. Other handlers send a
 * channel command on Enter, send status commands, flip a keyer flag, start a help process and
 * release components when the form is disposed. Spoken feedback is always gated by the
 * SpeechEnable setting.
 */
using NAudio.Wave.SampleProviders;
using NAudio.Wave;

using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        private void UpdateModeButton(object sender, EventArgs e)
        {
            // ActiveMode chooses between two label sequences. The else branch uses a shorter cycle
            // that also announces each change by speech.
            if (ActiveMode != EmbeddedStrings.ReadString(19780))
            {
                // If mdMode is not one of these four values, the button only takes the inactive
                // look. No label changes and no command is sent.
                if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116))
                {
                    ModeButton.ForeColor = activeColor;
                    ModeButton.FlatStyle = FlatStyle.Standard;

                    // The label is the only cycle state. Each click moves start, then 69263, then
                    // 53551, then 69300, then 53593, with one command per step. The last label
                    // falls to the else branch, which resets to start.
                    if (ModeButton.Text == EmbeddedStrings.ReadString(53505))
                    { 
                        ModeButton.ForeColor = activeColor;
                        ModeButton.FlatStyle = FlatStyle.Standard;
                        ModeButton.Text = EmbeddedStrings.ReadString(69263);

                        // Each transition sends its own command index, so the label on screen and
                        // the command sent stay paired.
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71163), true);
                    }

                    else if (ModeButton.Text == EmbeddedStrings.ReadString(69263))
                    {
                        ModeButton.ForeColor = activeColor;
                        ModeButton.FlatStyle = FlatStyle.Standard;
                        ModeButton.Text = EmbeddedStrings.ReadString(53551);

                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71174), true);
                    }

                    else if (ModeButton.Text == EmbeddedStrings.ReadString(53551))
                    {
                        ModeButton.ForeColor = activeColor;
                        ModeButton.FlatStyle = FlatStyle.Standard;

                        ModeButton.Text = EmbeddedStrings.ReadString(69300);

                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71185), true);
                    }
                    else if (ModeButton.Text == EmbeddedStrings.ReadString(69300))
                    {
                        ModeButton.ForeColor = activeColor;
                        ModeButton.FlatStyle = FlatStyle.Standard;

                        ModeButton.Text = EmbeddedStrings.ReadString(53593);

                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71196), true);
                    }

                    else
                    {
                        // Any unrecognised label, including the last one in the cycle, returns to
                        // the start label with the inactive color and Popup style. This is the
                        // only step in this sequence that shows the inactive look.
                        ModeButton.ForeColor = inactiveColor;
                        ModeButton.FlatStyle = FlatStyle.Popup;

                        ModeButton.Text = EmbeddedStrings.ReadString(53505);

                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);
                    }
                }

                else
                {
                    ModeButton.ForeColor = inactiveColor;
                    ModeButton.FlatStyle = FlatStyle.Popup;
                }
            }

            else
            {
                if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69240))
                {
                    ModeButton.ForeColor = activeColor;
                    ModeButton.FlatStyle = FlatStyle.Standard;

                    // Three-state cycle: start label, then the second label, then a third label,
                    // then back to start. Any other label resets to the start label.
                    if (ModeButton.Text == EmbeddedStrings.ReadString(53505))
                    {
                        ModeButton.ForeColor = activeColor;
                        ModeButton.FlatStyle = FlatStyle.Standard;

                        ModeButton.Text = EmbeddedStrings.ReadString(53551);

                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71174), true);

                        // CancelSpeech runs before Speak, so a new announcement cuts off any one
                        // still playing rather than queueing behind it.
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(139507));
                        }
                    }

                    else if (ModeButton.Text == EmbeddedStrings.ReadString(69324))
                    {
                        ModeButton.ForeColor = activeColor;
                        ModeButton.FlatStyle = FlatStyle.Standard;
                        ModeButton.Text = EmbeddedStrings.ReadString(53505);

                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(139624));
                        }
                    }

                    else if (ModeButton.Text == EmbeddedStrings.ReadString(53551))
                    {
                        // This step shows the inactive color but keeps the Standard style, unlike
                        // the Popup style used when the mode is not live.
                        ModeButton.ForeColor = inactiveColor;
                        ModeButton.FlatStyle = FlatStyle.Standard;
                        ModeButton.Text = EmbeddedStrings.ReadString(69324);

                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71163), true);

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(139645));
                        }
                    }

                    else
                    {
                        ModeButton.ForeColor = activeColor;
                        ModeButton.FlatStyle = FlatStyle.Standard;
                        ModeButton.Text = EmbeddedStrings.ReadString(53505);

                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(139624));
                        }
                    }
                }
                else
                {
                    ModeButton.ForeColor = inactiveColor;
                    ModeButton.FlatStyle = FlatStyle.Popup;
                }
            }
        }

        private void OnChannelKeyPress(object sender, KeyPressEventArgs e)
        {
            // The selected index is zero-padded to two characters. For example, 3 becomes "03", 12
            // stays "12", and -1 (no selection) stays "-1" because it is already two characters
            // long.
            string pad = Convert.ToString(UnitComboBox.SelectedIndex).PadLeft(2, '0');
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116))
                {
                    // The command is a fixed prefix, the padded index and a fixed suffix. It is
                    // sent only on Enter and only in the listed modes, and the context menu then
                    // closes.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(139762) + pad + EmbeddedStrings.ReadString(18086), true);

                    e.Handled = true;
                    UnitContextMenu.Close();
                }
            }

            // Every key press is marked handled, not just Enter, so the control never receives a
            // typed character.
            e.Handled = true;
        }
        private void OnSendClick(object sender, EventArgs e)
        {
            // Delegates entirely to UpdateAlertVisibility with a fixed string.
            UpdateAlertVisibility(EmbeddedStrings.ReadString(76593));
        }

        private void OnStatusClick(object sender, EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(76602));
            }

            // The extra command is sent only while HelpButton shows the active color. The order is
            // speech first, then this optional command, then the unconditional one below.
            if (HelpButton.ForeColor == activeColor)
            {
                string phoneResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }

            string openResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(76637), true);
        }

        private void OnToggleMenuItemClick(object sender, EventArgs e)
        {
            // The menu check mark and radioLink.isKeyerActive are set together, so the flag
            // mirrors the check state after each click.
            if (IconItem1.Checked == true)
            {
                IconItem1.Checked = false;
                radioLink.isKeyerActive = false;
            }

            else
            {
                IconItem1.Checked = true;
                radioLink.isKeyerActive = true;
            }
        }

        private void OnHelpLinkClick(object sender, EventArgs e)
        {
            // Process.Start is handed the embedded string directly, and any failure to start it
            // propagates from this handler.
            Process.Start(EmbeddedStrings.ReadString(76648));
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only when called from Dispose() (disposing true) and only
            // if designer components exist. base.Dispose always runs so the form's own handles are
            // freed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

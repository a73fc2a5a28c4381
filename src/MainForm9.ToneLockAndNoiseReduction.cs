/*
 * Event handlers of the main form that turn clicks, menu openings and selection changes into text
 * commands sent through radioLink.SendCommand, and keep the controls showing the matching state.
 * Most toggles keep no separate flag: a button's Text, a label's Visible or a checkbox's Checked
 * is read to choose the next state, then updated along with the command, so those control values
 * must stay in step with the radio. Several handlers act only when mdMode is one of four accepted
 * values, and in the two button handlers the fourth accepted value depends on whether ActiveMode
 * equals a particular string. When the speech setting is on, most changes call
 * SpeechAnnouncer.CancelSpeech and then Speak with a phrase for the new state. Two menu-opening
 * handlers read tone values back from the radio and select the matching combo box entry.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.Media;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Cycles ViewButton9 through three labels, using its Text as the state: the first label
        /// (53608) goes to the second (69197), the second goes to the third (69223), and the third
        /// or any unrecognised text returns to the first. Each step sends its own command and
        /// speaks its own phrase. The ActiveMode test only picks which fourth mdMode value is
        /// accepted and which phrases are spoken for the last two steps and the blocked case; the
        /// commands are the same in both halves.
        /// </summary>
        void RefreshMonitorButton(object sender, EventArgs e)
        {
            if (ActiveMode != EmbeddedStrings.ReadString(19780))
            {
                // Only with an accepted mdMode does the click change the label and send a command.
                if ((mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116)) == true)
                {
                    if (ViewButton9.Text == EmbeddedStrings.ReadString(53608))
                    {
                        ViewButton9.ForeColor = activeColor;
                        ViewButton9.FlatStyle = FlatStyle.Standard;
                        ViewButton9.Text = EmbeddedStrings.ReadString(69197);
                        // The reply is kept in a local and not read afterwards.
                        string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71130), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133158));
                        }
                    }
                    else if (ViewButton9.Text == EmbeddedStrings.ReadString(69197))
                    {
                        ViewButton9.ForeColor = activeColor;
                        ViewButton9.FlatStyle = FlatStyle.Standard;
                        ViewButton9.Text = EmbeddedStrings.ReadString(69223);
                        string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71141), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133199));
                        }
                    }
                    else
                    {
                        // This branch also catches text that matches none of the three labels, so
                        // the button falls back to the first state.
                        ViewButton9.ForeColor = inactiveColor;
                        ViewButton9.FlatStyle = FlatStyle.Popup;
                        ViewButton9.Text = EmbeddedStrings.ReadString(53608);
                        string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71152), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133242));
                        }
                    }
                }
                else
                {
                    // With an mdMode outside the accepted set, the button is dimmed and its text
                    // left as is; no command is sent, yet the same phrase as the step back to the
                    // first state is still spoken.
                    ViewButton9.ForeColor = inactiveColor;
                    ViewButton9.FlatStyle = FlatStyle.Popup;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133242));
                    }
                }
            }
            else
            {
                if ((mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69240)) == true)
                {
                    if (ViewButton9.Text == EmbeddedStrings.ReadString(53608))
                    {
                        ViewButton9.ForeColor = activeColor;
                        ViewButton9.FlatStyle = FlatStyle.Standard;
                        ViewButton9.Text = EmbeddedStrings.ReadString(69197);
                        string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71130), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133158));
                        }
                    }
                    else if (ViewButton9.Text == EmbeddedStrings.ReadString(69197))
                    {
                        ViewButton9.ForeColor = activeColor;
                        ViewButton9.FlatStyle = FlatStyle.Standard;
                        ViewButton9.Text = EmbeddedStrings.ReadString(69223);
                        string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71141), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133275));
                        }
                    }
                    else
                    {
                        ViewButton9.ForeColor = inactiveColor;
                        ViewButton9.FlatStyle = FlatStyle.Popup;
                        ViewButton9.Text = EmbeddedStrings.ReadString(53608);
                        string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71152), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129999));
                        }
                    }
                }
                else
                {
                    // Same blocked case as above, speaking the phrase used in this half for
                    // returning to the first state.
                    ViewButton9.ForeColor = inactiveColor;
                    ViewButton9.FlatStyle = FlatStyle.Popup;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129999));
                    }
                }
            }
        }
        /// <summary>
        /// A right-click opens a context menu at the pointer, chosen by whether ModeButton's Text
        /// contains a given substring; any other mouse button advances ModeButton to its next
        /// state. When ActiveMode equals the tested value only the right-click branch exists, so
        /// other buttons do nothing there.
        /// </summary>
        void ToneButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveMode != EmbeddedStrings.ReadString(19780))
            {
                if (e.Button == MouseButtons.Right)
                {
                    if ((mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116)) == true)
                    {
                        if (ModeButton.Text.Contains(EmbeddedStrings.ReadString(53262)))
                        {
                            UnitContextMenu.Show(Cursor.Position);
                        }
                        else
                        {
                            ScaleContextMenu.Show(Cursor.Position);
                        }
                    }
                }
                else
                {
                    // State sequence by Text: 53505 goes to 53551, 69263 goes to 53551, 53551 goes
                    // to 69324, 69324 goes back to 53505, and anything else goes back to 53505.
                    // Each target label has one command, so moving to 53551 always sends 71174, to
                    // 69324 sends 71163, and back to 53505 sends 71207.
                    if ((mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116)) == true)
                    {

                        // Set to active before the Text test; the two branches leading back to the
                        // first label then overwrite the color with inactiveColor.
                        ModeButton.ForeColor = activeColor;
                        ModeButton.FlatStyle = FlatStyle.Standard;

                        if (ModeButton.Text == EmbeddedStrings.ReadString(53505))
                        {
                            ModeButton.ForeColor = activeColor;
                            ModeButton.FlatStyle = FlatStyle.Standard;
                            ModeButton.Text = EmbeddedStrings.ReadString(53551);
                            string sView = radioLink.SendCommand(EmbeddedStrings.ReadString(71174), true);

                        }
                        else if (ModeButton.Text == EmbeddedStrings.ReadString(69263))
                        {
                            ModeButton.ForeColor = activeColor;
                            ModeButton.FlatStyle = FlatStyle.Standard;
                            ModeButton.Text = EmbeddedStrings.ReadString(53551);
                            string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71174), true);
                        }
                        else if (ModeButton.Text == EmbeddedStrings.ReadString(53551))
                        {
                            ModeButton.ForeColor = activeColor;
                            ModeButton.FlatStyle = FlatStyle.Standard;
                            ModeButton.Text = EmbeddedStrings.ReadString(69324);
                            string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71163), true);

                        }
                        else if (ModeButton.Text == EmbeddedStrings.ReadString(69324))
                        {
                            // Unlike the fallback below, this keeps FlatStyle.Standard while
                            // dimming the color.
                            ModeButton.ForeColor = inactiveColor;
                            ModeButton.FlatStyle = FlatStyle.Standard;
                            ModeButton.Text = EmbeddedStrings.ReadString(53505);
                            string sView = radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);
                        }
                        else
                        {
                            ModeButton.ForeColor = inactiveColor;
                            ModeButton.FlatStyle = FlatStyle.Popup;
                            ModeButton.Text = EmbeddedStrings.ReadString(53505);
                            string sView = radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);
                        }

                    }
                    else
                    {
                        // Blocked mdMode: the button is only dimmed, with no command and no change
                        // of text.
                        ModeButton.ForeColor = inactiveColor;
                        ModeButton.FlatStyle = FlatStyle.Popup;
                    }
                }
            }
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    if ((mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69240)) == true)
                    {
                        if (ModeButton.Text.Contains(EmbeddedStrings.ReadString(53262)))
                        {
                            UnitContextMenu.Show(Cursor.Position);
                        }
                        else
                        {
                            ScaleContextMenu.Show(Cursor.Position);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Speaks the selected item, then, for an accepted mdMode, sends the selection index as a
        /// three-digit field between a fixed prefix and suffix. Speech runs even when the mdMode
        /// test blocks the command. This handler always tests the fixed fourth value 69116,
        /// whatever ActiveMode is.
        /// </summary>
        void CtcssToneChanged(object sender, EventArgs e)
        {
            // PadLeft only widens: index 7 becomes "007" and 88 becomes "088", while an index of
            // -1 (no selection) becomes "0-1" and an index above 999 keeps all its digits.
            string ToneSelect = Convert.ToString(UnitComboBox.SelectedIndex).PadLeft(3, '0');
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                // When SelectedItem is null the earlier announcement is still cancelled, leaving
                // silence.
                SpeechAnnouncer.CancelSpeech();
                // Nothing is spoken when no item is selected.
                if (UnitComboBox.SelectedItem != null)
                {
                    SpeechAnnouncer.Speak(UnitComboBox.SelectedItem.ToString());
                }
            }
            if ((mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116)) == true)
            {
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71218) + ToneSelect + EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Same encoding as CtcssToneChanged but for ScaleComboBox with its own command prefix, and
        /// nothing is spoken.
        /// </summary>
        void DcsToneChanged(object sender, EventArgs e)
        {
            string ToneSelect = Convert.ToString(ScaleComboBox.SelectedIndex).PadLeft(3, '0');
            if ((mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116)) == true)
            {
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71227) + ToneSelect + EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Before the menu shows, asks the radio for the current tone and, if the reply fits the
        /// expected shape, stores it in ctcssTone and selects the matching entry in UnitComboBox.
        /// The query passes false as SendCommand's second argument, unlike the setting commands in
        /// this file.
        /// </summary>
        void CtcssMenuOpening(object sender, CancelEventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133318));
            }
            string ToneValue = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
            // A reply is used only when it contains the marker and is exactly seven characters;
            // characters 4 to 6 are the index, so a reply ending in "012" selects entry 12. Any
            // other reply leaves ctcssTone and the selection unchanged. Non-digits in that slot
            // make Convert.ToInt32 throw, and a number past the end of the list makes the
            // SelectedIndex setter throw.
            if (ToneValue.Contains(EmbeddedStrings.ReadString(67817)) && ToneValue.Length == 7)
            {
                ctcssTone = ToneValue;
                UnitComboBox.SelectedIndex = Convert.ToInt32(ctcssTone.Substring(4, 3));
            }
        }

        /// <summary>
        /// Same read-back and seven-character check as CtcssMenuOpening, filling dcsTone and
        /// ScaleComboBox through its own query, with no announcement.
        /// </summary>
        void DcsMenuOpening(object sender, CancelEventArgs e)
        {
            string ToneValue = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
            if (ToneValue.Contains(EmbeddedStrings.ReadString(67817)) && ToneValue.Length == 7)
            {
                dcsTone = ToneValue;
                ScaleComboBox.SelectedIndex = Convert.ToInt32(dcsTone.Substring(4, 3));
            }
        }

        /// <summary>
        /// SettingsLabel3's visibility is the lock state: hiding it sends one command and stores
        /// one value in lkLock, showing it sends the other and stores the other. If the label is
        /// changed elsewhere without a matching command, the next click follows the label rather
        /// than the radio.
        /// </summary>
        void ToggleLock(object sender, EventArgs e)
        {
            if (SettingsLabel3.Visible)
            {
                SettingsLabel3.Visible = false;
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71236), true);
                lkLock = EmbeddedStrings.ReadString(71245);
            }
            else
            {
                SettingsLabel3.Visible = true;
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71252), true);
                lkLock = EmbeddedStrings.ReadString(71261);
            }
        }

        /// <summary>
        /// Same pattern with SettingsLabel2 and its own pair of commands; its result is stored in
        /// lkLock as well, the field ToggleLock also writes.
        /// </summary>
        void ToggleStatusLabel(object sender, EventArgs e)
        {
            if (SettingsLabel2.Visible)
            {
                SettingsLabel2.Visible = false;
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71268), true);
                lkLock = EmbeddedStrings.ReadString(71277);
            }
            else
            {
                SettingsLabel2.Visible = true;
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71284), true);
                lkLock = EmbeddedStrings.ReadString(71293);
            }
        }

        /// <summary>
        /// Sends one fixed command; the reply is not read.
        /// </summary>
        void QueryStatus(object sender, EventArgs e)
        {
            string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71300), true);
        }

        /// <summary>
        /// Flips ShowAxisCheckBox and sends the command for the new state, pairing each state with
        /// the same command NoiseReductionChanged sends for it.
        /// </summary>
        void ToggleNoiseReductionBox(object sender, EventArgs e)
        {
            if (ShowAxisCheckBox.Checked)
            {
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71313), true);
                ShowAxisCheckBox.Checked = false;
            }
            else
            {
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71324), true);
                ShowAxisCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Reads the checkbox state after the change, sends the matching command, records the
        /// status string in nrNoiseReductionStatus and announces the new state.
        /// </summary>
        void NoiseReductionChanged(object sender, EventArgs e)
        {
            if (!ShowAxisCheckBox.Checked)
            {
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71313), true);
                nrNoiseReductionStatus = EmbeddedStrings.ReadString(71335);
                // Assigns the value the box already holds; a CheckBox raises CheckedChanged only
                // when the value actually changes, so this does not run the handler again.
                ShowAxisCheckBox.Checked = false;
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133433));
                }
            }
            else
            {
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71324), true);
                nrNoiseReductionStatus = EmbeddedStrings.ReadString(71344);
                ShowAxisCheckBox.Checked = true;
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133504));
                }
            }
        }

        /// <summary>
        /// Sends the command for AutoScaleCheckBox's current state and, when the saved speech
        /// setting is on, says which state was chosen. Whether anything is spoken depends on that
        /// setting, not on this checkbox.
        /// </summary>
        void SpeechToggled(object sender, EventArgs e)
        {
            if (!AutoScaleCheckBox.Checked)
            {
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133571));
                }
            }
            else
            {
                string write = radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133638));
                }
            }
        }
    }
}

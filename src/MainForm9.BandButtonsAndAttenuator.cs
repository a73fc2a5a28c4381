/*
 * Handles clicks on a panel of radio keys, a three-state view button and an attenuator button on
 * the main form. Each handler sends a command string, read by number from EmbeddedStrings, through
 * radioLink.SendCommand with true as its second argument. When the SpeechEnable setting is on, the
 * handler then cancels any speech under way and speaks an announcement. The buttons hold their own
 * state: a ForeColor of activeColor or inactiveColor and, for the view and attenuator buttons,
 * their Text, which the next click reads to pick the next command. The attenuator handler also
 * records the chosen setting in raAttenuator, and ApplyButtonStyles returns a fixed set of buttons
 * to the inactive look.
 */
using System;
using System.Windows.Forms;
using Properties = ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Sends the command for the first panel key. When HelpButton shows activeColor, command
        /// 70638 goes out first, so the radio gets two commands in that order. Only HelpButton's
        /// ForeColor is checked, so whatever code sets that colour decides whether the extra
        /// command is sent.
        /// </summary>
        private void OnPanelKey01Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                string helpReply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            // The key's own command is sent whatever the HelpButton state.
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70656), true);
            // The announcement comes only after the command has been sent, so a slow or disabled
            // speech path never delays the radio command, and CancelSpeech always runs before
            // Speak.
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131786));
            }
        }

        /// <summary>
        /// Unlike the other panel keys, this one sends nothing through radioLink here and ignores
        /// HelpButton. It only passes a string to SetPrefix and announces.
        /// </summary>
        private void OnPanelKey02Click(object sender, EventArgs e)
        {
            SetPrefix(EmbeddedStrings.ReadString(62435));
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131823));
            }
        }

        /// <summary>
        /// Same shape as the first key with command 70667. The HelpButton prefix command is again
        /// sent before it when HelpButton is active.
        /// </summary>
        private void OnPanelKey03Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70667), true);
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131934));
            }
        }

        private void OnPanelKey04Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                string helpReply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            // The key's command 70678 follows the optional prefix command, so the order of the two
            // sends is the same as in every other key.
            radioLink.SendCommand(EmbeddedStrings.ReadString(70678), true);
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131971));
            }
        }

        /// <summary>
        /// Keys five through twelve repeat this shape, each differing only in its command string
        /// and announcement. A change to the prefix rule therefore has to be made in every one of
        /// these handlers.
        /// </summary>
        private void OnPanelKey05Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                string helpReply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70689), true);
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132008));
            }
        }

        private void OnPanelKey06Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                string helpReply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70700), true);
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132045));
            }
        }

        private void OnPanelKey07Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                string helpReply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70711), true);
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132082));
            }
        }

        private void OnPanelKey08Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70722), true);
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132119));
            }
        }

        private void OnPanelKey09Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70733), true);
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132156));
            }
        }

        private void OnPanelKey10Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70744), true);
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132193));
            }
        }

        private void OnPanelKey11Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                string helpReply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70755), true);
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132228));
            }
        }

        private void OnPanelKey12Click(object sender, EventArgs e)
        {
            if (HelpButton.ForeColor == activeColor)
            {
                string helpReply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70766), true);
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132263));
            }
        }

        /// <summary>
        /// Resets fourteen buttons to inactiveColor and FlatStyle.Popup, the pair used in this file
        /// to mark a button as off. ViewButton1, UpdateButton2 and HelpButton are not touched, so
        /// their state survives a call. No command is sent, so only the on-screen look changes, not
        /// the radio.
        /// </summary>
        private void ApplyButtonStyles()
        {
            ConnectButton.ForeColor = inactiveColor;
            ExpandButton.ForeColor = inactiveColor;
            ContinueButton.ForeColor = inactiveColor;
            Key3Button.ForeColor = inactiveColor;
            FitButton.ForeColor = inactiveColor;
            Key5Button.ForeColor = inactiveColor;
            Key6Button.ForeColor = inactiveColor;
            Key7Button.ForeColor = inactiveColor;
            Key8Button.ForeColor = inactiveColor;
            Key9Button.ForeColor = inactiveColor;
            Key10Button.ForeColor = inactiveColor;
            Key15Button.ForeColor = inactiveColor;
            Key16Button.ForeColor = inactiveColor;
            IconButton.ForeColor = inactiveColor;
            // FlatStyle is set in a second pass over the same fourteen buttons as the colour pass,
            // so a button added to one list needs adding to the other.
            ConnectButton.FlatStyle = FlatStyle.Popup;
            ExpandButton.FlatStyle = FlatStyle.Popup;
            ContinueButton.FlatStyle = FlatStyle.Popup;
            Key3Button.FlatStyle = FlatStyle.Popup;
            FitButton.FlatStyle = FlatStyle.Popup;
            Key5Button.FlatStyle = FlatStyle.Popup;
            Key6Button.FlatStyle = FlatStyle.Popup;
            Key7Button.FlatStyle = FlatStyle.Popup;
            Key8Button.FlatStyle = FlatStyle.Popup;
            Key9Button.FlatStyle = FlatStyle.Popup;
            Key10Button.FlatStyle = FlatStyle.Popup;
            Key15Button.FlatStyle = FlatStyle.Popup;
            Key16Button.FlatStyle = FlatStyle.Popup;
            IconButton.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Cycles ViewButton1 through three texts in a fixed order, 69857 to 69864 to 69873 and
        /// back to 69857, sending one command per step (70777, 70788, 70799). The two later texts
        /// show the active look, and returning to the first text restores the inactive look. If the
        /// button's text matches none of the three, no branch runs and nothing is sent.
        /// </summary>
        private void OnModeButtonClick2(object sender, EventArgs e)
        {
            // The text is read once before any branch rewrites it, so a single click advances
            // exactly one step.
            string viewText = ViewButton1.Text;
            if (viewText == EmbeddedStrings.ReadString(69857))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                ViewButton1.Text = EmbeddedStrings.ReadString(69864);
                ViewButton1.ForeColor = activeColor;
                ViewButton1.FlatStyle = FlatStyle.Standard;
                if (Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132310));
                }
            }
            else if (viewText == EmbeddedStrings.ReadString(69864))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                ViewButton1.Text = EmbeddedStrings.ReadString(69873);
                ViewButton1.ForeColor = activeColor;
                ViewButton1.FlatStyle = FlatStyle.Standard;
                if (Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132345));
                }
            }
            else if (viewText == EmbeddedStrings.ReadString(69873))
            {
                // Third step: sends 70799 and returns the button to its starting text and inactive
                // look, closing the cycle.
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                ViewButton1.Text = EmbeddedStrings.ReadString(69857);
                ViewButton1.ForeColor = inactiveColor;
                ViewButton1.FlatStyle = FlatStyle.Popup;
                if (Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132380));
                }
            }
        }

        /// <summary>
        /// Switches the attenuator, using UpdateButton2 as the stored state. In one mode
        /// (ActiveMode equal to string 19780) it steps through three on-stages and then off.
        /// Otherwise it is a plain on/off toggle. Every path sets raAttenuator to a string that
        /// pairs with the command just sent, so the field follows the last command rather than
        /// anything read back from the radio.
        /// </summary>
        private void OnAttenuatorButtonClick(object sender, EventArgs e)
        {
            if (ActiveMode != EmbeddedStrings.ReadString(19780))
            {
                // Two-state toggle keyed on ForeColor alone. Inactive means off, so a click sends
                // 70810 and stores 69734, and any other colour sends 70821 and stores 69725. This
                // branch leaves Text unchanged.
                if (UpdateButton2.ForeColor == inactiveColor)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
                    UpdateButton2.ForeColor = activeColor;
                    UpdateButton2.FlatStyle = FlatStyle.Standard;
                    raAttenuator = EmbeddedStrings.ReadString(69734);
                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132405));
                    }
                }
                else
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
                    UpdateButton2.ForeColor = inactiveColor;
                    UpdateButton2.FlatStyle = FlatStyle.Popup;
                    raAttenuator = EmbeddedStrings.ReadString(69725);
                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132444));
                    }
                }
            }
            else
            {
                // Four-step cycle. From off (inactiveColor), a click sends 70810 and sets the text
                // to 69768. After that, the text picks the next step: 69768 to 69777 (command
                // 70832), then 69777 to 69788 (command 70843), and the next click falls into the
                // final else and turns the attenuator off. Example: four clicks from off send
                // 70810, 70832, 70843 and 70821, leaving the button off with text 69761.
                if (UpdateButton2.ForeColor == inactiveColor)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
                    UpdateButton2.ForeColor = activeColor;
                    UpdateButton2.FlatStyle = FlatStyle.Standard;
                    raAttenuator = EmbeddedStrings.ReadString(69734);
                    UpdateButton2.Text = EmbeddedStrings.ReadString(69768);
                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132487));
                    }
                }
                else if (UpdateButton2.Text == EmbeddedStrings.ReadString(69768))
                {
                    // The ForeColor test comes first, so these text tests only run while the
                    // button shows activeColor.
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70832), true);
                    UpdateButton2.ForeColor = activeColor;
                    UpdateButton2.FlatStyle = FlatStyle.Standard;
                    raAttenuator = EmbeddedStrings.ReadString(69743);
                    UpdateButton2.Text = EmbeddedStrings.ReadString(69777);
                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132548));
                    }
                }
                else if (UpdateButton2.Text == EmbeddedStrings.ReadString(69777))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70843), true);
                    UpdateButton2.ForeColor = activeColor;
                    UpdateButton2.FlatStyle = FlatStyle.Standard;
                    raAttenuator = EmbeddedStrings.ReadString(69752);
                    UpdateButton2.Text = EmbeddedStrings.ReadString(69788);
                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132611));
                    }
                }
                else
                {
                    // Reached from the third stage, but also by any active button whose text
                    // matches neither stage text. That can happen after the button was switched on
                    // in the other branch, since that branch leaves Text unchanged. Such a click
                    // switches the attenuator off rather than advancing.
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
                    UpdateButton2.ForeColor = inactiveColor;
                    UpdateButton2.FlatStyle = FlatStyle.Popup;
                    raAttenuator = EmbeddedStrings.ReadString(69725);
                    UpdateButton2.Text = EmbeddedStrings.ReadString(69761);
                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132674));
                    }
                }
            }
        }

        /// <summary>
        /// Has no body, so any control whose click is routed here does nothing when clicked.
        /// </summary>
        private void OnEmptyClick(object sender, EventArgs e)
        {
        }
    }
}

/*
 * Two click handlers switch CutButton and MuteButton on and off, and a third puts the
 * clarifierSlider controls back to a start value. Each handler sends commands through
 * radioLink.SendCommand and then updates the form. A button's on/off state is held in its
 * ForeColor (activeColor or inactiveColor), shown again in its FlatStyle, and copied into the
 * rtClarifierStatus or xtClarifierStatus string. When CurrentMode matches one particular mode
 * value, the two buttons are coupled: one command encodes the combined state of both buttons after
 * the click, and isSecondaryMode picks between two sets of four such commands. In other modes each
 * button has its own on and off command, and SpeechAnnouncer reports every action when the
 * SpeechEnable setting is true.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form
    {
        /// <summary>
        /// Toggles CutButton. ForeColor equal to inactiveColor means the button is off, so the
        /// click turns it on; any other colour means it is on, so the click turns it off. The
        /// command, rtClarifierStatus, the slider's Enabled flag and the spoken message all follow
        /// from the new state. XtButtonClick is the counterpart for MuteButton and uses the same
        /// commands.
        /// </summary>
        private void RtButtonClick(object sender, EventArgs e)
        {
            // In this mode one command covers both buttons, so MuteButton's state is also read to
            // choose the command for the resulting pair.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                // This branch uses the primary set of combined commands and the else branch uses
                // the secondary set. For example, with Cut off and Mute on, a click here sends
                // 72116. XtButtonClick sends the same command when it turns Mute on while Cut is
                // already on, because both clicks leave both buttons on.
                if (isSecondaryMode == false)
                {
                    if (CutButton.ForeColor == inactiveColor)
                    {
                        // Mute is off, so the resulting pair is Cut on and Mute off.
                        if (MuteButton.ForeColor == inactiveColor)
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72093), true);
                        }
                        else
                        {
                            // Mute is already on, so after this click both buttons are on.
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72116), true);
                        }

                        // The next click reads ForeColor back to decide which way to toggle. If
                        // ForeColor were not set to activeColor here, every click would repeat the
                        // same direction.
                        CutButton.ForeColor = activeColor;
                        CutButton.FlatStyle = FlatStyle.Standard;
                        // In the uncoupled mode, XtButtonClick reads rtClarifierStatus to decide
                        // whether turning Mute off may disable the slider.
                        rtClarifierStatus = EmbeddedStrings.ReadString(69889);
                        this.clarifierSlider.Enabled = true;

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231169));
                        }
                    }
                    else
                    {
                        // Cut is on, so this click turns it off. The command again depends on
                        // whether Mute is on.
                        if (MuteButton.ForeColor == inactiveColor)
                        {
                            // Both buttons end up off.
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72139), true);
                        }
                        else
                        {
                            // Only Mute remains on.
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72162), true);
                        }

                        CutButton.ForeColor = inactiveColor;
                        CutButton.FlatStyle = FlatStyle.Popup;
                        rtClarifierStatus = EmbeddedStrings.ReadString(72086);
                        this.clarifierSlider.Enabled = false;

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231212));
                        }
                    }
                }

                else
                {
                    // Same toggle with the secondary set: 231259 for Cut on only, 231282 for both
                    // on, 231305 for both off, and 231328 for Mute on only.
                    if (CutButton.ForeColor == inactiveColor)
                    {
                        if (MuteButton.ForeColor == inactiveColor)
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231259), true);
                        }
                        else
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231282), true);
                        }

                        CutButton.ForeColor = activeColor;
                        CutButton.FlatStyle = FlatStyle.Standard;
                        rtClarifierStatus = EmbeddedStrings.ReadString(69889);
                        this.clarifierSlider.Enabled = true;

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231169));
                        }
                    }
                    else
                    {
                        if (MuteButton.ForeColor == inactiveColor)
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231305), true);
                        }
                        else
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231328), true);
                        }

                        CutButton.ForeColor = inactiveColor;
                        CutButton.FlatStyle = FlatStyle.Popup;
                        rtClarifierStatus = EmbeddedStrings.ReadString(72086);
                        this.clarifierSlider.Enabled = false;

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231212));
                        }
                    }
                }
            }

            else
            {
                // In other modes Cut has its own on and off commands, and Mute's state is not read
                // to choose them.
                if (CutButton.ForeColor == inactiveColor)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72068), true);
                    CutButton.ForeColor = activeColor;
                    CutButton.FlatStyle = FlatStyle.Standard;
                    rtClarifierStatus = EmbeddedStrings.ReadString(69889);
                    this.clarifierSlider.Enabled = true;

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231169));
                    }
                }
                else
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72077), true);
                    CutButton.ForeColor = inactiveColor;
                    CutButton.FlatStyle = FlatStyle.Popup;
                    rtClarifierStatus = EmbeddedStrings.ReadString(72086);
                    // The slider stays enabled when xtClarifierStatus still holds the value
                    // XtButtonClick stores when it turns Mute on. This keeps the slider usable
                    // while the other button is on.
                    if (xtClarifierStatus != EmbeddedStrings.ReadString(69882))
                    {
                        this.clarifierSlider.Enabled = false;
                    }

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231212));
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of RtButtonClick for MuteButton and xtClarifierStatus. In the coupled mode it
        /// reads CutButton's state and sends the same command for the same resulting pair. For
        /// example, turning Mute on while Cut is off sends 72162, which RtButtonClick also sends
        /// when it turns Cut off while Mute stays on.
        /// </summary>
        private void XtButtonClick(object sender, EventArgs e)
        {
            // Coupled mode: the command depends on both buttons, as in RtButtonClick.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (isSecondaryMode == false)
                {
                    if (MuteButton.ForeColor == inactiveColor)
                    {
                        // Cut is off, so the resulting pair is Mute on only.
                        if (CutButton.ForeColor == inactiveColor)
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72162), true);
                        }
                        else
                        {
                            // Cut is on, so both buttons end up on.
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72116), true);
                        }

                        MuteButton.ForeColor = activeColor;
                        MuteButton.FlatStyle = FlatStyle.Standard;
                        xtClarifierStatus = EmbeddedStrings.ReadString(69882);
                        this.clarifierSlider.Enabled = true;

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231351));
                        }
                    }
                    else
                    {
                        // Mute is being turned off. With Cut off both buttons end up off (72139);
                        // otherwise only Cut remains on (72093).
                        if (CutButton.ForeColor == inactiveColor)
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72139), true);
                        }
                        else
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72093), true);
                        }

                        MuteButton.ForeColor = inactiveColor;
                        MuteButton.FlatStyle = FlatStyle.Popup;
                        xtClarifierStatus = EmbeddedStrings.ReadString(72203);
                        this.clarifierSlider.Enabled = false;

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231394));
                        }
                    }
                }

                else
                {
                    // Secondary set, chosen by the same resulting pair as in RtButtonClick.
                    if (MuteButton.ForeColor == inactiveColor)
                    {
                        if (CutButton.ForeColor == inactiveColor)
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231328), true);
                        }
                        else
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231282), true);
                        }

                        MuteButton.ForeColor = activeColor;
                        MuteButton.FlatStyle = FlatStyle.Standard;
                        xtClarifierStatus = EmbeddedStrings.ReadString(69882);
                        this.clarifierSlider.Enabled = true;

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231351));
                        }
                    }
                    else
                    {
                        // Mute is turned off here. With Cut off this sends the secondary both-off
                        // command; otherwise it sends the Cut-only command.
                        if (CutButton.ForeColor == inactiveColor)
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231305), true);
                        }
                        else
                        {
                            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231259), true);
                        }

                        MuteButton.ForeColor = inactiveColor;
                        MuteButton.FlatStyle = FlatStyle.Popup;
                        xtClarifierStatus = EmbeddedStrings.ReadString(72203);
                        this.clarifierSlider.Enabled = false;

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231394));
                        }
                    }
                }
            }

            else
            {
                // In other modes Mute has its own on and off commands.
                if (MuteButton.ForeColor == inactiveColor)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72185), true);
                    MuteButton.ForeColor = activeColor;
                    MuteButton.FlatStyle = FlatStyle.Standard;
                    xtClarifierStatus = EmbeddedStrings.ReadString(69882);
                    this.clarifierSlider.Enabled = true;

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231351));
                    }
                }
                else
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72194), true);
                    MuteButton.ForeColor = inactiveColor;
                    MuteButton.FlatStyle = FlatStyle.Popup;
                    xtClarifierStatus = EmbeddedStrings.ReadString(72203);
                    // The slider stays enabled while Cut is still on, as recorded in
                    // rtClarifierStatus.
                    if (rtClarifierStatus != EmbeddedStrings.ReadString(69889))
                    {
                        this.clarifierSlider.Enabled = false;
                    }

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231394));
                    }
                }
            }
        }

        /// <summary>
        /// Sets FrequencyTextBox from a stored string and the slider Value to 0, and sends reset
        /// commands through radioLink. In the coupled mode, commands are sent both before and after
        /// those form changes.
        /// </summary>
        private void ResetClarifier(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                // Sends the primary and the secondary both-off commands used by the toggle
                // handlers, which covers either isSecondaryMode setting before the two further
                // commands.
                string firstReply = radioLink.SendCommand(EmbeddedStrings.ReadString(72139), true);
                string secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(231305), true);
                FrequencyTextBox.Text = EmbeddedStrings.ReadString(23807);
                clarifierSlider.Value = 0;
                // These two commands follow the text and slider changes, so they are sent after
                // the form shows the start values.
                string thirdReply = radioLink.SendCommand(EmbeddedStrings.ReadString(72217), true);
                string fourthReply = radioLink.SendCommand(EmbeddedStrings.ReadString(231441), true);
            }
            else
            {
                // Outside the coupled mode a single command does the reset.
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72210), true);
                FrequencyTextBox.Text = EmbeddedStrings.ReadString(23807);
                clarifierSlider.Value = 0;
            }

            // The announcement is spoken in both modes, after all commands have been sent.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231464));
            }
        }
    }
}

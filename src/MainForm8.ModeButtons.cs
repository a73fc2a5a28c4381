/*
 * Handles a set of form buttons that send command strings over radioLink, update cached mode
 * fields and, when speech is enabled, speak a confirmation. Every command and spoken text is
 * looked up by number with EmbeddedStrings.ReadString. The band handlers and the two toggle
 * helpers branch three ways. In primary mode they set mdCached and mdMode and then call
 * BuildInfoFrames. In secondary mode with CurrentMode in a set of three values, they rewrite one
 * character of oiOppositeBandInfo. In any other secondary mode, they set mdSubCached and
 * mdSubMode. The toggle button's Text, together with its ForeColor, serves as its state between
 * clicks.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        #region Private methods

        /// <summary>
        /// Flashes the button while its command is sent. The button takes the active color, the
        /// command goes out, the button stays lit for half a second, and then it returns to the
        /// inactive color.
        /// </summary>
        private void FirstButtonClick(object sender, EventArgs e)
        {
            firstButton.ForeColor = activeColor;
            // Refresh repaints the button at once. Without it, the active color would not show
            // before SendCommand and Sleep block the UI thread, and it would be reset before any
            // repaint happened.
            firstButton.Refresh();
            var text = radioLink.SendCommand(EmbeddedStrings.ReadString(71663), true);
            // Blocks the UI thread for 500 ms, so the highlight stays visible and the form does
            // not respond to input during that time.
            Thread.Sleep(500);
            firstButton.ForeColor = inactiveColor;
            if (Settings.Default.SpeechEnable)
            {
                // In every handler here, CancelSpeech is called just before Speak, so the new
                // announcement is issued only after earlier speech has been told to stop.
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264563));
            }
        }

        /// <summary>
        /// Same flash-send-announce sequence as FirstButtonClick, with a different command and
        /// announcement.
        /// </summary>
        private void SecondButtonClick(object sender, EventArgs e)
        {
            secondButton.ForeColor = activeColor;
            secondButton.Refresh();
            var text = radioLink.SendCommand(EmbeddedStrings.ReadString(71670), true);
            Thread.Sleep(500);
            secondButton.ForeColor = inactiveColor;
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134300));
            }
        }

        /// <summary>
        /// Selects band A in whichever mode is active, then announces it. The three branches write
        /// to different cached fields, so only the fields for the current mode change.
        /// </summary>
        private void SelectBandA(object sender, EventArgs e)
        {
            if (!isSecondaryMode)
            {
                // Only band A's primary path sends two extra commands between setting the cached
                // fields and BuildInfoFrames.
                radioLink.SendCommand(EmbeddedStrings.ReadString(17808), true);
                // The cached fields are set before BuildInfoFrames runs, so the frames are built
                // from the new band's values rather than the previous ones.
                mdCached = EmbeddedStrings.ReadString(69491);
                mdMode = EmbeddedStrings.ReadString(23443);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52122), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                BuildInfoFrames();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // Replaces the single character at index 21 and keeps only five characters
                    // after it. For a 30-character value, Substring(0, 21) keeps indexes 0–20 and
                    // Substring(22, 5) keeps 22–26, so index 21 becomes the inserted string and
                    // indexes 27–29 are dropped. A value shorter than 27 characters throws
                    // ArgumentOutOfRangeException.
                    string text = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                    oiOppositeBandInfo = text;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17808), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(52122), true);
                    mdCached = EmbeddedStrings.ReadString(69491);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                }
                else
                {
                    // Same splice one position earlier. It keeps indexes 0–19, replaces index 20
                    // and keeps 21–25, so the value needs at least 26 characters.
                    string text2 = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);
                    oiOppositeBandInfo = text2;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17808), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(52122), true);
                }
            }
            else
            {
                // Any other secondary mode updates only the sub fields and does not rebuild the
                // info frames.
                radioLink.SendCommand(EmbeddedStrings.ReadString(41090), true);
                mdSubCached = EmbeddedStrings.ReadString(230459);
                mdSubMode = EmbeddedStrings.ReadString(17641);
            }
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134343));
            }
        }

        /// <summary>
        /// Band B follows SelectBandA's structure, but its primary path has no extra commands
        /// before BuildInfoFrames.
        /// </summary>
        private void SelectBandB(object sender, EventArgs e)
        {
            if (!isSecondaryMode)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(17797), true);
                mdCached = EmbeddedStrings.ReadString(69482);
                mdMode = EmbeddedStrings.ReadString(23438);
                BuildInfoFrames();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    string text = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                    oiOppositeBandInfo = text;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17797), true);
                    mdCached = EmbeddedStrings.ReadString(69482);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                }
                else
                {
                    string text2 = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);
                    oiOppositeBandInfo = text2;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17797), true);
                }
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(41079), true);
                mdSubCached = EmbeddedStrings.ReadString(230468);
                mdSubMode = EmbeddedStrings.ReadString(23483);
            }
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134368));
            }
        }

        /// <summary>
        /// Band C follows the same three-way structure, with a different follow-up command from
        /// bands A and B.
        /// </summary>
        private void SelectBandC(object sender, EventArgs e)
        {
            if (!isSecondaryMode)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(17819), true);
                mdCached = EmbeddedStrings.ReadString(69500);
                mdMode = EmbeddedStrings.ReadString(23448);
                BuildInfoFrames();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    string text = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                    oiOppositeBandInfo = text;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17819), true);
                    // In this branch the follow-up command is sent before mdCached is set. Bands A
                    // and B set mdCached first.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                    mdCached = EmbeddedStrings.ReadString(69500);
                }
                else
                {
                    string text2 = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);
                    oiOppositeBandInfo = text2;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17819), true);
                }
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(41145), true);
                mdSubCached = EmbeddedStrings.ReadString(228002);
                mdSubMode = EmbeddedStrings.ReadString(23488);
                // Only bands C and D send this extra command after updating the sub fields.
                radioLink.SendCommand(EmbeddedStrings.ReadString(68818), true);
            }
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134393));
            }
        }

        /// <summary>
        /// Band D mirrors SelectBandC, with its own select and sub-mode commands and announcement.
        /// </summary>
        private void SelectBandD(object sender, EventArgs e)
        {
            if (!isSecondaryMode)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(41005), true);
                mdCached = EmbeddedStrings.ReadString(69536);
                mdMode = EmbeddedStrings.ReadString(23468);
                BuildInfoFrames();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    string text = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                    oiOppositeBandInfo = text;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(41005), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                    mdCached = EmbeddedStrings.ReadString(69536);
                }
                else
                {
                    string text2 = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);
                    oiOppositeBandInfo = text2;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(41005), true);
                }
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(41101), true);
                mdSubCached = EmbeddedStrings.ReadString(228011);
                mdSubMode = EmbeddedStrings.ReadString(17631);
                radioLink.SendCommand(EmbeddedStrings.ReadString(68818), true);
            }
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264602));
            }
        }

        /// <summary>
        /// Picks the next toggle state from the button's current ForeColor and Text. With the on
        /// text, an active color turns it off and an inactive color turns it on. With the off text,
        /// an active color turns it on. Any other combination, including an unexpected color or
        /// text, turns it off.
        /// </summary>
        private void ToggleButtonClick2(object sender, EventArgs e)
        {
            if (toggleButton.ForeColor == activeColor && toggleButton.Text == EmbeddedStrings.ReadString(8291))
            {
                // Each branch announces the state it has just switched to: the off announcement
                // after ShowToggleOff and the on announcement after ShowToggleOn.
                ShowToggleOff();
                if (Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128366));
                }
            }
            else if (toggleButton.ForeColor == inactiveColor && toggleButton.Text == EmbeddedStrings.ReadString(8291))
            {
                ShowToggleOn();
                if (Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134455));
                }
            }
            else if (toggleButton.ForeColor == activeColor && toggleButton.Text == EmbeddedStrings.ReadString(39901))
            {
                ShowToggleOn();
                if (Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134455));
                }
            }
            else
            {
                ShowToggleOff();
                if (Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128366));
                }
            }
        }

        /// <summary>
        /// Switches the toggle on. It uses the same three-way branch as the band handlers, with its
        /// own commands and field values.
        /// </summary>
        private void ShowToggleOn()
        {
            // The text is set before any command is sent. ToggleButtonClick2 reads this text on
            // the next click, so it changes even if the sending that follows fails.
            toggleButton.Text = EmbeddedStrings.ReadString(8291);
            if (!isSecondaryMode)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
                mdCached = EmbeddedStrings.ReadString(69518);
                mdMode = EmbeddedStrings.ReadString(23458);
                BuildInfoFrames();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                // The early return keeps the primary path from falling through into the
                // secondary-mode checks below.
                return;
            }
            // The splice and commands here follow the band handlers' secondary branch. Only the
            // selection command and the mdCached value differ.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    string text = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                    oiOppositeBandInfo = text;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
                    mdCached = EmbeddedStrings.ReadString(69518);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                }
                else
                {
                    string text2 = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);
                    oiOppositeBandInfo = text2;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
                }
            }
            else
            {
                // Secondary modes outside the three listed update only mdSubCached and mdSubMode,
                // with no frame rebuild.
                radioLink.SendCommand(EmbeddedStrings.ReadString(41123), true);
                mdSubCached = EmbeddedStrings.ReadString(228549);
                mdSubMode = EmbeddedStrings.ReadString(17636);
            }
        }

        /// <summary>
        /// Mirror of ShowToggleOn. It sets the off text, then sends the off command for the current
        /// mode.
        /// </summary>
        private void ShowToggleOff()
        {
            toggleButton.Text = EmbeddedStrings.ReadString(39901);
            if (!isSecondaryMode)
            {
                // In primary mode, the off command, the field updates, BuildInfoFrames and the
                // follow-up command run in the same order as in ShowToggleOn.
                radioLink.SendCommand(EmbeddedStrings.ReadString(71677), true);
                mdCached = EmbeddedStrings.ReadString(69590);
                mdMode = EmbeddedStrings.ReadString(39821);
                BuildInfoFrames();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                return;
            }
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // The splice inserts the same embedded string used by ShowToggleOn and the
                    // band handlers, so all of them write the same character position in
                    // oiOppositeBandInfo.
                    string text = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                    oiOppositeBandInfo = text;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71677), true);
                    mdCached = EmbeddedStrings.ReadString(69590);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                }
                else
                {
                    string text2 = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);
                    oiOppositeBandInfo = text2;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71677), true);
                }
            }
            else
            {
                // Off in the other secondary modes sends its own command and sets the sub fields
                // to their off values.
                radioLink.SendCommand(EmbeddedStrings.ReadString(230477), true);
                mdSubCached = EmbeddedStrings.ReadString(228558);
                mdSubMode = EmbeddedStrings.ReadString(39925);
            }
        }

        #endregion
    }
}

/*
 * Ten click handlers on the form each send the radio a fixed sequence of commands through
 * radioLink.SendCommand, and every command text is read from EmbeddedStrings by index. Each
 * handler speaks an announcement if the SpeechEnable setting is on. It sends a preliminary command
 * if DialButton is drawn in activeColor, then picks a command by comparing CurrentMode with one
 * stored string and checking isSecondaryMode. Finally it pauses 500 ms and sends one closing
 * command. The handlers read CurrentMode, isSecondaryMode and isHighBand, and only ever write
 * isHighBand, setting it to false. The ten handlers differ only in the indices of the announcement
 * and the mode-dependent commands.
 */
#pragma warning disable
#pragma warning restore

namespace RadioControl
{
    public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore
    {

        /// <summary>
        /// Traced example: with speech on, DialButton in activeColor, CurrentMode equal to string
        /// 148357, isSecondaryMode true and isHighBand true, this speaks string 131786. It then
        /// sends 70638, 228748 and 51858, waits 500 ms, sends 52192, and leaves isHighBand false.
        /// </summary>
        private void SpeakStatusOne(object sender, System.EventArgs e)
        {
            // The setting is read on every click, so changing it takes effect at the next press
            // without any other state change.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131786));
            }
            // The colour of DialButton serves as its on/off state here. Only when it equals
            // activeColor is string 70638 sent, and it goes out before the mode-dependent command.
            if (DialButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            // Any CurrentMode other than the exact text of string 148357 takes this single-command
            // branch, including null. The comparison is ordinal and case-sensitive, so only an
            // exact match reaches the isSecondaryMode split.
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70656), true);
            }
            else
            {
                // When CurrentMode matches, isSecondaryMode chooses between one command and a pair
                // of commands. In every handler the pair ends with string 51858.
                if (!isSecondaryMode)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(228735), true);
                }
                else
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228748), true);
                    // String 51858 follows the handler's own command, so it is the last mode
                    // command sent before the pause.
                    string followUp = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                }
            }
            // Both branches wait 500 ms and send string 52192, so the radio receives the same
            // closing command either way. The flag only decides whether isHighBand is cleared
            // afterwards.
            if (isHighBand)
            {
                // Thread.Sleep blocks the thread running this click handler for half a second.
                // That is the form's UI thread, so the form does not process other input during
                // the wait.
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
                // isHighBand is cleared only after 52192 has been sent. A later press then takes
                // the else branch, which sends the same command and leaves the flag unchanged.
                isHighBand = false;
            }
            else
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            }
        }

        /// <summary>
        /// Follows the same sequence as the first handler. Only the announcement (228761), the
        /// non-matching-mode command (228798) and the matching-mode commands (228809, or 228822
        /// then 51858) differ.
        /// </summary>
        private void SpeakStatusTwo(object sender, System.EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(228761));
            }
            if (DialButton.ForeColor == activeColor)
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                // The non-matching-mode commands of the other handlers run 70656, 70667 and onward
                // in steps of 11. This handler reads 228798 instead.
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228798), true);
            }
            else
            {
                if (!isSecondaryMode)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228809), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(228822), true);
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                }
            }
            if (isHighBand)
            {
                System.Threading.Thread.Sleep(500);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
                isHighBand = false;
            }
            else
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            }
        }

        /// <summary>
        /// Same sequence with announcement 131934, non-matching-mode command 70667, and
        /// matching-mode commands 228835 or 228848 then 51858.
        /// </summary>
        private void SpeakStatusThree(object sender, System.EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131934));
            }
            if (DialButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70667), true);
            }
            else
            {
                // Across the handlers, each single matching-mode index is 13 below its paired one.
                // Here 228835 pairs with 228848.
                if (!isSecondaryMode)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228835), true);
                }
                else
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228848), true);
                    string followUp = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                }
            }
            if (isHighBand)
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
                isHighBand = false;
            }
            else
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            }
        }

        /// <summary>
        /// Same sequence with announcement 131971, non-matching-mode command 70678, and
        /// matching-mode commands 228861 or 228874 then 51858.
        /// </summary>
        private void SpeakStatusFour(object sender, System.EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131971));
            }
            if (DialButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70678), true);
            }
            else
            {
                if (!isSecondaryMode)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228861), true);
                }
                else
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228874), true);
                    string followUp = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                }
            }
            // As in the other handlers, the closing 52192 is sent whatever isHighBand held.
            // Afterwards the flag is false in both cases.
            if (isHighBand)
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
                isHighBand = false;
            }
            else
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            }
        }

        /// <summary>
        /// Same sequence with announcement 132008, non-matching-mode command 70689, and
        /// matching-mode commands 228887 or 228900 then 51858.
        /// </summary>
        private void SpeakStatusFive(object sender, System.EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132008));
            }
            if (DialButton.ForeColor == activeColor)
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70689), true);
            }
            else
            {
                // In matching mode without isSecondaryMode, only 228887 is sent, and 51858 is
                // skipped.
                if (!isSecondaryMode)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(228887), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(228900), true);
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                }
            }
            if (isHighBand)
            {
                System.Threading.Thread.Sleep(500);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
                isHighBand = false;
            }
            else
            {
                System.Threading.Thread.Sleep(500);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            }
        }

        /// <summary>
        /// Same sequence with announcement 132045, non-matching-mode command 70700, and
        /// matching-mode commands 228913 or 228926 then 51858.
        /// </summary>
        private void SpeakStatusSix(object sender, System.EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132045));
            }
            // The DialButton check runs regardless of the speech setting, so 70638 is sent even
            // when no announcement is spoken.
            if (DialButton.ForeColor == activeColor)
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70700), true);
            }
            else
            {
                if (!isSecondaryMode)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(228913), true);
                }
                else
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228926), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                }
            }
            if (isHighBand)
            {
                System.Threading.Thread.Sleep(500);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
                isHighBand = false;
            }
            else
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            }
        }

        /// <summary>
        /// Same sequence with announcement 132082, non-matching-mode command 70711, and
        /// matching-mode commands 228939 or 228952 then 51858.
        /// </summary>
        private void SpeakStatusSeven(object sender, System.EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132082));
            }
            if (DialButton.ForeColor == activeColor)
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70711), true);
            }
            else
            {
                if (!isSecondaryMode)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228939), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(228952), true);
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                }
            }
            if (isHighBand)
            {
                // The pause comes after all mode commands have been sent, so 52192 always reaches
                // the radio at least 500 ms after the last of them.
                System.Threading.Thread.Sleep(500);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
                isHighBand = false;
            }
            else
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            }
        }

        /// <summary>
        /// Same sequence with announcement 132119, non-matching-mode command 70722, and
        /// matching-mode commands 228965 or 228978 then 51858.
        /// </summary>
        private void SpeakStatusEight(object sender, System.EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132119));
            }
            if (DialButton.ForeColor == activeColor)
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70722), true);
            }
            else
            {
                if (!isSecondaryMode)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(228965), true);
                }
                else
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228978), true);
                    string followUp = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                }
            }
            if (isHighBand)
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
                isHighBand = false;
            }
            else
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            }
        }

        /// <summary>
        /// Same sequence with announcement 132156, non-matching-mode command 70733, and
        /// matching-mode commands 228991 or 229004 then 51858.
        /// </summary>
        private void SpeakStatusNine(object sender, System.EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132156));
            }
            if (DialButton.ForeColor == activeColor)
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70733), true);
            }
            else
            {
                if (!isSecondaryMode)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(228991), true);
                }
                else
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(229004), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                }
            }
            if (isHighBand)
            {
                System.Threading.Thread.Sleep(500);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
                isHighBand = false;
            }
            else
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            }
        }

        /// <summary>
        /// Same sequence with announcement 132193, non-matching-mode command 70744, and
        /// matching-mode commands 229017 or 229030 then 51858.
        /// </summary>
        private void SpeakStatusTen(object sender, System.EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132193));
            }
            if (DialButton.ForeColor == activeColor)
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            // String 148357 is read again on each click rather than cached, so the comparison
            // always uses the text EmbeddedStrings returns at that moment.
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70744), true);
            }
            else
            {
                if (!isSecondaryMode)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(229017), true);
                }
                else
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(229030), true);
                    string followUp = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                }
            }
            // Once any handler has run, isHighBand is false. It stays false until code elsewhere
            // sets it, and these handlers do not depend on it to decide what to send.
            if (isHighBand)
            {
                System.Threading.Thread.Sleep(500);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
                isHighBand = false;
            }
            else
            {
                System.Threading.Thread.Sleep(500);
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
            }
        }
    }
}

/*
 * Cycles one receiver setting on the radio each time a state-change event fires, using the
 * equalizer checkbox's own label as the stored state. OnStateChanged picks a branch from three
 * inputs: CurrentMode and isAltMode choose the mode group, isSecondaryMode chooses the primary or
 * secondary receiver, and mdCached or mdSubCached chooses a three-step or two-step cycle. Each
 * branch sends one to three commands through radioLink, usually updates the checkbox,
 * contourLevelControl, contourValueTextBox and coContourAPF or coSubContourAPF, then speaks an
 * announcement if SpeechEnable is set. All strings come from EmbeddedStrings by numeric key.
 */
using System;
using System.Media;
using System.Resources;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Returns nothing; all effects are commands sent, control updates, field writes and
        /// speech. The checkbox Text is compared by string value to decide the next step, so what a
        /// call does depends on the label the previous call left. For example, on the primary
        /// receiver in the two-step cycle, label 130306 becomes 80057 and the next event turns
        /// 80057 back into 130306, toggling on and off.
        /// </summary>
        private void OnStateChanged(object sender, EventArgs e)
        {
            // This group is tested first, so when CurrentMode equals either key, isAltMode is
            // ignored even if it is true.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                // With isSecondaryMode false the primary receiver's cached value mdCached picks
                // the cycle; otherwise mdSubCached does.
                if (isSecondaryMode == false)
                {
                    // Either of these two values selects the three-branch cycle below; any other
                    // value selects the two-branch cycle further down.
                    if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536))
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // Label 130306 is the off state. Enabling here writes label 130399,
                            // not 80057 as the two-step cycle does, so unless those strings are
                            // equal the next call skips the 80057 branch and lands in the final
                            // else.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130399);
                            checkBoxEqualizerEnable.Checked = true;
                            // The level control is usable only while the setting is on; every
                            // branch that switches off disables it again.
                            contourLevelControl.Enabled = true;

                            // coContourAPF holds the string for the state just entered; each
                            // primary branch that changes the label rewrites it.
                            coContourAPF = EmbeddedStrings.ReadString(211110);

                            // The second command goes out only after the first has been sent, and
                            // only on enabling branches; branches that switch off send a single
                            // command.
                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                            // Announcement key 265186 is spoken for the first step on every path
                            // in this method.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Reached only when the label reads 80057, for example one left by the
                            // two-step cycle. It sends a different first command (230798), moves
                            // the label to 79803 and keeps the control enabled.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230798), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(79803);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coContourAPF = EmbeddedStrings.ReadString(211123);

                            // Pairs with command 51789 above: each enabling step sends its own
                            // follow-up command after the first.
                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265219)); }
                        }
                        else
                        {
                            // Any label other than 130306 or 80057 lands here, which switches off
                            // with command 230813 and restores label 130306.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130306);
                            checkBoxEqualizerEnable.Checked = false;
                            contourLevelControl.Enabled = false;

                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            // Clearing the value box on switch-off leaves no stale level shown
                            // while contourLevelControl is disabled.
                            contourValueTextBox.Text = "";

                            // Key 130447 is the switch-off announcement used on most off paths.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                    else
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // Two-step cycle: 130306 turns on with the same two commands as the
                            // three-step cycle, but the label becomes 80057 so the next event
                            // switches off.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(80057);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coContourAPF = EmbeddedStrings.ReadString(211110);

                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // There is no else in the two-step cycle: a label that is neither
                            // 130306 nor 80057, such as 130399 left by the three-step cycle, sends
                            // nothing and changes nothing.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130306);
                            checkBoxEqualizerEnable.Checked = false;
                            contourLevelControl.Enabled = false;

                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            contourValueTextBox.Text = "";

                            // This off path announces key 265244 rather than 130447, unlike the
                            // other off branches.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265244)); }
                        }
                    }
                }
                else
                {
                    // The secondary receiver in this mode group reads mdSubCached but sends the
                    // same commands and writes coContourAPF, exactly as the primary path above
                    // does.
                    if (mdSubCached == EmbeddedStrings.ReadString(69500) || mdSubCached == EmbeddedStrings.ReadString(69536))
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // Same first step as the primary three-step cycle: command 230783,
                            // label 130399, then command 51789.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130399);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coContourAPF = EmbeddedStrings.ReadString(211110);

                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Same second step as the primary path: command 230798, label 79803,
                            // follow-up 51800.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230798), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(79803);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coContourAPF = EmbeddedStrings.ReadString(211123);

                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265219)); }
                        }
                        else
                        {
                            // Catch-all switch-off, identical to the primary path's, including
                            // clearing the value box.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130306);
                            checkBoxEqualizerEnable.Checked = false;
                            contourLevelControl.Enabled = false;

                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            contourValueTextBox.Text = "";

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                    else
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // Secondary two-step cycle, with the same commands and labels as the
                            // primary one.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(80057);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coContourAPF = EmbeddedStrings.ReadString(211110);

                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Switch-off in the two-step cycle; a label outside the two keys again
                            // does nothing.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130306);
                            checkBoxEqualizerEnable.Checked = false;
                            contourLevelControl.Enabled = false;

                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            contourValueTextBox.Text = "";

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                }
            }
            else if (isAltMode == true || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                // Reached only when CurrentMode matched neither earlier key. When CurrentMode
                // equals key 54332 this takes the primary branch even if isSecondaryMode is true.
                if (isSecondaryMode == false || CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // In this three-step cycle only commands and speech are produced: the
                    // checkbox, contourLevelControl and coContourAPF are not touched, so the label
                    // stays the same and every event repeats the same branch.
                    if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536))
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // Label 130306: two commands, 71816 then 51756, in that order.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71816), true);
                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Label 80057 sends three commands in sequence, ending with the same
                            // 51800 follow-up the other mode groups use.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71835), true);
                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(71854), true);
                            string response3 = radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265219)); }
                        }
                        else
                        {
                            // Any other label sends the single command 71873 and announces key
                            // 130447.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71873), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                    else if (mdCached != EmbeddedStrings.ReadString(69509) && mdCached != EmbeddedStrings.ReadString(69563) && mdCached != EmbeddedStrings.ReadString(69572) && mdCached != EmbeddedStrings.ReadString(69608))
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // The two-step cycle runs only when mdCached matches none of the four
                            // keys tested above; for those four values the event does nothing at
                            // all. Enabling here stores key 51772 in coContourAPF, not 211110 as
                            // the other groups do.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71816), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(80057);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coContourAPF = EmbeddedStrings.ReadString(51772);

                            // Follow-up command 51756 matches the one in this group's three-step
                            // branch, not the 51789 used elsewhere.
                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Switch-off in this group sends 71835, which the three-step branch
                            // above uses for its second step.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71835), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130306);
                            checkBoxEqualizerEnable.Checked = false;
                            contourLevelControl.Enabled = false;

                            // Switch-off stores key 227985, which differs from the 51717 used by
                            // the other groups.
                            coContourAPF = EmbeddedStrings.ReadString(227985);
                            contourValueTextBox.Text = "";

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                }
                else
                {
                    // The secondary receiver in this group tests mdSubCached against its own keys,
                    // 228002 and 228011, instead of the 69500/69536 pair.
                    if (mdSubCached == EmbeddedStrings.ReadString(228002) || mdSubCached == EmbeddedStrings.ReadString(228011))
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // As on the primary side of this group, the three-step branches send
                            // commands without updating any control or field, so the label and the
                            // branch chosen stay the same between events.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230828), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Two commands in sequence, 230847 then 230866.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230847), true);
                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(230866), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265219)); }
                        }
                        else
                        {
                            // Any other label sends the single command 230885.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230885), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                    else
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // Two-step secondary cycle for this group, with its own commands and
                            // the coContourAPF value 228020.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230828), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(80057);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coContourAPF = EmbeddedStrings.ReadString(228020);

                            // Follow-up command 230904 is sent only on this enabling path.
                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(230904), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Switch-off reuses command 230847, which the three-step branch above
                            // sends first for label 80057.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230847), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130306);
                            checkBoxEqualizerEnable.Checked = false;
                            contourLevelControl.Enabled = false;

                            // Stores key 228082. This group still writes coContourAPF for the
                            // secondary receiver, not coSubContourAPF.
                            coContourAPF = EmbeddedStrings.ReadString(228082);
                            contourValueTextBox.Text = "";

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                }
            }
            else
            {
                // Default group: reached when CurrentMode matched none of the three keys tested
                // above and isAltMode is false.
                if (isSecondaryMode == false)
                {
                    // The primary receiver here repeats the first group's logic exactly: same
                    // commands, labels and coContourAPF values.
                    if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536))
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // Off to first step: label 130306 becomes 130399, with commands 230783
                            // then 51789.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130399);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coContourAPF = EmbeddedStrings.ReadString(211110);

                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Label 80057 becomes 79803 with commands 230798 then 51800, keeping
                            // the control enabled.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230798), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(79803);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coContourAPF = EmbeddedStrings.ReadString(211123);

                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265219)); }
                        }
                        else
                        {
                            // Any other label switches off with 230813 and resets the label to
                            // 130306.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130306);
                            checkBoxEqualizerEnable.Checked = false;
                            contourLevelControl.Enabled = false;

                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            contourValueTextBox.Text = "";

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                    else
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // Two-step primary cycle: 130306 becomes 80057.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(80057);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coContourAPF = EmbeddedStrings.ReadString(211110);

                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // 80057 switches back off; no else follows, so other labels are left
                            // as they are.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130306);
                            checkBoxEqualizerEnable.Checked = false;
                            contourLevelControl.Enabled = false;

                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            contourValueTextBox.Text = "";

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                }
                else
                {
                    // The secondary receiver tests mdSubCached here, and stores its
                    // state in coSubContourAPF, not coContourAPF.
                    if (mdSubCached == EmbeddedStrings.ReadString(69500) || mdSubCached == EmbeddedStrings.ReadString(69536))
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // The secondary path here uses its own command set (230913, 230928,
                            // 230943), so coContourAPF keeps whatever value the primary receiver
                            // last gave it.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230913), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130399);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coSubContourAPF = EmbeddedStrings.ReadString(211498);

                            // Follow-up 68807 is sent after the enabling command, as on the
                            // primary side.
                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(68807), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Second step: label 80057 becomes 79803, followed by command 68818.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230928), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(79803);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coSubContourAPF = EmbeddedStrings.ReadString(211511);

                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(68818), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265219)); }
                        }
                        else
                        {
                            // Switch-off resets the label and stores key 211459 in
                            // coSubContourAPF.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230943), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130306);
                            checkBoxEqualizerEnable.Checked = false;
                            contourLevelControl.Enabled = false;

                            coSubContourAPF = EmbeddedStrings.ReadString(211459);
                            // The value box is shared by both receivers, so switching the
                            // secondary off clears what it shows.
                            contourValueTextBox.Text = "";

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                    else
                    {
                        // Toggle checkBoxEqualizerEnable
                        if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // Two-step secondary cycle: 130306 becomes 80057 with command 230913,
                            // and coSubContourAPF takes the same 211498 as the three-step cycle.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230913), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(80057);
                            checkBoxEqualizerEnable.Checked = true;
                            contourLevelControl.Enabled = true;

                            coSubContourAPF = EmbeddedStrings.ReadString(211498);

                            // In the two-state sideband the enable level command is the same as
                            // the one used in the three-state sideband just above.
                            string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(68807), true);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265186)); }
                        }
                        else if (checkBoxEqualizerEnable.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Switch-off sends 230943 and restores label 130306. A label that is
                            // neither key leaves the state unchanged, as in the other two-step
                            // cycles.
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230943), true);
                            checkBoxEqualizerEnable.Text = EmbeddedStrings.ReadString(130306);
                            checkBoxEqualizerEnable.Checked = false;
                            contourLevelControl.Enabled = false;

                            // Same off value, 211459, as the three-step secondary branch, so
                            // either cycle leaves coSubContourAPF in one off state.
                            coSubContourAPF = EmbeddedStrings.ReadString(211459);
                            contourValueTextBox.Text = "";

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447)); }
                        }
                    }
                }
            }
        }
    }
}

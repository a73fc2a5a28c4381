/*
 * Keyboard and form-lifecycle handlers for the radio control window. Preview key-down steps a
 * shared channelIndex with the Down and Up arrows and speaks a phrase chosen by the new value.
 * Key-down routes Ctrl shortcuts that move focus, bring panels forward, click menu items, send a
 * VFO frequency command through radioLink or speak status. Form load resets channelIndex to 0 so
 * arrow stepping starts from a known point. Every spoken message is gated on
 * Settings.Default.SpeechEnable and preceded by CancelSpeech, so a new announcement replaces the
 * one still playing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Speech.Synthesis;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Security.Policy;
using ElmeLix;
using ElmeLix.Properties;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Steps channelIndex with the arrow keys and announces the result. The index is changed
        /// even when speech is off, so it stays in step with the key presses either way.
        /// </summary>
        private void HandlePreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if(e.KeyData == Keys.Down)
            {
                channelIndex++;
                // Down wraps past 10 back to 1. Worked example: at 10, Down makes 11, which is
                // reset to 1, and the case "1" phrase is spoken.
                if (channelIndex == 11) { channelIndex = 1; }
                string WaveTrackBar_ValueString = Convert.ToString(channelIndex);
                // The index is matched as its string form, so only the values 1 to 10 select a
                // phrase; any other value falls through and nothing is spoken.
                switch (WaveTrackBar_ValueString)
                {
                    case "1":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode two");
                        }
                        break;
                    case "2":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode three");
                        }
                        break;
                    case "3":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode four");
                        }
                        break;
                    case "4":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode five");
                        }
                        break;
                    case "5":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode six");
                        }
                        break;
                    case "6":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode seven");
                        }
                        break;
                    case "7":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode eight");
                        }
                        break;
                    case "8":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode nine");
                        }
                        break;
                    case "9":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode ten");
                        }
                        break;
                    case "10":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode on");
                        }
                        break;
                }
            }
            if(e.KeyData == Keys.Up)
            {
                channelIndex--;
                // Up wraps only when the decrement lands exactly on 0, which means only from 1;
                // the index then becomes ChannelCount, and the phrase spoken is whichever case
                // matches that number.
                if(channelIndex == 0) { channelIndex = ChannelCount; }
                string WaveTrackBar_ValueString = Convert.ToString(channelIndex);
                // Uses the same index-to-phrase table as the Down branch, so a given index is
                // always announced the same way whichever direction reached it.
                switch (WaveTrackBar_ValueString)
                {
                    case "1":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode two");
                        }
                        break;
                    case "2":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode three");
                        }
                        break;
                    case "3":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode four");
                        }
                        break;
                    case "4":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode five");
                        }
                        break;
                    case "5":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode six");
                        }
                        break;
                    case "6":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode seven");
                        }
                        break;
                    case "7":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode eight");
                        }
                        break;
                    case "8":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode nine");
                        }
                        break;
                    case "9":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode ten");
                        }
                        break;
                    case "10":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise blanker mode on");
                        }
                        break;
                }
            }
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // All key-down handling is delegated, so HandleShortcutKey can also be called from
            // other places with the same arguments.
            HandleShortcutKey(sender,e);
        }

        /// <summary>
        /// The else-if chain stops at the first matching branch. Any Alt combination that no
        /// earlier Ctrl branch matches lands in the Alt branch, so Ctrl+Alt+L focuses the main menu
        /// and never reaches the Ctrl+L branch below it.
        /// </summary>
        private void HandleShortcutKey(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.B)
            {
                // The panel is raised first so the button that receives focus is the visible one.
                BrowsePanel.BringToFront();
                BandButtonMid0.Focus();
            }
            else if (e.Control && e.KeyCode == Keys.M)
            {
                MemoryButton.Focus();
            }
            else if (e.Control && e.KeyCode == Keys.R)
            {
                // Refresh has priority over Reload. If neither is enabled, the key does nothing.
                if (RefreshButton.Enabled)
                {
                    RefreshButton.Focus();
                }
                else if (ReloadButton.Enabled)
                {
                    ReloadButton.Focus();
                }
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                ChannelPanel.BringToFront();
                ChannelButton.Focus();
            }

            else if (e.Control && e.KeyCode == Keys.A)
            {
                AudioSlider.Focus();
            }

            else if (e.Control && e.KeyCode == Keys.T)
            {
                StepSlider.Focus();
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                bandwidthSlider.Focus();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                CutButton.Focus();
            }

            else if (e.Control && e.KeyCode == Keys.V)
            {
                FrequencyBox.Focus();
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                // The slider is brought to the front before it takes focus, and the status label
                // text changes even when speech is disabled.
                keyerPitchSlider.BringToFront();
                keyerPitchSlider.Focus();
                StatusLabel.Text = Language.Generic_txtSpeechFullPowerMode;
            }
            else if (e.Control && e.KeyCode == Keys.W)
            {
                keyerSpeedSlider.BringToFront();
                keyerSpeedSlider.Focus();
                StatusLabel.Text = Language.Generic_txtSpeechHighPowerMode;
            }
            else if (e.Control && e.KeyCode == Keys.D)
            {
                DialButton.Focus();
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                // Acts only while the check box is ticked, and then only when its text matches one
                // of the two known captions; any other caption makes the key do nothing.
                if(ModeCheckBox.Checked)
                {
                    if(ModeCheckBox.Text == Language.Generic_txtLoadAllMemory)
                    {
                        // PerformClick runs the menu item's own Click handler, so the load logic
                        // lives there and not in this method.
                        MemoryMenuItem.PerformClick();
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(Language.Generic_txtAllVFOMemories);
                        }
                    }
                    else if (ModeCheckBox.Text == Language.Generic_txtLoadStrippedVFOMemories)
                    {
                        BandMenuItem.PerformClick();
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(Language.Generic_txtStripLoadFromRadio);
                        }
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.I)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    // Strips the " MHz" suffix before parsing. Worked example: "14074 MHz" becomes
                    // "14074", which parses to 14074 and is divided by 1000 to give 14.074.
                    string tstr = FrequencyBox.Text.Replace(" MHz", "");
                    double DTX;
                    // Speech has already been cancelled, so a value that fails to parse leaves
                    // silence instead of an announcement.
                    if (!double.TryParse(tstr, out DTX)) { return; }
                    DTX /= 1000.00;
                    string Rstr = KeyEntryBox.Text.Replace(" MHz", "");
                    double DRX;
                    if (!double.TryParse(Rstr, out DRX)) { return; }
                    DRX /= 1000.00;
                    // The sentence joins both converted values, lastCommand and the current
                    // StepSlider value with localized connecting phrases.
                    SpeechAnnouncer.Speak($"{Language.Generic_EstimatedBandwidth}{Convert.ToString(DTX)} {Language.Qualifier_MHz} {Language.Generic_ToFrequency} {Convert.ToString(DRX)} {Language.Qualifier_MHz} " +
                        $"{lastCommand} {Language.Generic_withAGain} {StepSlider.Value} {Language.Generic_forSpeechsEnclude}");
                }
            }
            else if (e.Control && e.Shift && e.KeyCode == Keys.E)
            {
                // The dialog gets the form as its constructor argument. Only an OK result sends a
                // command; any other result gives a spoken prompt when speech is on.
                FrequencyEntryForm theDiag = new FrequencyEntryForm(this);
                DialogResult theAnswer = theDiag.ShowDialog();
                if (theAnswer == DialogResult.OK)
                {
                    string F9Result = theDiag.Frequency;
                    int ifreq = Convert.ToInt32(Convert.ToDouble(F9Result) * 1000.00);

                    // isAltMode picks the padding width. Worked example: 14074 is sent as
                    // "000014074" with nine digits, or as "00014074" with eight.
                    if (isAltMode)
                    {
                        radioLink.SendCommand(Language.Qualifier_VFOB + "F " + Convert.ToString(ifreq).PadLeft(9, '0') + ";", true);
                    }
                    else
                    {
                        radioLink.SendCommand(Language.Qualifier_VFOB + "F " + Convert.ToString(ifreq).PadLeft(8, '0') + ";", true);
                    }
                }
                else
                {
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(Language.Generic_TXTEnterToConfirm);
                    }
                }
            }
            else if (e.Alt)
            {
                // Reached for any Alt press that no Ctrl branch above has already handled.
                MainMenu.Focus();
            }
            else if (e.Control && e.KeyCode == Keys.L)
            {
                if (Settings.Default.SpeechEnable)
                {
                    // elapsedSeconds is copied once, so every range check below tests the same
                    // value.
                    double timeInSeconds = elapsedSeconds;
                    string elapsedTimeString = "";
                    // Each check is a half-open range and the ranges do not overlap, so at most
                    // one assignment runs. Worked example: 12.5 seconds matches only the 11 to 13
                    // check. A negative value matches none, and an empty phrase is spoken after
                    // the lead-in.
                    if (timeInSeconds >= 0.00 && timeInSeconds < 3) { elapsedTimeString = Language.Confirmation_QSOtime00to03seconds; }
                    if (timeInSeconds >= 3 && timeInSeconds < 4) { elapsedTimeString = Language.Confirmation_QSOtime03to04seconds; }
                    if (timeInSeconds >= 4 && timeInSeconds < 5) { elapsedTimeString = Language.Confirmation_QSOtime03to04seconds; }
                    if (timeInSeconds >= 5 && timeInSeconds < 6) { elapsedTimeString = Language.Confirmation_QSOtime05to06seconds; }
                    if (timeInSeconds >= 6 && timeInSeconds < 7) { elapsedTimeString = Language.Confirmation_QSOtime06to07seconds; }
                    if (timeInSeconds >= 7 && timeInSeconds < 8) { elapsedTimeString = Language.Confirmation_QSOtime07to08seconds; }
                    if (timeInSeconds >= 8 && timeInSeconds < 10) { elapsedTimeString = Language.Confirmation_QSOtime08to10seconds; }
                    if (timeInSeconds >= 10 && timeInSeconds < 11) { elapsedTimeString = Language.Confirmation_QSOtime10to11seconds; }
                    if (timeInSeconds >= 11 && timeInSeconds < 13) { elapsedTimeString = Language.Confirmation_QSOtime11to13seconds; }
                    if (timeInSeconds >= 13 && timeInSeconds < 15) { elapsedTimeString = Language.Confirmation_QSOtime13to15seconds; }
                    if (timeInSeconds >= 15 && timeInSeconds < 16) { elapsedTimeString = Language.Confirmation_QSOtime15to16seconds; }
                    if (timeInSeconds >= 16 && timeInSeconds < 18) { elapsedTimeString = Language.Confirmation_QSOtime16to18seconds; }
                    if (timeInSeconds >= 18 && timeInSeconds < 20) { elapsedTimeString = Language.Confirmation_QSOtime18to20seconds; }
                    // Everything from 20 seconds upward shares one phrase.
                    if (timeInSeconds >= 20) { elapsedTimeString = Language.Confirmation_QSOtimeLongerThan20seconds; }
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak($"{Language.Confirmation_QSOtimeSpeech} {elapsedTimeString}");
                }
            }
        }

        private void HandleFormLoad(object sender, EventArgs e)
        {
            // With the index at 0, the first Down press gives 1 and is announced.
            channelIndex = 0;
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(Language.Qualifier_NotchFilterOff);
            }
        }

        private void HandleFormActivated(object sender, EventArgs e)
        {
            // Runs on every activation, not just the first, so the message repeats each time the
            // window regains focus. Any exception is discarded.
            try
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(Language.Confirmation_QuickStartGuideInEnglish);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The closing announcement is queued before the combo box is updated. e.Cancel is never
        /// set here, so closing always continues.
        /// </summary>
        private void HandleFormClosing(object sender, CancelEventArgs e)
        {
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(Language.Confirmation_YouCanExitTheProgram);
            }
            try
            {
                // Reads the two characters at positions 3 and 4 of ctcssTone as an integer and
                // uses it as the combo index. Worked example: "12" there selects index 12. A short
                // string, non-digit characters or an index out of range all throw, and the catch
                // discards the exception.
                ToneComboBox.SelectedIndex = Convert.ToInt32(ctcssTone.Substring(3, 2));
            }
            catch (Exception xe) { }
        }
    }
}

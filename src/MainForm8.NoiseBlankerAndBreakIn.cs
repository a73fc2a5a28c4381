/*
 * Turns clicks on the form's noise and break-in controls into radio commands, status text and
 * optional spoken feedback. Each handler picks a command from EmbeddedStrings by a numeric index
 * and sends it through radioLink.SendCommand. It then updates a status field (nbStatus or
 * biBreakIn) and the control's own look. When the SpeechEnable setting is on, it calls
 * SpeechAnnouncer.CancelSpeech and then Speak with a matching phrase. The handlers read shared
 * form state: CurrentMode, isSecondaryMode and isAltMode. HandleModeChanged also uses
 * autoCheckBox's Text and Checked together as a state it both reads and rewrites.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {

        /// <summary>
        /// Picks a command from a chain of mode tests tried in order. The chain checks mode 148357,
        /// then 54332, then 42139 or 42068, then isAltMode, and otherwise falls back to the last
        /// branch. Inside each branch, isSecondaryMode and autoCheckBox choose the command string,
        /// the nbStatus value and the phrase. Because isAltMode is tested only after the three
        /// CurrentMode comparisons, a mode equal to one of those strings wins even when isAltMode
        /// is true.
        /// </summary>
        private void HandleModeChanged(object sender, EventArgs e)
        {
            // In this mode only a command is sent and a phrase spoken. Neither nbStatus nor
            // autoCheckBox's Text or Checked is changed here. The outcome follows the box's
            // current Checked value.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (autoCheckBox.Checked)
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                    }
                    // isSecondaryMode only chooses between two command strings (230016 or 230031
                    // when checked, 230113 or 230128 when not). The spoken phrase is the same
                    // either way.
                    if (!isSecondaryMode)
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230016), true);
                    else
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230031), true);
                }
                else
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                    }
                    if (!isSecondaryMode)
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230113), true);
                    else
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230128), true);
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                // Mirrors the box's Checked state. Checked sends 71364 and sets nbStatus to
                // 230143. Unchecked sends 71353 and sets nbStatus to 230152. The Checked
                // assignments write back the value just tested, so the box keeps its state.
                if (autoCheckBox.Checked)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                    nbStatus = EmbeddedStrings.ReadString(230143);
                    autoCheckBox.Checked = true;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                    }
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                    nbStatus = EmbeddedStrings.ReadString(230152);
                    autoCheckBox.Checked = false;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                    }
                }

            }

            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                // autoCheckBox's Text acts as a third state on top of Checked. With Text 52145 and
                // the box unchecked, the handler moves to Text 130538 and checked, sending 230161.
                // From Text 130538 it returns to Text 52145 and unchecked, sending 71353. Any
                // other pairing, such as Text 52145 and checked, is set to Text 52145 and checked
                // with 71364. Example: two calls starting from 52145 and unchecked go through
                // 230161 and then 71353, and end back at 52145 and unchecked.
                if (!isSecondaryMode)
                {
                    // This condition needs both the exact Text and an unchecked box. Text 52145
                    // with the box checked falls through to the final else branch.
                    if (autoCheckBox.Text == EmbeddedStrings.ReadString(52145) && !autoCheckBox.Checked)
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(130538);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230161), true);
                        nbStatus = EmbeddedStrings.ReadString(230172);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230181));
                        }
                    }
                    else if (autoCheckBox.Text == EmbeddedStrings.ReadString(130538))
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                        nbStatus = EmbeddedStrings.ReadString(230152);
                        autoCheckBox.Checked = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }
                    }
                    else
                    {
                        // Catch-all case. It resets the Text to 52145 with the box checked, so a
                        // Text value that matches neither string is normalised here.
                        autoCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                        nbStatus = EmbeddedStrings.ReadString(230143);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                }
                else
                {
                    // For these two modes the secondary sub-branch sends the same commands and
                    // status strings as the primary one. isSecondaryMode does not change the
                    // outcome here.
                    if (autoCheckBox.Text == EmbeddedStrings.ReadString(52145) && !autoCheckBox.Checked)
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(130538);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230161), true);
                        nbStatus = EmbeddedStrings.ReadString(230172);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230181));
                        }
                    }
                    else if (autoCheckBox.Text == EmbeddedStrings.ReadString(130538))
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                        nbStatus = EmbeddedStrings.ReadString(230152);
                        autoCheckBox.Checked = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }
                    }
                    else
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                        nbStatus = EmbeddedStrings.ReadString(230143);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                }
            }
            else if (isAltMode)
            {
                // Alternate mode leaves autoCheckBox.Text as it is and branches only on Checked.
                // The primary side uses the 71364 and 71353 commands. The secondary side uses
                // 230254 and 230265, with status 211331 and 70615.
                if (!isSecondaryMode)
                {
                    if (autoCheckBox.Checked)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                        nbStatus = EmbeddedStrings.ReadString(230143);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                        nbStatus = EmbeddedStrings.ReadString(230152);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }
                    }
                }
                else
                {
                    if (autoCheckBox.Checked)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230254), true);
                        nbStatus = EmbeddedStrings.ReadString(211331);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230265), true);
                        nbStatus = EmbeddedStrings.ReadString(70615);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }
                    }
                }
            }
            else
            {
                // Fallback for any mode not matched above. It uses the same three-state Text and
                // Checked cycle as the 42139 and 42068 branch.
                if (!isSecondaryMode)
                {
                    if (autoCheckBox.Text == EmbeddedStrings.ReadString(52145) && !autoCheckBox.Checked)
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(130538);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230161), true);
                        nbStatus = EmbeddedStrings.ReadString(230172);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230181));
                        }
                    }
                    else if (autoCheckBox.Text == EmbeddedStrings.ReadString(130538))
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71353), true);
                        nbStatus = EmbeddedStrings.ReadString(230152);
                        autoCheckBox.Checked = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }
                    }
                    else
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71364), true);
                        nbStatus = EmbeddedStrings.ReadString(230143);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                }
                else
                {
                    // Unlike the 42139 and 42068 branch, the secondary side here has its own
                    // strings. It uses 230276, 211322 and phrase 230287 for the Text 130538 state.
                    // It uses 230265 and 70615 to switch off, and 230254 and 211331 for the
                    // catch-all. These are the same off and catch-all pairs as the alternate-mode
                    // secondary branch.
                    if (autoCheckBox.Text == EmbeddedStrings.ReadString(52145) && !autoCheckBox.Checked)
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(130538);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230276), true);
                        nbStatus = EmbeddedStrings.ReadString(211322);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230287));
                        }
                    }
                    else if (autoCheckBox.Text == EmbeddedStrings.ReadString(130538))
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230265), true);
                        nbStatus = EmbeddedStrings.ReadString(70615);
                        autoCheckBox.Checked = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(230046));
                        }
                    }
                    else
                    {
                        autoCheckBox.Text = EmbeddedStrings.ReadString(52145);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(230254), true);
                        nbStatus = EmbeddedStrings.ReadString(211331);
                        autoCheckBox.Checked = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229953));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the second option box. In modes 42139 or 42068, or in alternate mode, it forces
        /// the box back to checked and sends nothing. Otherwise it sends one command chosen only by
        /// isSecondaryMode (230362 or 230377). The box's new Checked value then picks the phrase:
        /// 264080 when checked, 264139 when not.
        /// </summary>
        private void HandleSecondaryCheck(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || isAltMode)
            {
                SecondOptionBox.Checked = true;
            }
            else
            {
                // The command is sent before Checked is read, and it is the same whether the box
                // was just checked or cleared. Only the spoken phrase tells the two cases apart.
                if (!isSecondaryMode)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230362), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230377), true);
                }
                if (SecondOptionBox.Checked)
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264080));
                    }
                }
                else
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264139));
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of HandleSecondaryCheck for the first option box. It forces the box checked in
        /// modes 42139 or 42068 or in alternate mode. Otherwise it sends 230392 or 230407 depending
        /// on isSecondaryMode, then speaks 264202 when checked or 264261 when not.
        /// </summary>
        private void HandlePrimaryCheck(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || isAltMode)
            {
                FirstOptionBox.Checked = true;
            }
            else
            {
                if (!isSecondaryMode)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230392), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230407), true);
                }
                if (FirstOptionBox.Checked)
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264202));
                    }
                }
                else
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264261));
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the break-in button. Its ForeColor is the only record of whether it is on, so
        /// each click flips between the two looks and sends the matching command.
        /// </summary>
        private void HandleBreakInClick(object sender, EventArgs e)
        {
            // Only an exact match with activeColor counts as on. Any other colour, including one
            // set elsewhere, is treated as off, so the next click switches to the active look and
            // sends 71391.
            if (breakInButton.ForeColor == activeColor)
            {
                // Switching off uses inactiveColor and the Popup flat style, sends 71375, and
                // stores 71384 in biBreakIn before the optional phrase 264324.
                breakInButton.ForeColor = inactiveColor;
                breakInButton.FlatStyle = FlatStyle.Popup;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71375), true);
                biBreakIn = EmbeddedStrings.ReadString(71384);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264324));
                }
            }
            else
            {
                // Switching on uses activeColor and the Standard flat style, sends 71391, and
                // stores 71400 in biBreakIn before the optional phrase 133726.
                breakInButton.ForeColor = activeColor;
                breakInButton.FlatStyle = FlatStyle.Standard;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71391), true);
                biBreakIn = EmbeddedStrings.ReadString(71400);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133726));
                }
            }
        }
    }
}

/*
 * Turns scrolls of the equaliser and notch sliders into radio commands, and switches which main
 * meter is active from a menu. On each scroll, a handler picks a command prefix from the form's
 * mode flags, CurrentMode and the eq side button's text. It zero-pads the slider value, sends
 * prefix plus value plus ";" through radioLink.SendCommand, and keeps the same string without ";"
 * in a field. It then updates the slider tooltip and, when speech is enabled in settings, cancels
 * any announcement in progress and speaks a new one. Each meter handler unchecks all seven menu
 * items with ClearMeterChecks, checks its own item, sets channelCode and saves the same code as
 * ActiveMainMeter in settings. Unless bringPanelsForward is set, it then raises its status panel.
 */
using System;
using System.Data.SQLite;
using System.IO.Ports;
using System.Windows.Forms;
using Mitov;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Runs on every scroll of eqSlider and sends eqSlider.Value to the radio, as either the
        /// contour (LEFT) or the cut (otherwise) setting. isAltMode picks the value format: alt
        /// mode pads to four digits, non-alt mode to two. isSecondaryMode and CurrentMode then pick
        /// between the EX prefixes, stored in coContourLevel and coAPFLevel, and the SC prefixes,
        /// stored in coSubContourLevel and coSubAPFLevel. Only the control flow differs between the
        /// eight branches; each one sends, stores, sets the tooltip and may speak.
        /// </summary>
        private void HandleLevelScroll(object sender, ScrollEventArgs e)
        {
            // The choice of branch depends only on field state at the moment of the scroll; the
            // ScrollEventArgs is not read.
            if (isAltMode)
            {
                // In alt mode, FM-D sends the EX commands even when isSecondaryMode is set. The
                // non-alt path below treats FM-D differently and sends SC commands for it in
                // secondary mode.
                if (!isSecondaryMode || CurrentMode == "FM-D")
                {
                    // The side is decided by comparing the button's text to exactly "LEFT"; any
                    // other text, including different casing, takes the EQ2 cut branch.
                    if (eqSideButton.Text == "LEFT")
                    {
                        // EQ1 Contour Level
                        string text1 = Convert.ToString(eqSlider.Value).PadLeft(4, '0');
                        // Example: a slider value of 7 pads to "0007", so the text sent is
                        // "EX0482110007;". PadLeft only adds zeros and never truncates, so a value
                        // of 10000 or more goes out with five digits.
                        string eq1ContourVal = radioLink.SendCommand("EX048211"
                                      + text1 + ";", true);
                        // The stored string has no trailing ";", unlike the text that was sent.
                        coContourLevel = "EX048211" + text1;
                        toolTip.SetToolTip(eqSlider,
                                                Convert.ToString(eqSlider.Value));

                        // The setting is read on each scroll, so turning speech on or off takes
                        // effect on the next scroll.
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            // Cancelling first means that during a fast drag, only the
                            // announcement for the most recent value keeps playing.
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Equalization 1 Contour Level is " + Convert.ToString(
                                     eqSlider.Value) + " Hertz.");
                        }
                    }
                    else
                    {
                        // EQ2 Cut Level
                        eqSlider.Minimum = 0;
                        // These range settings are applied inside the scroll handler, so they only
                        // come into effect once a cut-level scroll has happened in alt mode. From
                        // then on the slider stays within 0 to 50, with one wheel step per unit.
                        eqSlider.Maximum = 50;
                        eqSlider.MouseWheelBarPartitions = 50;

                        // The value is sent as is. Only the tooltip and the speech below apply the
                        // ChannelCount scaling and the 250 offset.
                        string text2 = Convert.ToString(eqSlider.Value).PadLeft(4, '0');
                        string eq2CutVal = radioLink.SendCommand("EX048311"
                                      + text2 + ";", true);
                        coAPFLevel = "EX048311" + text2;
                        // The tooltip shows (Value * ChannelCount) - 250, which can be negative
                        // for small slider values, while the command carries the raw value.
                        toolTip.SetToolTip(eqSlider,
                                                Convert.ToString((eqSlider.Value * ChannelCount) - 250));

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Equalization 2 Cut Level is " + Convert.ToString(
                                    (eqSlider.Value * ChannelCount) - 250) + " Hertz.");
                        }
                    }
                }
                else
                {
                    // This is the alt-mode SC path, reached when isSecondaryMode is set and
                    // CurrentMode is not FM-D.
                    if (eqSideButton.Text == "LEFT")
                    {
                        // EQ1 Contour Level
                        string text3 = Convert.ToString(eqSlider.Value).PadLeft(4, '0');
                        // The SC commands apply when isSecondaryMode is set and the mode is not
                        // FM-D. They store into coSubContourLevel, as the non-alt SC path does.
                        string eq1ContourVal = radioLink.SendCommand("SCLEFT"
                                      + text3 + ";", true);
                        coSubContourLevel = "SCLEFT" + text3;
                        toolTip.SetToolTip(eqSlider,
                                                Convert.ToString(eqSlider.Value));

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Equalization 1 Contour Level is " + Convert.ToString(
                                        eqSlider.Value) + " Hertz.");
                        }
                    }
                    else
                    {
                        // EQ2 Cut Level
                        eqSlider.Minimum = 0;
                        // These are the same 0 to 50 range settings as in the EX cut branch,
                        // reapplied on each scroll in this branch as well.
                        eqSlider.Maximum = 50;
                        eqSlider.MouseWheelBarPartitions = 50;

                        string text4 = Convert.ToString(eqSlider.Value).PadLeft(4, '0');
                        // Example: a value of 12 pads to "0012", which is sent as "SCRIGHT0012;"
                        // and stored in coSubAPFLevel as "SCRIGHT0012".
                        string eq2CutVal = radioLink.SendCommand("SCRIGHT"
                                      + text4 + ";", true);
                        coSubAPFLevel = "SCRIGHT" + text4;
                        toolTip.SetToolTip(eqSlider,
                                                Convert.ToString((eqSlider.Value * ChannelCount) - 250));

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Equalization 2 Cut Level is " + Convert.ToString(
                                        (eqSlider.Value * ChannelCount) - 250) + " Hertz.");
                        }
                    }
                }
            }
            else
            {
                // Non-alt mode pads to two digits, and the cut value carries an offset of +25.
                if (!isSecondaryMode)
                {
                    if (eqSideButton.Text == "LEFT")
                    {
                        // EQ1 Contour Level
                        string text5 = Convert.ToString(eqSlider.Value).PadLeft(2, '0');
                        // Example: a value of 4 becomes "04", which is sent as "EX04821104;".
                        // Values of 100 or more keep all their digits, because PadLeft does not
                        // truncate.
                        string eq1ContourVal = radioLink.SendCommand("EX048211"
                                      + text5 + ";", true);
                        coContourLevel = "EX048211" + text5;
                        toolTip.SetToolTip(eqSlider,
                                                Convert.ToString(eqSlider.Value));

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            // The speech multiplies the value by DelayMilliseconds, while the
                            // tooltip above shows the unscaled value.
                            SpeechAnnouncer.Speak("Equalization 1 Contour Level is " + Convert.ToString(
                                        eqSlider.Value * DelayMilliseconds) + " Hertz.");
                        }
                    }
                    else
                    {
                        // EQ2 Cut Level
                        string text6 = Convert.ToString(eqSlider.Value + 25).PadLeft(2, '0');
                        // Example: a slider value of 10 becomes "35" after the +25 offset, giving
                        // "EX04831135;". A value of 75 or more gives three digits, for example 75
                        // becomes "100".
                        string eq2CutVal = radioLink.SendCommand("EX048311"
                                      + text6 + ";", true);
                        coAPFLevel = "EX048311" + text6;
                        // The tooltip shows the slider value without the +25 offset that the
                        // command carries.
                        toolTip.SetToolTip(eqSlider,
                                                Convert.ToString(eqSlider.Value));

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Equalization 2 Cut Level is " + Convert.ToString(
                                        eqSlider.Value * ChannelCount) + " Hertz.");
                        }
                    }
                }
                else
                {
                    // In non-alt secondary mode, only FM-N and DN stay on the EX commands; all
                    // other modes, FM-D included, go to the SC branch below.
                    if (CurrentMode == "FM-N" || CurrentMode == "DN")
                    {
                        if (eqSideButton.Text == "LEFT")
                        {
                            // EQ1 Contour Level
                            string text7 = Convert.ToString(eqSlider.Value).PadLeft(2, '0');
                            string eq1ContourVal = radioLink.SendCommand("EX048211"
                                      + text7 + ";", true);
                            coContourLevel = "EX048211" + text7;
                            toolTip.SetToolTip(eqSlider,
                                                Convert.ToString(eqSlider.Value));

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak("Equalization 1 Contour Level is " + Convert.ToString(
                                            eqSlider.Value * DelayMilliseconds) + " Hertz.");
                            }
                        }
                        else
                        {
                            // EQ2 Cut Level
                            string text8 = Convert.ToString(eqSlider.Value + 25).PadLeft(2, '0');
                            string eq2CutVal = radioLink.SendCommand("EX048311"
                                      + text8 + ";", true);
                            coAPFLevel = "EX048311" + text8;
                            toolTip.SetToolTip(eqSlider,
                                                Convert.ToString(eqSlider.Value));

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                // The speech in this branch says the raw slider value. The
                                // matching branch for the non-secondary case multiplies it by
                                // ChannelCount.
                                SpeechAnnouncer.Speak("Equalization 2 Cut Level is " + Convert.ToString(
                                            eqSlider.Value) + " Hertz.");
                            }
                        }
                    }
                    else
                    {
                        // Every mode other than FM-N and DN, with isSecondaryMode set and alt mode
                        // off, arrives here.
                        if (eqSideButton.Text == "LEFT")
                        {
                            // EQ1 Contour Level
                            string text9 = Convert.ToString(eqSlider.Value).PadLeft(2, '0');
                            string eq1ContourVal = radioLink.SendCommand("SCLEFT"
                                      + text9 + ";", true);
                            // This path and the alt-mode SC path write the sub-receiver fields,
                            // coSubContourLevel and coSubAPFLevel.
                            coSubContourLevel = "SCLEFT" + text9;
                            toolTip.SetToolTip(eqSlider,
                                                Convert.ToString(eqSlider.Value));

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak("Equalization 1 Contour Level is " + Convert.ToString(
                                            eqSlider.Value * DelayMilliseconds) + " Hertz.");
                            }
                        }
                        else
                        {
                            // EQ2 Cut Level
                            string text10 = Convert.ToString(eqSlider.Value + 25).PadLeft(2, '0');
                            // Example: a value of 3 gives "28" after the offset, so "SCRIGHT28;"
                            // is sent.
                            string eq2CutVal = radioLink.SendCommand("SCRIGHT"
                                      + text10 + ";", true);
                            coSubAPFLevel = "SCRIGHT" + text10;
                            toolTip.SetToolTip(eqSlider,
                                                Convert.ToString(eqSlider.Value));

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak("Equalization 2 Cut Level is " + Convert.ToString(
                                            eqSlider.Value * ChannelCount) + " Hertz.");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the manual notch setting from levelSlider, but only while ModeCheckBox is checked;
        /// otherwise a scroll does nothing. The value is padded to three digits. With
        /// isSecondaryMode off, or with CurrentMode FM-N, DN or FM-D, the BC02 prefix is used and
        /// bpManualNotchLevel is stored. Every other secondary-mode case uses BD02 and
        /// bpSubManualNotchLevel.
        /// </summary>
        private void HandleNotchScroll(object sender, ScrollEventArgs e)
        {
            if (ModeCheckBox.Checked)
            {
                // Example: a value of 5 becomes "005", which is sent as "BC02005;" and stored as
                // "BC02005".
                if (!isSecondaryMode)
                {
                    // Mannual Notch
                    string text = Convert.ToString(levelSlider.Value).PadLeft(3, '0');
                    string manNotchVal = radioLink.SendCommand("BC02"
                                  + text + ";", true);
                    bpManualNotchLevel = "BC02" + text;

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(Convert.ToString("Manually selected Notch is "
                                                                               + (levelSlider.Value * ChannelCount))
                                                                               + " Hertz.");
                    }
                }
                else
                {
                    // These three modes keep the main notch command even in secondary mode; for
                    // every other mode the branch below sends the separate BD02 command.
                    if (CurrentMode == "FM-N"
                        || CurrentMode == "DN"
                        || CurrentMode == "FM-D")
                    {
                        // Mannual Notch
                        string text = Convert.ToString(levelSlider.Value).PadLeft(3, '0');
                        string manNotchVal = radioLink.SendCommand("BC02"
                                      + text + ";", true);
                        bpManualNotchLevel = "BC02" + text;

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(Convert.ToString("Manually selected Notch is "
                                                                                + (levelSlider.Value * ChannelCount))
                                                                                + " Hertz.");
                        }
                    }
                    else
                    {
                        // Sub RX Mannual Notch
                        string text = Convert.ToString(levelSlider.Value).PadLeft(3, '0');
                        // Example: a value of 42 becomes "042", giving "BD02042;". The stored copy
                        // goes to a separate field, so the main notch value in bpManualNotchLevel
                        // is kept.
                        string subManNotchVal = radioLink.SendCommand("BD02"
                                      + text + ";", true);
                        bpSubManualNotchLevel = "BD02" + text;

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(Convert.ToString("Manually selected Notch is "
                                                                                + (levelSlider.Value * ChannelCount))
                                                                                + " Hertz.");
                        }
                    }
                }

                // This second stage runs after whichever command was sent and only sets the
                // tooltip. With speech enabled, the announcement starts again here: CancelSpeech
                // stops the one begun above, and this one plays in its place.
                if (isAltMode)
                {
                    // In alt mode, the tooltip shows the value multiplied by ChannelCount, which
                    // matches what the speech says.
                    toolTip.SetToolTip(levelSlider,
                                            Convert.ToString(levelSlider.Value * ChannelCount));

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(Convert.ToString("Manually selected Notch is "
                                                                            + (levelSlider.Value * ChannelCount))
                                                                            + " Hertz.");
                    }
                }
                else
                {
                    // Outside alt mode, the tooltip shows the raw value, while the speech still
                    // multiplies it by ChannelCount.
                    toolTip.SetToolTip(levelSlider,
                                            Convert.ToString(levelSlider.Value));

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(Convert.ToString("Manually selected Notch is "
                                                                            + (levelSlider.Value * ChannelCount))
                                                                            + " Hertz.");
                    }
                }
            }
        }
        /// <summary>
        /// Unchecks all seven meter menu items, so that exactly one ends up checked after each
        /// Select handler runs. A handler for a new item would need its item added here to keep
        /// that rule.
        /// </summary>
        private void ClearMeterChecks()
        {
            menuHome.Checked = false;
            menuCalibrate.Checked = false;
            menuFilter.Checked = false;
            menuScan.Checked = false;
            menuTune.Checked = false;
            menuMode.Checked = false;
            menuMeter.Checked = false;
        }

        /// <summary>
        /// Makes SM0 the active meter and shows StatusPanel0. The order matters: clearing first
        /// means checking menuHome leaves it as the only checked item.
        /// </summary>
        private void SelectContourMeter(object sender, EventArgs e)
        {
            ClearMeterChecks();
            menuHome.Checked = true;

            // channelCode and the saved ActiveMainMeter setting receive the same string here and
            // in each of the handlers below.
            channelCode = "SM0";
            ElmeLix.Properties.Settings.Default.ActiveMainMeter = "SM0";
            // Save persists the setting straight away, on every selection, instead of waiting for
            // the form to close.
            ElmeLix.Properties.Settings.Default.Save();

            // When bringPanelsForward is true, the panel z-order is left alone; only the check
            // mark, channelCode and the setting change.
            if (!bringPanelsForward)
            {
                StatusPanel0.BringToFront();
            }
        }

        /// <summary>
        /// Checks menuCalibrate and selects the RM1 code. StatusPanel2 is the panel raised here.
        /// </summary>
        private void SelectApfMeter(object sender, EventArgs e)
        {
            ClearMeterChecks();
            menuCalibrate.Checked = true;
            channelCode = "RM1";
            ElmeLix.Properties.Settings.Default.ActiveMainMeter = "RM1";
            ElmeLix.Properties.Settings.Default.Save();

            if (!bringPanelsForward)
            {
                StatusPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Checks menuFilter and selects the RM2 code. Note that it raises StatusPanel1, not
        /// StatusPanel2.
        /// </summary>
        private void SelectSubContourMeter(object sender, EventArgs e)
        {
            ClearMeterChecks();
            menuFilter.Checked = true;
            channelCode = "RM2";
            ElmeLix.Properties.Settings.Default.ActiveMainMeter = "RM2";
            ElmeLix.Properties.Settings.Default.Save();

            if (!bringPanelsForward)
            {
                StatusPanel1.BringToFront();
            }
        }

        /// <summary>
        /// Checks menuScan, selects the COMP code and raises StatusPanel0Alt.
        /// </summary>
        private void SelectSubApfMeter(object sender, EventArgs e)
        {
            ClearMeterChecks();
            menuScan.Checked = true;
            channelCode = "COMP";
            ElmeLix.Properties.Settings.Default.ActiveMainMeter = "COMP";
            ElmeLix.Properties.Settings.Default.Save();

            if (!bringPanelsForward)
            {
                StatusPanel0Alt.BringToFront();
            }
        }

        /// <summary>
        /// Checks menuTune, selects the SM2 code and raises StatusPanelMain.
        /// </summary>
        private void SelectManualNotchMeter(object sender, EventArgs e)
        {
            ClearMeterChecks();
            menuTune.Checked = true;
            channelCode = "SM2";
            ElmeLix.Properties.Settings.Default.ActiveMainMeter = "SM2";
            ElmeLix.Properties.Settings.Default.Save();

            if (!bringPanelsForward)
            {
                StatusPanelMain.BringToFront();
            }
        }

        /// <summary>
        /// Checks menuMode, selects the ALC code and raises StatusPanel3. menuMeter is cleared by
        /// ClearMeterChecks, but none of these handlers checks it.
        /// </summary>
        private void SelectSubManualNotchMeter(object sender, EventArgs e)
        {
            ClearMeterChecks();
            menuMode.Checked = true;
            channelCode = "ALC";
            ElmeLix.Properties.Settings.Default.ActiveMainMeter = "ALC";
            ElmeLix.Properties.Settings.Default.Save();

            if (!bringPanelsForward)
            {
                StatusPanel3.BringToFront();
            }
        }
    }
}

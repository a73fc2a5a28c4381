/*
 * Drives the connected radio from form controls. Most slider handlers turn the slider value into a
 * zero-padded number, put it between a command prefix and a shared terminator read from
 * EmbeddedStrings, send it through radioLink.SendCommand, keep the unterminated command in a form
 * field, and refresh the slider tooltip. The step buttons call AdjustValue while editMode is set
 * and StepNumber otherwise. The blur handlers hide paired buttons unless one of them holds focus,
 * and a menu item opens or closes a FilterForm kept in extraForm. TranslateCommand maps one
 * command string to another through a fixed chain of comparisons.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm6 : Form, IRecordStore {
        #region Command Translation

        /// <summary>
        /// Compares the command with each embedded string in order and returns the string paired
        /// with the first match. A command that matches nothing, null included, returns the default
        /// assigned before the checks, so the input itself is never returned.
        /// </summary>
        private string TranslateCommand(string command) {
            // The default equals the first branch's result, so an unknown command and that first
            // command give the same output.
            string result = EmbeddedStrings.ReadString(11053);
            if (command == EmbeddedStrings.ReadString(53300)) {
                result = EmbeddedStrings.ReadString(11053);
            } else if (command == EmbeddedStrings.ReadString(23438)) {
                result = EmbeddedStrings.ReadString(25210);
            } else if (command == EmbeddedStrings.ReadString(23443)) {
                result = EmbeddedStrings.ReadString(25255);
            } else if (command == EmbeddedStrings.ReadString(23448)) {
                result = EmbeddedStrings.ReadString(25300);
            } else if (command == EmbeddedStrings.ReadString(23453)) {
                result = EmbeddedStrings.ReadString(7132);
            } else if (command == EmbeddedStrings.ReadString(23458)) {
                result = EmbeddedStrings.ReadString(25372);
            } else if (command == EmbeddedStrings.ReadString(23463)) {
                result = EmbeddedStrings.ReadString(25417);
            } else if (command == EmbeddedStrings.ReadString(23468)) {
                result = EmbeddedStrings.ReadString(25462);
            } else if (command == EmbeddedStrings.ReadString(23473)) {
                result = EmbeddedStrings.ReadString(25507);
            } else if (command == EmbeddedStrings.ReadString(23478)) {
                result = EmbeddedStrings.ReadString(25552);
            } else if (command == EmbeddedStrings.ReadString(17646)) {
                result = EmbeddedStrings.ReadString(25597);
            } else if (command == EmbeddedStrings.ReadString(23483)) {
                result = EmbeddedStrings.ReadString(25642);
            } else if (command == EmbeddedStrings.ReadString(17641)) {
                result = EmbeddedStrings.ReadString(25687);
            } else if (command == EmbeddedStrings.ReadString(23488)) {
                result = EmbeddedStrings.ReadString(25732);
            } else if (command == EmbeddedStrings.ReadString(23493)) {
                result = EmbeddedStrings.ReadString(25777);
            } else if (command == EmbeddedStrings.ReadString(17636)) {
                result = EmbeddedStrings.ReadString(26628);
            } else if (command == EmbeddedStrings.ReadString(23498)) {
                result = EmbeddedStrings.ReadString(25867);
            } else if (command == EmbeddedStrings.ReadString(17631)) {
                // This command shares its result with the previous branch, so two different inputs
                // translate to the same string.
                result = EmbeddedStrings.ReadString(25867);
            } else if (command == EmbeddedStrings.ReadString(23508)) {
                result = EmbeddedStrings.ReadString(25912);
            }
            return result;
        }

        #endregion

        #region Main Buttons

        /// <summary>
        /// Flips the button text between two embedded strings. Any text other than the first one,
        /// such as a starting designer value, is replaced by the first string.
        /// </summary>
        void ToggleButton_Click(object sender, EventArgs e) {
            if (ToggleButton.Text == EmbeddedStrings.ReadString(71963)) {
                ToggleButton.Text = EmbeddedStrings.ReadString(75466);
            } else {
                ToggleButton.Text = EmbeddedStrings.ReadString(71963);
            }
        }

        /// <summary>
        /// The menu item's Checked flag is the only record of whether the window is open. Each
        /// opening builds a new FilterForm and passes it this form.
        /// </summary>
        void ToggleExtraWindow(object sender, EventArgs e) {
            if (ExtraWindowMenuItem.Checked == false) {
                Form form = new FilterForm(this);
                // Kept in a field so that the next call can close this same instance.
                extraForm = form;
                extraForm.Show();
                ExtraWindowMenuItem.Checked = true;
            } else {
                extraForm.Close();
                ExtraWindowMenuItem.Checked = false;
            }
        }

        #endregion

        #region Combined Toggle Buttons

        /// <summary>
        /// Runs when the panel buttons lose focus. If focus has landed on either panel button, it
        /// is sent back to FrequencyBox and both buttons stay visible. Otherwise both buttons are
        /// hidden.
        /// </summary>
        void HidePanelButtonsOnBlur(object sender, EventArgs e) {
            if (PanelButtonOne.Focused) {
                FrequencyBox.Select();
            } else if (PanelButtonTwo.Focused) {
                FrequencyBox.Select();
            } else {
                PanelButtonOne.Visible = false;
                PanelButtonTwo.Visible = false;
            }
        }

        /// <summary>
        /// Does the same as the handler above for the OK/Cancel pair, returning focus to EditBox
        /// instead.
        /// </summary>
        void HideSecondaryPanelButtonsOnBlur(object sender, EventArgs e) {
            if (OkButton.Focused) {
                EditBox.Select();
            } else if (CancelButton.Focused) {
                EditBox.Select();
            } else {
                OkButton.Visible = false;
                CancelButton.Visible = false;
            }
        }

        #endregion

        #region Step Buttons

        /// <summary>
        /// In edit mode the click changes the edited value by one; otherwise it steps the number.
        /// The down handlers pass -1.
        /// </summary>
        void StepUpOnClick(object sender, EventArgs e) {
            if (editMode) {
                AdjustValue(1);
            } else {
                StepNumber(1);
            }
        }

        void StepDownOnClick(object sender, EventArgs e) {
            if (editMode) {
                AdjustValue(-1);
            } else {
                StepNumber(-1);
            }
        }

        /// <summary>
        /// Behaves the same as the primary step buttons, so either pair of buttons gives the same
        /// result.
        /// </summary>
        void SecondaryStepUpOnClick(object sender, EventArgs e) {
            if (editMode) {
                AdjustValue(1);
            } else {
                StepNumber(1);
            }
        }

        void SecondaryStepDownOnClick(object sender, EventArgs e) {
            if (editMode) {
                AdjustValue(-1);
            } else {
                StepNumber(-1);
            }
        }

        #endregion

        #region External Control

        #region AF Gain

        /// <summary>
        /// When the connection type matches one embedded value, only TransmitState.PrimaryGain is
        /// updated: no command is sent, and no cache, tooltip or speech change happens. Any other
        /// connection type takes the radio-command path.
        /// </summary>
        void OnAudioScroll(object sender, ScrollEventArgs e) {
            if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021)) {
                TransmitState.PrimaryGain = AudioSlider.Value;
            } else {
                //Pad values with leading zeros
                string level = AudioSlider.Value.ToString();
                // Pads to three digits, so 7 becomes "007" and 45 becomes "045". PadLeft never
                // truncates, so a value of four or more digits is sent as it is.
                level = level.PadLeft(3, '0');
                radioLink.SendCommand(EmbeddedStrings.ReadString(75475) + level + EmbeddedStrings.ReadString(18086), true);
                // Caches the command without the terminator, as the other sliders do.
                agAudio = EmbeddedStrings.ReadString(75475) + level;
                sliderToolTip.SetToolTip(AudioSlider, System.Convert.ToString(AudioSlider.Value));
                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                    // Stops any speech in progress before speaking the new value.
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(75482) + System.Convert.ToString(AudioSlider.Value));
                }
            }
        }

        #endregion

        #region RF Gain

        /// <summary>
        /// Follows the same send, cache and tooltip pattern as the audio slider's command path,
        /// without speech.
        /// </summary>
        void OnRfGainScroll(object sender, ScrollEventArgs e) {
            string level = RfGainSlider.Value.ToString();
            level = level.PadLeft(3, '0');
            radioLink.SendCommand(EmbeddedStrings.ReadString(75507) + level + EmbeddedStrings.ReadString(18086), true);
            rgRFGain = EmbeddedStrings.ReadString(75507) + level;
            sliderToolTip.SetToolTip(RfGainSlider, System.Convert.ToString(RfGainSlider.Value));
        }

        #endregion

        #region Squelch

        void OnSquelchScroll(object sender, ScrollEventArgs e) {
            // The padded text is built twice, once for the sent command and once for the sqSquelch
            // cache. Both must use the same width.
            radioLink.SendCommand(EmbeddedStrings.ReadString(75514) + System.Convert.ToString(SquelchSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
            sqSquelch = EmbeddedStrings.ReadString(75514) + System.Convert.ToString(SquelchSlider.Value).PadLeft(3, '0');
            sliderToolTip.SetToolTip(SquelchSlider, System.Convert.ToString(SquelchSlider.Value));
        }

        #endregion

        #region Power Out

        /// <summary>
        /// Sends the power request padded to three digits and mirrors it in pcRequestPowerOut.
        /// </summary>
        void OnRequestPowerScroll(object sender, ScrollEventArgs e) {
            radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + System.Convert.ToString(RequestPowerSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
            pcRequestPowerOut = EmbeddedStrings.ReadString(52227) + System.Convert.ToString(RequestPowerSlider.Value).PadLeft(3, '0');
            sliderToolTip.SetToolTip(RequestPowerSlider, System.Convert.ToString(RequestPowerSlider.Value));
        }

        #endregion

        #region MIC Gain

        void OnMicGainScroll(object sender, ScrollEventArgs e) {
            // While mdCached equals either of two embedded values, the handler does nothing. The
            // slider still moves, but no command is sent, and mgMicGain and the tooltip keep their
            // earlier values.
            if (mdCached != EmbeddedStrings.ReadString(69500) && mdCached != EmbeddedStrings.ReadString(69536)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(52059) + System.Convert.ToString(MicGainSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                mgMicGain = EmbeddedStrings.ReadString(52059) + System.Convert.ToString(MicGainSlider.Value).PadLeft(3, '0');
                sliderToolTip.SetToolTip(MicGainSlider, System.Convert.ToString(MicGainSlider.Value));
            }
        }

        #endregion

        #region Monitor Level

        void OnMonitorLevelScroll(object sender, ScrollEventArgs e) {
            try {
                // Any exception is caught and discarded. If the send throws, mlMonitorLevel and
                // the tooltip are not updated, so the cache reflects only sends that completed.
                string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75521) + System.Convert.ToString(MonitorLevelSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                mlMonitorLevel = EmbeddedStrings.ReadString(75521) + System.Convert.ToString(MonitorLevelSlider.Value).PadLeft(3, '0');
                sliderToolTip.SetToolTip(MonitorLevelSlider, System.Convert.ToString(MonitorLevelSlider.Value));
            } catch (Exception) { }
        }

        #endregion

        #region Speed

        void OnSpeedScroll2(object sender, ScrollEventArgs e) {
            // Both branches send the same three-digit command and set the same tooltip. Unlike the
            // other sliders, no cached command field is written.
            if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(52239) + System.Convert.ToString(SpeedSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                sliderToolTip.SetToolTip(SpeedSlider, System.Convert.ToString(SpeedSlider.Value));
            } else {
                radioLink.SendCommand(EmbeddedStrings.ReadString(52239) + System.Convert.ToString(SpeedSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                sliderToolTip.SetToolTip(SpeedSlider, System.Convert.ToString(SpeedSlider.Value));
            }
        }

        #endregion

        #region VOX Gain

        void OnVoxGainScroll(object sender, ScrollEventArgs e) {
            // Sends the VOX gain command and caches it in voxGain.
            radioLink.SendCommand(EmbeddedStrings.ReadString(52583) + System.Convert.ToString(VoxGainSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
            voxGain = EmbeddedStrings.ReadString(52583) + System.Convert.ToString(VoxGainSlider.Value).PadLeft(3, '0');
            sliderToolTip.SetToolTip(VoxGainSlider, System.Convert.ToString(VoxGainSlider.Value));
        }

        #endregion

        #region VOX Delay

        void OnVoxDelayScroll(object sender, ScrollEventArgs e) {
            // The padding width depends on the mode. Outside the matched mode, a value of 5 is
            // sent as "0005"; in that mode it is sent as "05".
            if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(52595) + System.Convert.ToString(VoxDelaySlider.Value).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                voxDelay = EmbeddedStrings.ReadString(52595) + System.Convert.ToString(VoxDelaySlider.Value).PadLeft(4, '0');
                sliderToolTip.SetToolTip(VoxDelaySlider, System.Convert.ToString(VoxDelaySlider.Value));
            } else {
                radioLink.SendCommand(EmbeddedStrings.ReadString(52595) + System.Convert.ToString(VoxDelaySlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086), true);
                voxDelay = EmbeddedStrings.ReadString(52595) + System.Convert.ToString(VoxDelaySlider.Value).PadLeft(2, '0');
                // The tooltip is chosen by comparing the slider value's text with seven embedded
                // strings, so each matching position gets its own fixed label.
                string value = System.Convert.ToString(VoxDelaySlider.Value);
                if (value == EmbeddedStrings.ReadString(23807)) {
                    sliderToolTip.SetToolTip(VoxDelaySlider, EmbeddedStrings.ReadString(75528));
                } else if (value == EmbeddedStrings.ReadString(17677)) {
                    sliderToolTip.SetToolTip(VoxDelaySlider, EmbeddedStrings.ReadString(75537));
                } else if (value == EmbeddedStrings.ReadString(17654)) {
                    sliderToolTip.SetToolTip(VoxDelaySlider, EmbeddedStrings.ReadString(75546));
                } else if (value == EmbeddedStrings.ReadString(17680)) {
                    sliderToolTip.SetToolTip(VoxDelaySlider, EmbeddedStrings.ReadString(75557));
                } else if (value == EmbeddedStrings.ReadString(23810)) {
                    sliderToolTip.SetToolTip(VoxDelaySlider, EmbeddedStrings.ReadString(75568));
                } else if (value == EmbeddedStrings.ReadString(23813)) {
                    sliderToolTip.SetToolTip(VoxDelaySlider, EmbeddedStrings.ReadString(75579));
                } else if (value == EmbeddedStrings.ReadString(17651)) {
                    sliderToolTip.SetToolTip(VoxDelaySlider, EmbeddedStrings.ReadString(75590));
                } else {
                    //100 ms steps
                    string delayMs = System.Convert.ToString((VoxDelaySlider.Value - 6) * HundredMultiplier + 300);
                    sliderToolTip.SetToolTip(VoxDelaySlider, delayMs + EmbeddedStrings.ReadString(75601));
                }
            }
        }



        #endregion

        #region CW Pitch

        void OnKeyerPitchScroll(object sender, ScrollEventArgs e) {
            // The radio gets the raw value padded to two digits, and kpKeyerPitch keeps the same
            // raw form.
            radioLink.SendCommand(EmbeddedStrings.ReadString(52023) + System.Convert.ToString(KeyerPitchSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086), true);
            kpKeyerPitch = EmbeddedStrings.ReadString(52023) + System.Convert.ToString(KeyerPitchSlider.Value).PadLeft(2, '0');
            // The tooltip shows a derived figure rather than the slider position. A value of 10
            // shows 10 * CodeLength + 300.
            sliderToolTip.SetToolTip(KeyerPitchSlider, System.Convert.ToString((KeyerPitchSlider.Value ) * CodeLength + 300));
        }

        #endregion

        #endregion
    }
}

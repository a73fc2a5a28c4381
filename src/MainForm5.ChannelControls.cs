/*
 * Lets sliders shape three bell curves on a four-channel scope and plots their sum. Each setting
 * is echoed in text boxes, through the Set...Text helpers and, when enabled, in speech. Each
 * slider handler maps its track bar value to one curve parameter (center, width or height), writes
 * the display text and calls the matching Redraw method. That method fills the curve's 5000-sample
 * buffer and scope channel, then rebuilds the sum from all three buffers. The buffers and curve
 * parameters are form fields shared by all handlers, so every redraw uses the last value any
 * slider set.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl {
    public partial class MainForm5 : Form {
        /// <summary>
        /// Maps the first level slider to the first curve's center through a fixed table: positions
        /// 0 to 5 each have a value and any other position falls to the last branch. For example,
        /// position 2 sets primaryLimit to 1925, so the first curve peaks at x = 1925.
        /// </summary>
        private void OnPrimaryLevelChanged(object sender, EventArgs args) {
            if (primaryLevelBar.Value == 0) {
                primaryLimitBox.Text = EmbeddedStrings.ReadString(24200);
                primaryLimit = 740;
            } else if (primaryLevelBar.Value == 1) {
                primaryLimitBox.Text = EmbeddedStrings.ReadString(24631);
                primaryLimit = 1500;
            } else if (primaryLevelBar.Value == 2) {
                primaryLimitBox.Text = EmbeddedStrings.ReadString(11177);
                primaryLimit = 1925;
            } else if (primaryLevelBar.Value == 3) {
                primaryLimitBox.Text = EmbeddedStrings.ReadString(24775);
                primaryLimit = 2240;
            } else if (primaryLevelBar.Value == 4) {
                primaryLimitBox.Text = EmbeddedStrings.ReadString(24810);
                primaryLimit = 2480;
            } else if (primaryLevelBar.Value == 5) {
                primaryLimitBox.Text = EmbeddedStrings.ReadString(24845);
                primaryLimit = 2680;
            } else {
                primaryLimitBox.Text = EmbeddedStrings.ReadString(24880);
                primaryLimit = 2850;
            }
            // The redraw must come after the parameter change because RedrawFirstCurve reads
            // primaryLimit. It also refreshes the sum curve.
            RedrawFirstCurve();
            // The unit text is the one-based position padded to two digits, so position 0 gives
            // "01".
            string text = Convert.ToString(primaryLevelBar.Value + 1).PadLeft(2, '0');
            SetUnitText(text);
            // Speech runs only when the saved setting allows it, and the announcement appends the
            // limit box text set above. Every handler here calls CancelSpeech before Speak.
            if (Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152233) + primaryLimitBox.Text);
            }
        }

        /// <summary>
        /// Maps the ratio slider to the first curve's width: each step adds 140 to a base of 600,
        /// so position 3 gives 1020. The displayed number counts down as 10 minus the position, so
        /// position 3 shows 7 and the max text "07".
        /// </summary>
        private void OnPrimaryRatioChanged(object sender, EventArgs args) {
            primaryOffset = 600 + primaryRatioBar.Value * 140;
            primaryRatioBox.Text = Convert.ToString(10 - primaryRatioBar.Value);
            RedrawFirstCurve();
            string text = Convert.ToString(10 - primaryRatioBar.Value);
            text = text.PadLeft(2, '0');
            SetMaxText(text);
            if (Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152272) + primaryRatioBox.Text);
            }
        }

        /// <summary>
        /// Sets the second curve's height factor to the slider value times multiplier, redraws,
        /// then builds the step text from the same value.
        /// </summary>
        private void OnSecondChannelGainChanged(object sender, EventArgs args) {
            scale1Zero2 = secondChannelTrackA.Value * multiplier;
            secondChannelBoxC.Text = Convert.ToString(secondChannelTrackA.Value);
            RedrawSecondCurve();
            string text = Convert.ToString(secondChannelTrackA.Value);
            // When the value text contains the string read at 23513, the absolute value is padded
            // and that string is put in front. For example, a magnitude of 4 becomes that string
            // followed by "04". Otherwise the string read at 23516 is put before the padded value.
            if (text.Contains(EmbeddedStrings.ReadString(23513))) {
                int magnitude = Math.Abs(secondChannelTrackA.Value);
                text = Convert.ToString(magnitude);
                text = EmbeddedStrings.ReadString(23513) + text.PadLeft(2, '0');
            } else {
                text = EmbeddedStrings.ReadString(23516) + text.PadLeft(2, '0');
            }
            SetStepText(text);
            if (Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152309) + secondChannelBoxC.Text);
            }
        }

        /// <summary>
        /// Uses the same table pattern for the second curve's center: positions 0 to 7 each have a
        /// value and any higher position gives 3700. For example, position 4 puts the peak at x =
        /// 3350, and the default text shows "05".
        /// </summary>
        private void OnSecondChannelCenterChanged(object sender, EventArgs args) {
            if (secondChannelTrackB.Value == 0) {
                secondChannelBoxA.Text = EmbeddedStrings.ReadString(24880);
                scale1High = 2875;
            } else if (secondChannelTrackB.Value == 1) {
                secondChannelBoxA.Text = EmbeddedStrings.ReadString(24915);
                scale1High = 3000;
            } else if (secondChannelTrackB.Value == 2) {
                secondChannelBoxA.Text = EmbeddedStrings.ReadString(24950);
                scale1High = 3100;
            } else if (secondChannelTrackB.Value == 3) {
                secondChannelBoxA.Text = EmbeddedStrings.ReadString(24985);
                scale1High = 3275;
            } else if (secondChannelTrackB.Value == 4) {
                secondChannelBoxA.Text = EmbeddedStrings.ReadString(25030);
                scale1High = 3350;
            } else if (secondChannelTrackB.Value == 5) {
                secondChannelBoxA.Text = EmbeddedStrings.ReadString(25075);
                scale1High = 3450;
            } else if (secondChannelTrackB.Value == 6) {
                secondChannelBoxA.Text = EmbeddedStrings.ReadString(25120);
                scale1High = 3550;
            } else if (secondChannelTrackB.Value == 7) {
                secondChannelBoxA.Text = EmbeddedStrings.ReadString(25165);
                scale1High = 3650;
            } else {
                secondChannelBoxA.Text = EmbeddedStrings.ReadString(25210);
                scale1High = 3700;
            }
            RedrawSecondCurve();
            string text = Convert.ToString(secondChannelTrackB.Value + 1).PadLeft(2, '0');
            SetDefaultText(text);
            if (Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(151239) + secondChannelBoxA.Text);
            }
        }

        /// <summary>
        /// The second curve's width follows the same rule as the first: 600 plus 140 per step,
        /// shown as 10 minus the position. Position 0 gives width 600 and shows 10.
        /// </summary>
        private void OnSecondChannelWidthChanged(object sender, EventArgs args) {
            scale1Mid2 = 600 + secondChannelTrackC.Value * 140;
            secondChannelBoxB.Text = Convert.ToString(10 - secondChannelTrackC.Value);
            RedrawSecondCurve();
            string text = Convert.ToString(10 - secondChannelTrackC.Value);
            text = text.PadLeft(2, '0');
            SetFormatText(text);
            if (Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152338) + secondChannelBoxB.Text);
            }
        }

        /// <summary>
        /// Sets the third curve's height factor the same way as the second channel gain handler,
        /// including the two prefix cases used to build the note text.
        /// </summary>
        private void OnAmountChanged(object sender, EventArgs args) {
            scale1Zero3 = AmountTrackBar.Value * multiplier;
            amountBox.Text = Convert.ToString(AmountTrackBar.Value);
            RedrawThirdCurve();
            string text = Convert.ToString(AmountTrackBar.Value);
            if (text.Contains(EmbeddedStrings.ReadString(23513))) {
                int magnitude = Math.Abs(AmountTrackBar.Value);
                text = Convert.ToString(magnitude);
                text = EmbeddedStrings.ReadString(23513) + text.PadLeft(2, '0');
            } else {
                text = EmbeddedStrings.ReadString(23516) + text.PadLeft(2, '0');
            }
            SetNoteText(text);
            if (Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(151361) + amountBox.Text);
            }
        }

        /// <summary>
        /// Sets the third curve's center from an eighteen-value table: positions 0 to 16 match
        /// explicitly and any other position gives 4560. For example, position 9 puts the peak at x
        /// = 4225 and the description text shows "10".
        /// </summary>
        private void OnStageChanged(object sender, EventArgs args) {
            if (StageTrackBar.Value == 0) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25210);
                baseRate = 3600;
            } else if (StageTrackBar.Value == 1) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25255);
                baseRate = 3750;
            } else if (StageTrackBar.Value == 2) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25300);
                baseRate = 3800;
            } else if (StageTrackBar.Value == 3) {
                descriptionBox.Text = EmbeddedStrings.ReadString(7132);
                baseRate = 3850;
            } else if (StageTrackBar.Value == 4) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25372);
                baseRate = 3900;
            } else if (StageTrackBar.Value == 5) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25417);
                baseRate = 4000;
            } else if (StageTrackBar.Value == 6) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25462);
                baseRate = 4100;
            } else if (StageTrackBar.Value == 7) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25507);
                baseRate = 4160;
            } else if (StageTrackBar.Value == 8) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25552);
                baseRate = 4200;
            } else if (StageTrackBar.Value == 9) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25597);
                baseRate = 4225;
            } else if (StageTrackBar.Value == 10) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25642);
                baseRate = 4250;
            } else if (StageTrackBar.Value == 11) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25687);
                baseRate = 4300;
            } else if (StageTrackBar.Value == 12) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25732);
                baseRate = 4350;
            } else if (StageTrackBar.Value == 13) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25777);
                baseRate = 4380;
            } else if (StageTrackBar.Value == 14) {
                descriptionBox.Text = EmbeddedStrings.ReadString(26628);
                baseRate = 4420;
            } else if (StageTrackBar.Value == 15) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25822);
                baseRate = 4450;
            } else if (StageTrackBar.Value == 16) {
                descriptionBox.Text = EmbeddedStrings.ReadString(25867);
                baseRate = 4510;
            } else {
                descriptionBox.Text = EmbeddedStrings.ReadString(25912);
                baseRate = 4560;
            }
            RedrawThirdCurve();
            string text = Convert.ToString(StageTrackBar.Value + 1).PadLeft(2, '0');
            SetDescriptionText(text);
            if (Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(151423) + descriptionBox.Text);
            }

        }

        /// <summary>
        /// Sets the third curve's width with the same rule of 600 plus 140 per step. The countdown
        /// value goes into firstChannelBoxB and the title text.
        /// </summary>
        private void OnRangeChanged(object sender, EventArgs args) {
            maxRate = 600 + LevelTrackBar.Value * 140;
            firstChannelBoxB.Text = Convert.ToString(10 - LevelTrackBar.Value);
            RedrawThirdCurve();
            string text = Convert.ToString(10 - LevelTrackBar.Value);
            text = text.PadLeft(2, '0');
            SetTitleText(text);
            if (Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152375) + firstChannelBoxB.Text);
            }
        }

        /// <summary>
        /// Fills samples 0 to 4999 with a normal density scaled by primaryOffset * primaryProduct.
        /// Because the width is multiplied in and divided out again, the peak at i = primaryLimit
        /// is primaryProduct / sqrt(2π), about 0.399 times primaryProduct, whatever the width.
        /// sampleBufferA must hold at least 5000 entries.
        /// </summary>
        private void RedrawFirstCurve() {
            scope.Channels[0].Data.Clear();
            for (int i = 0; i < 5000; i++) {
                // The width sets how fast the curve falls off: one width from the center, at i =
                // primaryLimit + primaryOffset, the value is exp(-0.5), about 0.607 of the peak.
                sampleBufferA[i] = primaryOffset * primaryProduct * (Math.Exp(-(Math.Pow((i - primaryLimit) / primaryOffset, 2.0) / 2.0)) / Math.Sqrt(2.0 * Math.PI) / primaryOffset);
                scope.Channels[0].Data.AddXYPoint(Convert.ToDouble(i), sampleBufferA[i]);
            }
            RedrawSumCurve();
        }

        /// <summary>
        /// Uses the same computation as RedrawFirstCurve for channel 1, with scale1High as the
        /// center, scale1Mid2 as the width and scale1Zero2 as the height factor.
        /// </summary>
        private void RedrawSecondCurve() {
            scope.Channels[1].Data.Clear();
            for (int i = 0; i < 5000; i++) {
                sampleBufferB[i] = scale1Mid2 * scale1Zero2 * (Math.Exp(-(Math.Pow((i - scale1High) / scale1Mid2, 2.0) / 2.0)) / Math.Sqrt(2.0 * Math.PI) / scale1Mid2);
                scope.Channels[1].Data.AddXYPoint(Convert.ToDouble(i), sampleBufferB[i]);
            }
            RedrawSumCurve();
        }

        /// <summary>
        /// Uses the same computation for channel 2, with baseRate as the center, maxRate as the
        /// width and scale1Zero3 as the height factor.
        /// </summary>
        private void RedrawThirdCurve() {
            scope.Channels[2].Data.Clear();
            for (int i = 0; i < 5000; i++) {
                sampleBufferC[i] = maxRate * scale1Zero3 * (Math.Exp(-(Math.Pow((i - baseRate) / maxRate, 2.0) / 2.0)) / Math.Sqrt(2.0 * Math.PI) / maxRate);
                scope.Channels[2].Data.AddXYPoint(Convert.ToDouble(i), sampleBufferC[i]);
            }
            RedrawSumCurve();
        }

        /// <summary>
        /// Plots the point-by-point sum of the three sample buffers on channel 3. Every
        /// single-curve redraw ends by calling this, so the sum always reflects the latest buffers.
        /// </summary>
        private void RedrawSumCurve() {
            scope.Channels[3].Data.Clear();
            for (int i = 0; i < 5000; i++) {
                // For example, if at some x the three curves give 1.2, 0.3 and 0, the sum plots
                // 1.5 there.
                sampleBufferD[i] = sampleBufferA[i] + sampleBufferB[i] + sampleBufferC[i];
                scope.Channels[3].Data.AddXYPoint(Convert.ToDouble(i), sampleBufferD[i]);
            }
        }

        /// <summary>
        /// The button and the menu item close the form the same way, and Close raises the
        /// FormClosing event.
        /// </summary>
        private void OnCloseButtonClick(object sender, EventArgs args) {
            Close();
        }

        private void OnCloseMenuClick(object sender, EventArgs args) {
            Close();
        }

        /// <summary>
        /// Applies the enable state first, then speaks one of two messages. The message is chosen
        /// by speakCheckBox's checked state.
        /// </summary>
        private void OnThirdChannelCheckedChanged(object sender, EventArgs args) {
            UpdateThirdChannelEnabled();
            if (Settings.Default.SpeechEnable) {
                if (speakCheckBox.Checked) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152414));
                } else {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152465));
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the handler above, with secondChannelCheck choosing the
        /// message.
        /// </summary>
        private void OnSecondChannelCheckedChanged(object sender, EventArgs args) {
            UpdateSecondChannelEnabled();
            if (Settings.Default.SpeechEnable) {
                if (secondChannelCheck.Checked) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152520));
                } else {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152571));
                }
            }
        }

        /// <summary>
        /// Follows the same pattern again, with firstChannelCheck choosing the message.
        /// </summary>
        private void OnFirstChannelCheckedChanged(object sender, EventArgs args) {
            UpdateFirstChannelEnabled();
            if (Settings.Default.SpeechEnable) {
                if (firstChannelCheck.Checked) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152626));
                } else {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152679));
                }
            }
        }

        /// <summary>
        /// Each mode click sets modeKey from a stored string and refreshes the readings at once, so
        /// the shown readings match the selected mode.
        /// </summary>
        private void OnFirstModeClick(object sender, EventArgs args) {
            modeKey = EmbeddedStrings.ReadString(75151);
            RefreshReadings();

        }

        private void OnSecondModeClick(object sender, EventArgs args) {
            modeKey = EmbeddedStrings.ReadString(151769);
            RefreshReadings();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs args) {
            // The cache is cleared and the window position saved only while isInitialized is
            // false.
            if (!isInitialized) {
                appSettings.ClearCache();
                // A minimized form reports an off-screen placeholder location, so it is restored
                // first to make the saved X and Y a usable on-screen position.
                if (WindowState == FormWindowState.Minimized) {
                    WindowState = FormWindowState.Normal;
                }
                Settings.Default.YaesuPEqualizerXPosition = Location.X;
                Settings.Default.YaesuPEqualizerYPosition = Location.Y;
                Settings.Default.Save();
            }

            // The closing announcement does not depend on isInitialized; it needs only the speech
            // setting.
            if (Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152736));
            }
        }
    }
}

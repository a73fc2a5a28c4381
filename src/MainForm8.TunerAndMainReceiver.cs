/*
 * Handles four button clicks on the main form. Each one sends command strings over radioLink and
 * restyles buttons, and when the SpeechEnable setting is on it cancels earlier speech and speaks a
 * short announcement. State lives in the controls themselves: ToggleButton's text and
 * CalibrateButton's ForeColor record which way the last click went, so each click reads them to
 * choose the opposite action. Fields hasPendingUpdate, CurrentMode and isSecondaryMode pick which
 * set of command strings goes out. SetRxTxState clears isSecondaryMode, so a later
 * ToggleModeButton click takes a non-secondary path unless the flag is set again.
 */
using System;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm8 {

        /// <summary>
        /// ToggleButton's text is the toggle state. If it equals one label, the first branch runs
        /// and swaps in the other label. Any other text, including an initial designer value, runs
        /// the second branch, which restores the first label, so repeated clicks alternate.
        /// hasPendingUpdate only chooses between two sets of command and AtuStatus strings; the
        /// button styling and the spoken phrases are the same either way.
        /// </summary>
        private void ToggleAltMode(object sender, EventArgs e) {
            if (!hasPendingUpdate) {
                if (ToggleButton.Text == EmbeddedStrings.ReadString(69821)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70854), true);
                    ToggleButton.Text = EmbeddedStrings.ReadString(69810);
                    // ForeColor and FlatStyle change together with the text, giving Popup with
                    // inactiveColor in one state and Standard with activeColor in the other.
                    ToggleButton.ForeColor = inactiveColor;
                    ToggleButton.FlatStyle = FlatStyle.Popup;
                    AtuStatus = EmbeddedStrings.ReadString(69799);
                    // The setting is read on every click, so turning speech on or off applies to
                    // the next click without rebuilding the form.
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129136));
                    }
                } else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70867), true);
                    ToggleButton.Text = EmbeddedStrings.ReadString(69821);
                    ToggleButton.ForeColor = activeColor;
                    ToggleButton.FlatStyle = FlatStyle.Standard;
                    AtuStatus = EmbeddedStrings.ReadString(70880);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132703));
                    }
                }
            } else {
                // Same label test and styling as above; only the command sent and the AtuStatus
                // value differ while hasPendingUpdate is set.
                if (ToggleButton.Text == EmbeddedStrings.ReadString(69821)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(229483), true);
                    ToggleButton.Text = EmbeddedStrings.ReadString(69810);
                    ToggleButton.ForeColor = inactiveColor;
                    ToggleButton.FlatStyle = FlatStyle.Popup;
                    AtuStatus = EmbeddedStrings.ReadString(228444);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129136));
                    }
                } else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(229496), true);
                    ToggleButton.Text = EmbeddedStrings.ReadString(69821);
                    ToggleButton.ForeColor = activeColor;
                    ToggleButton.FlatStyle = FlatStyle.Standard;
                    AtuStatus = EmbeddedStrings.ReadString(229509);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132703));
                    }
                }
            }
        }

        /// <summary>
        /// Sends one command and briefly flashes StatusButton, but only while ToggleButton shows
        /// the label tested here; with any other label the click does nothing. CurrentMode and
        /// hasPendingUpdate select one of three command strings, while the flash and the spoken
        /// phrase are identical in all paths.
        /// </summary>
        private void FlashStatusButton(object sender, EventArgs e) {
            // Outside the mode compared here, hasPendingUpdate is ignored and a single command is
            // used.
            if (CurrentMode != EmbeddedStrings.ReadString(148357)) {
                if (ToggleButton.Text == EmbeddedStrings.ReadString(69821)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70891), true);
                    // Update forces a synchronous repaint in activeColor before ForeColor is set
                    // back, so the active color stays visible only until the control next
                    // repaints; the command has already been sent by then.
                    StatusButton.ForeColor = activeColor;
                    StatusButton.Update();
                    StatusButton.ForeColor = inactiveColor;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229520));
                    }
                }
            } else {
                // In this mode hasPendingUpdate picks between two alternative commands.
                if (!hasPendingUpdate) {
                    if (ToggleButton.Text == EmbeddedStrings.ReadString(69821)) {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70955), true);
                        StatusButton.ForeColor = activeColor;
                        StatusButton.Update();
                        StatusButton.ForeColor = inactiveColor;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229520));
                        }
                    }
                } else {
                    if (ToggleButton.Text == EmbeddedStrings.ReadString(69821)) {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229547), true);
                        StatusButton.ForeColor = activeColor;
                        StatusButton.Update();
                        StatusButton.ForeColor = inactiveColor;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229520));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CalibrateButton's ForeColor is the toggle state: activeColor means the click switches it
        /// to inactiveColor with Popup style, and any other color switches it to activeColor with
        /// Standard style. The same pair of commands is sent for the two modes tested first and for
        /// other modes while isSecondaryMode is false; between these two cases, only the spoken
        /// phrase when switching to inactiveColor differs. With isSecondaryMode true, a separate
        /// command pair is sent.
        /// </summary>
        private void ToggleModeButton(object sender, EventArgs e) {
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068)) {
                // Equality with activeColor is the only test, so any other color set elsewhere is
                // handled as the inactive state and flips to activeColor.
                if (CalibrateButton.ForeColor == activeColor) {
                    CalibrateButton.ForeColor = inactiveColor;
                    CalibrateButton.FlatStyle = FlatStyle.Popup;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(229560), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263743));
                    }
                } else {
                    CalibrateButton.ForeColor = activeColor;
                    CalibrateButton.FlatStyle = FlatStyle.Standard;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(229575), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263758));
                    }
                }
            } else {
                // isSecondaryMode is cleared by SetRxTxState, so after that handler runs this
                // branch is taken.
                if (!isSecondaryMode) {
                    if (CalibrateButton.ForeColor == activeColor) {
                        CalibrateButton.ForeColor = inactiveColor;
                        CalibrateButton.FlatStyle = FlatStyle.Popup;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229560), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263771));
                        }
                    } else {
                        CalibrateButton.ForeColor = activeColor;
                        CalibrateButton.FlatStyle = FlatStyle.Standard;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229575), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263758));
                        }
                    }
                } else {
                    // Speaks the same phrases as the first branch but sends its own pair of
                    // commands.
                    if (CalibrateButton.ForeColor == activeColor) {
                        CalibrateButton.ForeColor = inactiveColor;
                        CalibrateButton.FlatStyle = FlatStyle.Popup;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229590), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263743));
                        }
                    } else {
                        CalibrateButton.ForeColor = activeColor;
                        CalibrateButton.FlatStyle = FlatStyle.Standard;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229605), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263758));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts ResetButton in activeColor and RxButton in inactiveColor, clears isSecondaryMode,
        /// stores the same frFunctionRX value and sends an ordered command sequence that depends on
        /// CurrentMode. It then announces the same phrase in every case. The two modes tested first
        /// get a short sequence. Every other mode first refreshes labels with UpdateLabels(false)
        /// and gets a longer one, and the mode compared at the end appends two more commands.
        /// </summary>
        private void SetRxTxState(object sender, EventArgs e) {
            ResetButton.ForeColor = activeColor;
            RxButton.ForeColor = inactiveColor;
            // Both branches share three of their commands and send them in the same relative
            // order, with the last two of them closing the sequence before any mode-specific
            // extras.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068)) {
                isSecondaryMode = false;
                radioLink.SendCommand(EmbeddedStrings.ReadString(68528), true);
                frFunctionRX = EmbeddedStrings.ReadString(211047);
                radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(211168), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
            } else {
                // Labels are refreshed before any command is sent in this branch.
                UpdateLabels(false);
                isSecondaryMode = false;
                radioLink.SendCommand(EmbeddedStrings.ReadString(131395), true);
                frFunctionRX = EmbeddedStrings.ReadString(211047);
                radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(51889), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(67704), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(211542), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(211524), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(211168), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
                // These two commands go last, after the shared closing commands, and only when
                // CurrentMode matches this string.
                if (CurrentMode == EmbeddedStrings.ReadString(148357)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(52445), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(211066), true);
                }
            }

            // The announcement follows all sends, so it is spoken only after the whole sequence
            // has been passed to radioLink.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229620));
            }
        }
    }
}

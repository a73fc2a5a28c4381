/*
 * Turns keystrokes on the main form into radio actions, and also handles a few form events and
 * disposal. ProcessCmdKey intercepts keys before the focused control sees them. F9 and F10 set
 * ErrorCount from the current StepSize and the length of the frequency text, then step the
 * frequency through ApplyFrequencyWheelStep. Plus and minus move StepSize along a fixed ladder,
 * and F1 to F8 pass stored macro settings to SetFormat. Space can send a transmit command over
 * radioLink. Plus and minus change StepSize, and F9 and F10 read it, so the keys pressed earlier
 * decide what a later frequency step does.
 */
namespace RadioControl {
    using System;

    public partial class MainForm4 : System.Windows.Forms.Form, IRecordStore {

        /// <summary>
        /// Returning true consumes the key, so the focused control never receives it. Any key not
        /// matched below falls through to the base class at the end.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
            // F9 and F10 share the same ErrorCount table and differ only in the direction passed
            // to ApplyFrequencyWheelStep, so a change to one table must be copied to the other.
            if (keyData == System.Windows.Forms.Keys.F9) {
                // StepSize is compared as text against five stored strings. If it matches none of
                // them, ErrorCount keeps its previous value and the step still runs.
                string step = System.Convert.ToString(StepSize);
                // When the frequency text is exactly 9 characters, each value chosen is one lower
                // than in the other branch: for the first stored step this branch sets 8, the
                // other sets 9.
                if (FrequencyBox.TextLength == 9) {
                    if (step == EmbeddedStrings.ReadString(17677)) {
                        ErrorCount = 8;
                    } else if (step == EmbeddedStrings.ReadString(17646)) {
                        ErrorCount = 7;
                    } else if (step == EmbeddedStrings.ReadString(24200)) {
                        ErrorCount = 6;
                    } else if (step == EmbeddedStrings.ReadString(24985)) {
                        ErrorCount = 4;
                    } else if (step == EmbeddedStrings.ReadString(60272)) {
                        ErrorCount = 3;
                    }
                } else {
                    if (step == EmbeddedStrings.ReadString(17677)) {
                        ErrorCount = 9;
                    } else if (step == EmbeddedStrings.ReadString(17646)) {
                        ErrorCount = 8;
                    } else if (step == EmbeddedStrings.ReadString(24200)) {
                        ErrorCount = 7;
                    } else if (step == EmbeddedStrings.ReadString(24985)) {
                        ErrorCount = 5;
                    } else if (step == EmbeddedStrings.ReadString(60272)) {
                        ErrorCount = 4;
                    }
                }

                // ErrorCount is assigned before this call. The -1 here and the 1 for F10 are the
                // only difference between the two keys.
                ApplyFrequencyWheelStep(-1);

                return true; // signal that we've processed this key
            } else if (keyData == System.Windows.Forms.Keys.F10) {
                string step = System.Convert.ToString(StepSize);
                if (FrequencyBox.TextLength == 9) {
                    if (step == EmbeddedStrings.ReadString(17677)) {
                        ErrorCount = 8;
                    } else if (step == EmbeddedStrings.ReadString(17646)) {
                        ErrorCount = 7;
                    } else if (step == EmbeddedStrings.ReadString(24200)) {
                        ErrorCount = 6;
                    } else if (step == EmbeddedStrings.ReadString(24985)) {
                        ErrorCount = 4;
                    } else if (step == EmbeddedStrings.ReadString(60272)) {
                        ErrorCount = 3;
                    }
                } else {
                    if (step == EmbeddedStrings.ReadString(17677)) {
                        ErrorCount = 9;
                    } else if (step == EmbeddedStrings.ReadString(17646)) {
                        ErrorCount = 8;
                    } else if (step == EmbeddedStrings.ReadString(24200)) {
                        ErrorCount = 7;
                    } else if (step == EmbeddedStrings.ReadString(24985)) {
                        ErrorCount = 5;
                    } else if (step == EmbeddedStrings.ReadString(60272)) {
                        ErrorCount = 4;
                    }
                }

                // Steps in the opposite direction from F9, using the same ErrorCount table.
                ApplyFrequencyWheelStep(1);

                return true; // signal that we've processed this key
            } else if (keyData == System.Windows.Forms.Keys.Add || keyData == System.Windows.Forms.Keys.Oemplus) {
                // Plus moves StepSize up a fixed ladder chosen by its current text. The fourth and
                // fifth matches both set 10000, and an unmatched value leaves StepSize as it is.
                string step = System.Convert.ToString(StepSize);
                if (step == EmbeddedStrings.ReadString(17677)) {
                    StepSize = ScaleFactor;
                } else if (step == EmbeddedStrings.ReadString(17646)) {
                    StepSize = LargeStep;
                } else if (step == EmbeddedStrings.ReadString(24200)) {
                    StepSize = 1000;
                } else if (step == EmbeddedStrings.ReadString(24985)) {
                    StepSize = 10000;
                } else if (step == EmbeddedStrings.ReadString(60272)) {
                    StepSize = 10000;
                }
                // Returned even when no rung matched, so plus always consumes the key.
                return true;
            } else if (keyData == System.Windows.Forms.Keys.Subtract || keyData == System.Windows.Forms.Keys.OemMinus) {
                // Minus walks the same ladder downward. The first two matches both set UnitStep,
                // and the fifth sets 1000.
                string step = System.Convert.ToString(StepSize);
                if (step == EmbeddedStrings.ReadString(17677)) {
                    StepSize = UnitStep;
                } else if (step == EmbeddedStrings.ReadString(17646)) {
                    StepSize = UnitStep;
                } else if (step == EmbeddedStrings.ReadString(24200)) {
                    StepSize = ScaleFactor;
                } else if (step == EmbeddedStrings.ReadString(24985)) {
                    StepSize = LargeStep;
                } else if (step == EmbeddedStrings.ReadString(60272)) {
                    StepSize = 1000;
                }
                // Returned whether or not StepSize changed.
                return true;
            } else if (keyData == System.Windows.Forms.Keys.F1) {
                try {
                    // F1 to F8 each read their own macro setting and pass it to SetFormat only
                    // when its last character equals a stored string.
                    string ciArray = ElmeLix.Properties.Settings.Default.F1Macro;
                    // An empty setting makes Substring throw, because its start index is 0 - 1 =
                    // -1. A null setting throws on Length. Both cases land in the catch below.
                    if(ciArray.Substring(ciArray.Length - 1, 1) == EmbeddedStrings.ReadString(18086)) {
                        SetFormat(ciArray);
                    }
                    // The key is consumed even when the last character does not match and
                    // SetFormat is skipped.
                    return true;
                } catch(Exception) {
                    // Failures are swallowed and the key is still consumed, so a bad macro shows
                    // no error and never reaches the base handler.
                    return true;
                }
            } else if (keyData == System.Windows.Forms.Keys.F2) {
                try {
                    string ciArray = ElmeLix.Properties.Settings.Default.F2Macro;
                    if(ciArray.Substring(ciArray.Length - 1, 1) == EmbeddedStrings.ReadString(18086)) {
                        SetFormat(ciArray);
                    }
                    return true;
                } catch(Exception) {
                    return true;
                }
            } else if (keyData == System.Windows.Forms.Keys.F3) {
                try {
                    string ciArray = ElmeLix.Properties.Settings.Default.F3Macro;
                    if(ciArray.Substring(ciArray.Length - 1, 1) == EmbeddedStrings.ReadString(18086)) {
                        SetFormat(ciArray);
                    }
                    return true;
                } catch(Exception) {
                    return true;
                }
            } else if (keyData == System.Windows.Forms.Keys.F4) {
                try {
                    string ciArray = ElmeLix.Properties.Settings.Default.F4Macro;
                    if(ciArray.Substring(ciArray.Length - 1, 1) == EmbeddedStrings.ReadString(18086)) {
                        SetFormat(ciArray);
                    }
                    return true;
                } catch(Exception) {
                    return true;
                }
            } else if (keyData == System.Windows.Forms.Keys.F5) {
                try {
                    string ciArray = ElmeLix.Properties.Settings.Default.F5Macro;
                    if(ciArray.Substring(ciArray.Length - 1, 1) == EmbeddedStrings.ReadString(18086)) {
                        SetFormat(ciArray);
                    }
                    return true;
                } catch(Exception) {
                    return true;
                }
            } else if (keyData == System.Windows.Forms.Keys.F6) {
                try {
                    string ciArray = ElmeLix.Properties.Settings.Default.F6Macro;
                    if(ciArray.Substring(ciArray.Length - 1, 1) == EmbeddedStrings.ReadString(18086)) {
                        SetFormat(ciArray);
                    }
                    return true;
                } catch(Exception) {
                    return true;
                }
            } else if (keyData == System.Windows.Forms.Keys.F7) {
                try {
                    string ciArray = ElmeLix.Properties.Settings.Default.F7Macro;
                    if(ciArray.Substring(ciArray.Length - 1, 1) == EmbeddedStrings.ReadString(18086)) {
                        SetFormat(ciArray);
                    }
                    return true;
                } catch(Exception) {
                    return true;
                }
            } else if (keyData == System.Windows.Forms.Keys.F8) {
                try {
                    // Same pattern as F1, reading the F8 setting.
                    string ciArray = ElmeLix.Properties.Settings.Default.F8Macro;
                    if(ciArray.Substring(ciArray.Length - 1, 1) == EmbeddedStrings.ReadString(18086)) {
                        SetFormat(ciArray);
                    }
                    return true;
                } catch(Exception) {
                    return true;
                }
            } else {
                // Space triggers transmission only while the SpaceBarTransmit setting is on.
                // Otherwise Space, like every other unhandled key, goes to the base class.
                if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit) {
                    if (keyData == System.Windows.Forms.Keys.Space) {
                        // The connection type chooses which command is sent. The matching type
                        // also sets TransmitState.Active and returns before the indicator line, so
                        // transmitIndicator is shown only on the other path.
                        if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021)) {
                            TransmitState.Active = true;
                            string gn = radioLink.SendCommand(EmbeddedStrings.ReadString(40800), true);
                            return true; // signal that we've processed
                        }
                        // The second argument true is passed on every SendCommand call in this
                        // file.
                        string gq = radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);
                        transmitIndicator.Visible = true;
                        return true; // signal that we've processed
                    }
                }
                // Lets the form's normal accelerator and control handling see keys this method
                // does not claim.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void OnSendClick(object sender, System.EventArgs e) {
            // Passes a stored string to SetStatusVisible.
            SetStatusVisible(EmbeddedStrings.ReadString(76593));
        }

        private void OnFormLoad(object sender, System.EventArgs e) {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                // CancelSpeech is called just before Speak, and only when the SpeechEnable setting
                // is on.
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(76602));
            }
            // An extra command is sent first, but only when statusButton2 is drawn in activeColor.
            // The command on the last line is sent on every load, after it.
            if (statusButton2.ForeColor == activeColor) {
                string gk = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            string gs = radioLink.SendCommand(EmbeddedStrings.ReadString(76637), true);
        }

        private void OpenHelpLink(object sender, System.EventArgs e) {
            // Hands a stored string to Process.Start, which starts it with the system's default
            // handler for that kind of target.
            System.Diagnostics.Process ch = System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(76648));
        }

        protected override void Dispose(bool disposing) {
            // Components is disposed only on an explicit Dispose call, not on the finalizer path.
            // The base call always runs, so the form still releases its own resources.
            if (disposing && Components != null)
                Components.Dispose();
            base.Dispose(disposing);
        }
    }
}

/*
 * Event handlers for the form's transmit and memory controls. Each handler sends one or more fixed
 * commands through radioLink.SendCommand, always with true as the second argument, then updates a
 * control's look or a cached status field. When the SpeechEnable setting is on, it calls
 * SpeechAnnouncer.CancelSpeech and then Speak with a confirmation text. Buttons hold their on/off
 * state in ForeColor, compared with activeColor and inactiveColor, with FlatStyle Standard paired
 * with active and Popup with inactive. Several handlers act only when mdCached or ftSplit matches
 * a stored string, or while HelpButton is active. Command and spoken texts are read from
 * EmbeddedStrings.ReadString by numeric key.
 */
namespace RadioControl {
    using ElmeLix.Properties;


    public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore {

        /// <summary>
        /// Uses ModeButton2's color as the break-in state and flips it on each click. Each branch
        /// restyles the button, sends its own command, and overwrites biBreakIn with a different
        /// stored string, so biBreakIn always matches the last toggle.
        /// </summary>
        private void ToggleBreakIn(object sender, System.EventArgs e) {
            if (ModeButton2.ForeColor == activeColor) {
                ModeButton2.ForeColor = inactiveColor;
                ModeButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71375), true);
                biBreakIn = EmbeddedStrings.ReadString(71384);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133701));
                }



            } else {
                ModeButton2.ForeColor = activeColor;
                ModeButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71391), true);
                biBreakIn = EmbeddedStrings.ReadString(71400);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133726));
                }
            }
        }
        private void ToggleMonitor(object sender, System.EventArgs e) {

            // Runs after the check box has already changed, so Checked holds the new state.
            // Unchecked sends one command and disables monitorLevelSlider; checked sends the other
            // and enables it, so the slider can only be moved while the monitor is on.
            if (!EnableCheckBox2.Checked) {
                EnableCheckBox2.Checked = false;
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71407), true);
                mlMonitorLevel = EmbeddedStrings.ReadString(71422);
                monitorLevelSlider.Enabled = false;
                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133761));
                }
            } else {
                EnableCheckBox2.Checked = true;
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71435), true);
                mlMonitorLevel = EmbeddedStrings.ReadString(71450);
                monitorLevelSlider.Enabled = true;
                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133816));
                }
            }
        }
        private void ToggleConnection(object sender, System.EventArgs e) {

            // Uses UpdateButton's color as the state. When the connection is being turned off, the
            // button is restyled first, before any command. When it is being turned on, it is
            // restyled only after SendCommand returns. The ConnectionType setting, compared with
            // stored string 51021, picks which commands are sent and whether TransmitState or the
            // logo is changed.
            if (UpdateButton.ForeColor == activeColor) {
                UpdateButton.ForeColor = inactiveColor;
                UpdateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    string watchReply = radioLink.SendCommand(EmbeddedStrings.ReadString(40791), true);
                    string idReply = radioLink.SendCommand(EmbeddedStrings.ReadString(18206), true);
                    // In this branch TransmitState.Active is cleared only after both commands are
                    // sent. In the turn-on branch below it is set before the command.
                    TransmitState.Active = false;
                }
                else
                {
                    // The same command (key 18206) is sent in both turn-off branches. Only this
                    // branch hides the logo and speaks.
                    string idReply = radioLink.SendCommand(EmbeddedStrings.ReadString(18206), true);
                    LogoPictureBox.Visible = false;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71463));
                    }
                }
            } else {
                if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    TransmitState.Active = true;
                    string watchReply = radioLink.SendCommand(EmbeddedStrings.ReadString(40800), true);
                    UpdateButton.ForeColor = activeColor;
                    UpdateButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else
                {
                    // This branch sends a different command from the other turn-on branch and also
                    // shows LogoPictureBox, which the matching turn-off branch hides.
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);
                    UpdateButton.ForeColor = activeColor;
                    UpdateButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    LogoPictureBox.Visible = true;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71492));
                    }
                }
            }
        }
        private void RefreshTxWatch(object sender, System.EventArgs e) {

            // Does nothing unless ftSplit equals stored string 70631. DetailButton4's color picks
            // the branch, but this handler never changes that color.
            if (ftSplit == EmbeddedStrings.ReadString(70631))
            {
                if (DetailButton4.ForeColor == inactiveColor) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71517), true);
                    tsTXWStatus = EmbeddedStrings.ReadString(71526);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71533));
                    }


                } else {
                    // Here tsTXWStatus is set before the command is sent, which is the reverse of
                    // the order in the first branch.
                    tsTXWStatus = EmbeddedStrings.ReadString(70471);
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71558), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71567));
                    }
                }
            }
        }
        /// <summary>
        /// Only two stored values of mdCached allow the processor to switch. For any other value,
        /// the else branch reverses the check box so its state does not change. Setting Checked
        /// raises the check box's CheckedChanged event when the value changes.
        /// </summary>
        private void ToggleProcessor(object sender, System.EventArgs e) {
            if (mdCached == EmbeddedStrings.ReadString(69482) ||
                mdCached == EmbeddedStrings.ReadString(69491))
            {
                if (EnableCheckBox1.Checked) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
                    prProcessorStatus = EmbeddedStrings.ReadString(71596);
                    // ColorSlider7 is enabled only while the processor is on, and disabled again
                    // in the off branch.
                    ColorSlider7.Enabled = true;

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133867));
                    }


                } else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71605), true);
                    prProcessorStatus = EmbeddedStrings.ReadString(71616);
                    ColorSlider7.Enabled = false;

                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133922));
                    }
                }
            } else {
                if (EnableCheckBox1.Checked) {
                    EnableCheckBox1.Checked = false;
                } else {
                    EnableCheckBox1.Checked = true;
                };
            }
        }
        /// <summary>
        /// Accepts seven stored values of mdCached. For any other value the click does nothing, and
        /// PauseButton keeps its current color and style.
        /// </summary>
        private void ToggleEqualizer(object sender, System.EventArgs e) {
            if (mdCached == EmbeddedStrings.ReadString(69482) ||
                mdCached == EmbeddedStrings.ReadString(69491) ||
                mdCached == EmbeddedStrings.ReadString(69509) ||
                mdCached == EmbeddedStrings.ReadString(69518) ||
                mdCached == EmbeddedStrings.ReadString(69572) ||
                mdCached == EmbeddedStrings.ReadString(69590) ||
                mdCached == EmbeddedStrings.ReadString(69599))
            {
                // An inactive PauseButton means the equalizer is off, so this branch turns it on,
                // restyles the button and shows SettingsLabel5. The else branch reverses all
                // three.
                if (PauseButton.ForeColor == inactiveColor) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
                    PauseButton.ForeColor = activeColor;
                    PauseButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    prEqualizerStatus = EmbeddedStrings.ReadString(71625);
                    SettingsLabel5.Visible = true;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133981));
                    }


                } else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71634), true);
                    PauseButton.ForeColor = inactiveColor;
                    PauseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    prEqualizerStatus = EmbeddedStrings.ReadString(71625);
                    SettingsLabel5.Visible = false;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134026));
                    }
                }
            }
        }
        /// <summary>
        /// A channel string that is not yet known, or shorter than five characters, leaves the
        /// channel label hidden until the radio reports the channel; the rest of the switch runs.
        /// </summary>
        private void ToggleMemoryChannel(object sender, System.EventArgs e) {
            // Any exception thrown inside the switch is caught and ignored. Steps already done
            // before the throw, such as the button's new color, stay in place.
            try {
            if (HelpButton.ForeColor == inactiveColor) {

                HelpButton.ForeColor = activeColor;
                HelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                // Both branches send the same stored command (key 70638). Only the button style
                // and the label visibility differ between on and off.
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
                SettingsLabel4.Visible = true;
                // Substring(2, 3) takes three characters starting at index 2, so mcMemoryChannel
                // must hold at least five characters.
                if (mcMemoryChannel != null && mcMemoryChannel.Length >= 5) {
                    // For example, if mcMemoryChannel is "ab123", Substring(2, 3) gives "123",
                    // which is appended to the stored prefix text.
                    SettingsLabel1.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
                    SettingsLabel1.Visible = true;
                }
                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134075));
                }


            } else {
                HelpButton.ForeColor = inactiveColor;
                HelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
                SettingsLabel4.Visible = false;
                // Hides SettingsLabel1 whether or not it was shown when the channel was turned on.
                SettingsLabel1.Visible = false;
                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134116));
                }
            }
            } catch (System.Exception) {
            }
        }

        /// <summary>
        /// Acts only while HelpButton is active, which ToggleMemoryChannel sets. While it is
        /// inactive, a click sends nothing and speaks nothing.
        /// </summary>
        private void AnnounceMemoryChannel(object sender, System.EventArgs e) {
            if (HelpButton.ForeColor == activeColor) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(71645), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134151));
                }
            }
        }

        /// <summary>
        /// Uses the same HelpButton gate as AnnounceMemoryChannel but sends a different command and
        /// speaks a different text.
        /// </summary>
        private void AnnounceChannelAck(object sender, System.EventArgs e) {
            if (HelpButton.ForeColor == activeColor) {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71654), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134204));
                }
            }
        }

        /// <summary>
        /// Flashes ExportButton around one command. Refresh repaints the button right away, so the
        /// active color can be seen during the 500 ms Sleep. Without it, the repaint could wait
        /// until the handler returns, after the color is already reset.
        /// </summary>
        private void PulsePingButton(object sender, System.EventArgs e) {
            ExportButton.ForeColor = activeColor;
            ExportButton.Refresh();
            radioLink.SendCommand(EmbeddedStrings.ReadString(71663), true);
            // Sleep blocks the UI thread, so the form does not respond for half a second on each
            // click.
            System.Threading.Thread.Sleep(500);

            // Only ForeColor is reset; FlatStyle is not touched anywhere in this pulse.
            ExportButton.ForeColor = inactiveColor;
            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134261));
            }
        }

        /// <summary>
        /// Uses the same flash pattern as PulsePingButton on ClearButton: Refresh, send, sleep 500
        /// ms, then reset the color.
        /// </summary>
        private void PulseReadButton(object sender, System.EventArgs e) {
            ClearButton.ForeColor = activeColor;
            ClearButton.Refresh();
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71670), true);
            System.Threading.Thread.Sleep(500);

            ClearButton.ForeColor = inactiveColor;

            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134300));
            }
        }

        /// <summary>
        /// This handler and the three below each send one fixed command and announce it. They have
        /// no gate, read no state and change no controls.
        /// </summary>
        private void NotifyFirstCommand(object sender, System.EventArgs e) {
            radioLink.SendCommand(EmbeddedStrings.ReadString(17808), true);
            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134343));
            }
        }

        /// <summary>
        /// Differs from NotifyFirstCommand only in the command key and the spoken text.
        /// </summary>
        private void NotifySecondCommand(object sender, System.EventArgs e) {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(17797), true);
            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134368));
            }
        }

        /// <summary>
        /// Sends command key 17819 with no precondition. As in the other Notify handlers,
        /// SendCommand's result is not checked.
        /// </summary>
        private void NotifyThirdCommand(object sender, System.EventArgs e) {
            radioLink.SendCommand(EmbeddedStrings.ReadString(17819), true);
            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134393));
            }
        }

        /// <summary>
        /// Last of the four Notify handlers. It sends key 41005, and the speech step depends only
        /// on the SpeechEnable setting.
        /// </summary>
        private void NotifyFourthCommand(object sender, System.EventArgs e) {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(41005), true);
            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134416));
            }
        }

    }
}

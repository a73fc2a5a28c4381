namespace RadioControl {
    using System;

   /// <summary>
    /// Form to control the radio's functions over CAT via RS-232 serial or TCP/IP. Intended to act as driver radio control software.
    /// </summary>
    public partial class MainForm4 : System.Windows.Forms.Form,
                                                              IRecordStore {

        /// <summary>
        /// Update the buttons when they are toggled on or off.
        /// </summary>
        /// <param name="message">Data responses from the radio over RS-232.</param>
        private void UpdateModeButtons(string message) {
            if (this.InvokeRequired) {
                object an = this.Invoke((Action<string>)this.UpdateModeButtons, new object[] {
                                           message
                                       });
            } else if ((CurrentMode == EmbeddedStrings.ReadString(42139)) || (CurrentMode == EmbeddedStrings.ReadString(42068))) {
                if (message.Substring(2, 2) == EmbeddedStrings.ReadString(53300)) {
                    this.ProcessorCheckBox.Checked = false;
                    this.ProcessorSlider.Enabled = false;
                } else if (message.Substring(2, 2) == EmbeddedStrings.ReadString(23438)) {
                    this.ProcessorCheckBox.Checked = true;
                    this.ProcessorSlider.Enabled = true;
                } else if (message.Substring(2, 2) == EmbeddedStrings.ReadString(17646)) {
                    this.EqualizerButton.ForeColor = this.inactiveColor;
                    this.EqualizerButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                } else if (message.Substring(2, 2) == EmbeddedStrings.ReadString(23483)) {
                    this.EqualizerButton.ForeColor = this.activeColor;
                    this.EqualizerButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
            } else if (this.isConnected) {
                if (message.Substring(2, 1) == EmbeddedStrings.ReadString(23807)) {
                    if (message.Substring(3, 1) == EmbeddedStrings.ReadString(23807)) {
                        this.ProcessorCheckBox.Checked = false;
                        this.ProcessorSlider.Enabled = false;
                    } else {
                        this.ProcessorCheckBox.Checked = true;
                        this.ProcessorSlider.Enabled = true;
                    }
                } else if (message.Substring(2, 1) == EmbeddedStrings.ReadString(17677)) {
                    if (message.Substring(3, 1) == EmbeddedStrings.ReadString(23807)) {
                        this.EqualizerButton.ForeColor = this.inactiveColor;
                        this.EqualizerButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    } else {
                        this.EqualizerButton.ForeColor = this.activeColor;
                        this.EqualizerButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    }
                }
            } else {
                if (message.Substring(2, 1) == EmbeddedStrings.ReadString(23807)) {
                    this.ProcessorCheckBox.Checked = false;
                    this.ProcessorSlider.Enabled = false;
                } else if (message.Substring(2, 1) == EmbeddedStrings.ReadString(17677)) {
                    this.ProcessorCheckBox.Checked = true;
                    this.ProcessorSlider.Enabled = true;
                } else {
                    this.EqualizerButton.ForeColor = this.activeColor;
                    this.EqualizerButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
            }
        }

        /// <summary>
        /// Highlights the button according to the state reported by the radio.
        /// </summary>
        /// <param name="message">Data responses from the radio over RS-232.</param>
        private void UpdateModeIndicator(string message) {
            if (this.InvokeRequired) {
                object ad = this.Invoke((Action<string>)this.UpdateModeIndicator, new object[] {
                                           message
                                       });
            } else if ((CurrentMode == EmbeddedStrings.ReadString(42041)) || (CurrentMode == EmbeddedStrings.ReadString(42112))) {
                if (message.Substring(3, 1) == EmbeddedStrings.ReadString(23807)) {
                    this.EqualizerButton.ForeColor = this.inactiveColor;
                    this.EqualizerButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                } else {
                    this.EqualizerButton.ForeColor = this.activeColor;
                    this.EqualizerButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
            }
        }

        /// <summary>
        /// Updates the slider control.
        /// </summary>
        /// <param name="message">Data responses from the radio over RS-232.</param>
        private void SetOffsetSlider(string message) {
            if (this.InvokeRequired) {
                object ac = this.Invoke((Action<string>)this.SetOffsetSlider, new object[] {
                                           message
                                       });
            } else this.ProcessorSlider.Value = Convert.ToInt32(message.Substring(2, 3));
        }

        /// <summary>
        /// Updates mic gain slider.
        /// </summary>
        /// <param name="message">Data responses from the radio over RS-232.</param>
        private void UpdateFrequency(string message) {
            if (this.IsActive) {
                if (this.InvokeRequired) {
                    this.Invoke((Action<string>)this.UpdateFrequency, new object[] {
                                           message
                                       });
                } else if (ElmeLix.Properties.Settings.Default.ConnectionType != EmbeddedStrings.ReadString(51021)) {
                    if (message.Length == 6) { //need this check because the mic gain command is sent with screen updates manually after connect.
                        //and will be sent again by the polling thread. So need to make sure capture the message if it was actually MG command update vs something different.
                        if (message.Substring(2, 1) == EmbeddedStrings.ReadString(23807)) {
                            message = message.Substring(3, 3);
                            this.audioSlider.Value = Convert.ToInt32(message);
                        } else {
                            message = message.Substring(3, 3);
                            this.VolumeSlider.Value = Convert.ToInt32(message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates Tx 1/3 mic gain slider.
        /// </summary>
        /// <param name="message">Data responses from the radio over RS-232.</param>
        private void UpdateFrequencyDigits(string message) {
            if (this.IsActive) {
                if (this.InvokeRequired) {
                    object ae = this.Invoke((Action<string>)this.UpdateFrequencyDigits, new object[] {
                                               message
                                           });
                } else if (message.Length == 6) { //need this check because the mic gain command is sent with screen updates manually after connect.
                    //and will be sent again by the polling thread. So need to make sure capture the message if it was actually MG command update vs something different.
                    message = message.Substring(3, 3);
                    this.VolumeSlider.Value = Convert.ToInt32(message);
                }
            }
        }

        /// <summary>
        /// Updates processor slider.
        /// </summary>
        /// <param name="message">Data responses from the radio over RS-232.</param>
        private void UpdateBandSliders(string message) {
            if (this.IsActive) {
                if (this.InvokeRequired) {
                    this.Invoke((Action<string>)this.UpdateBandSliders, new object[] {
                                               message
                                           });
                } else {
                    if (message.Substring(2, 1) == EmbeddedStrings.ReadString(23807)) {
                        message = message.Substring(3, 3);
                        this.bandSlider.Value = Convert.ToInt32(message);
                    } else {
                        message = message.Substring(3, 3);
                        this.ToneSlider.Value = Convert.ToInt32(message);
                    }
                }
            }
        }

        /// <summary>
        /// Updates Tx 2/4 processor slider.
        /// </summary>
        /// <param name="message">Data responses from the radio over RS-232.</param>
        private void UpdateTrimSlider(string message) {
            if (this.IsActive) {
                if (this.InvokeRequired) {
                    object ad = this.Invoke((Action<string>)this.UpdateTrimSlider, new object[] {
                             message
                                           });
                } else {
                    message = message.Substring(3, 3);
                    this.ToneSlider.Value = Convert.ToInt32(message);
                }
            }
        }

        /// <summary>
        /// Updates CLAR button
        /// </summary>
        /// <param name="message">Data responses from the radio over RS-232.</param>
        private void UpdateClarifierState(string message) {
            if (this.InvokeRequired) {
                object aj = this.Invoke((Action<string>)this.UpdateClarifierState, new object[] {
                                           message
                                       });
            } else if (CurrentMode != EmbeddedStrings.ReadString(148357)) {
                if (message.Substring(2, 1) == EmbeddedStrings.ReadString(23807)) {
                    this.rtButton.ForeColor = this.inactiveColor;
                    this.rtButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    this.rtLabel.Visible = false;
                    if (xtClarifierStatus != EmbeddedStrings.ReadString(69882)) {
                        this.clarifierSlider.Enabled = false;
                    }
                } else {
                    this.rtButton.ForeColor = this.activeColor;
                    this.rtButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.rtLabel.Visible = true;
                    this.clarifierSlider.Enabled = true;
                }
            } else {
                if (message.Substring(4, 1) == EmbeddedStrings.ReadString(23807)) {
                    if (message.Substring(5, 1) == EmbeddedStrings.ReadString(23807)) {
                        this.rtButton.ForeColor = this.inactiveColor;
                        this.rtButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        this.rtLabel.Visible = false;
                        rtClarifierStatus = EmbeddedStrings.ReadString(72086);
                    } else {
                        this.rtButton.ForeColor = this.activeColor;
                        this.rtButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        this.rtLabel.Visible = true;
                        rtClarifierStatus = EmbeddedStrings.ReadString(69889);
                    }
                    if (message.Substring(6, 1) == EmbeddedStrings.ReadString(23807)) {
                        this.vfoAButton.ForeColor = this.inactiveColor;
                        this.vfoAButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        this.xtLabel.Visible = false;
                        xtClarifierStatus = EmbeddedStrings.ReadString(72203);
                    } else {
                        this.vfoAButton.ForeColor = this.activeColor;
                        this.vfoAButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        this.xtLabel.Visible = true;
                        xtClarifierStatus = EmbeddedStrings.ReadString(69882);
                    }
                    if ((this.rtButton.ForeColor == this.activeColor) || (this.vfoAButton.ForeColor == this.activeColor)) {
                        this.clarifierSlider.Enabled = true;
                    } else {
                        this.clarifierSlider.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Updates XT CLAR button
        /// </summary>
        /// <param name="message">Data responses from the radio over RS-232.</param>
        private void UpdateXtClarifier(string message) {
            if (this.InvokeRequired) {
                object ad = this.Invoke((Action<string>)this.UpdateXtClarifier, new object[] {
                                           message
                                       });
            } else if (message.Substring(2, 1) == EmbeddedStrings.ReadString(23807)) {
                this.vfoAButton.ForeColor = this.inactiveColor;
                this.vfoAButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                this.xtLabel.Visible = false;
                if (rtClarifierStatus != EmbeddedStrings.ReadString(69889)) {
                    this.clarifierSlider.Enabled = false;
                }
            } else {
                this.vfoAButton.ForeColor = this.activeColor;
                this.vfoAButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                this.xtLabel.Visible = true;
                this.clarifierSlider.Enabled = true;
            }
        }
    }
}

/*
 * Event handlers that switch radio features (split, TX watt, processor, equalizer, memory channel)
 * and pick the main or sub mode, by sending command strings over radioLink and showing the result
 * in button colors, flat styles, labels and cached status strings. A button's ForeColor is its
 * on/off state: activeColor means on and inactiveColor means off, so most toggles flip the color
 * and send the matching command. Which command goes out depends on fields kept elsewhere in the
 * form, such as Settings.Default.ConnectionType, CurrentMode, isConnected, IsCompact, ftSplit and
 * the cached mode mdCached. All command text comes from EmbeddedStrings.ReadString by numeric key,
 * and no reply from SendCommand is read here. The handlers run on the UI thread, and several block
 * it with Thread.Sleep.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
	public partial class MainForm4: System.Windows.Forms.Form, IRecordStore
	{
        /// <summary>
        /// Toggles split using the button's color as the current state: activeColor means split is
        /// on, so the first branch turns it off and restyles the button as Popup, and the else
        /// branch turns it on and restyles it as Standard.
        /// </summary>
        private void SplitButtonClick(object sender, EventArgs e)
        {
            if (SplitButton.ForeColor == activeColor )
            {
                SplitButton.ForeColor = inactiveColor;
                SplitButton.FlatStyle = FlatStyle.Popup;
                // When ConnectionType equals the string keyed 51021, the off command 40791 is sent
                // twice and TransmitState.Active is cleared; other connection types send command
                // 18206, hide the transmit indicator and may announce the change.
                if ( Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(40791), true);
                    var secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(40791), true);
                    TransmitState.Active = false;
                }
                else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(18206), true);
                    transmitIndicator.Visible = false;
                    if ( Settings.Default.SpeechEnable )
                    { 
                        // Any announcement still playing is cancelled first, so the new one is not
                        // queued behind it.
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71463));
                    }
                }
            }
            else
            {
                SplitButton.ForeColor = activeColor;
                SplitButton.FlatStyle = FlatStyle.Standard;
                if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    // On this connection type TransmitState.Active is set before the on command
                    // goes out, while the off path clears it only after its two sends.
                    TransmitState.Active = true;
                    var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(40800), true);
                }
                else
                {
                    // Other connection types send 18089, show the transmit indicator and, with
                    // speech on, announce the string keyed 71492.
                    var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);
                    transmitIndicator.Visible = true;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71492));
                    }
                }
            }
        }

        /// <summary>
        /// Acts only while ftSplit equals the string keyed 70631; otherwise it does nothing. It
        /// reads TxWButton's color but never changes it, so the command and tsTXWStatus follow
        /// whatever color other code has set: inactive sends 71517 and stores 71526, any other
        /// color sends 71558 and stores 70471.
        /// </summary>
        private void UpdateTxWStatus(object sender, EventArgs e)
        {
            // TX Watt button...       
            if (ftSplit == EmbeddedStrings.ReadString(70631))  
                {
                if (TxWButton.ForeColor == inactiveColor)
                {
                    var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71517), true);
                    tsTXWStatus = EmbeddedStrings.ReadString(71526);
                }
                else
                {
                    tsTXWStatus = EmbeddedStrings.ReadString(70471);
                    var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71558), true);
                }
            }
        }

        /// <summary>
        /// Three branches by context: CurrentMode equal to one of two keyed values, else
        /// isConnected, else neither. The first two send the same commands (68582 or 71605). The
        /// third uses other command and status keys (52258/230422 or 52244/230429). In every branch
        /// a command is sent only when mdCached is one of the two keyed values 69482 or 69491.
        /// </summary>
        private void UpdateProcessorState(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                {
                    // Checked is read as the wanted state: checked sends the on command, stores
                    // the on status and enables ProcessorSlider; unchecked does the opposite and
                    // disables the slider.
                    if (ProcessorCheckBox.Checked)
                    {
                        var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(71596);
                        ProcessorSlider.Enabled = true;
                    }
                    else
                    {
                        var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71605), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(71616);
                        ProcessorSlider.Enabled = false;
                    }
                }
                else
                {
                    // For any other mdCached value no command is sent and Checked is inverted
                    // instead.
                    if (ProcessorCheckBox.Checked)
                        ProcessorCheckBox.Checked = false;
                    else
                        ProcessorCheckBox.Checked = true;
                }
            }
            else if (isConnected)
            {
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                {
                    if (ProcessorCheckBox.Checked)
                    {
                        var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(71596);
                        ProcessorSlider.Enabled = true;
                    }
                    else
                    {
                        var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71605), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(71616);
                        ProcessorSlider.Enabled = false;
                    }
                }
                else
                {
                    if (ProcessorCheckBox.Checked)
                        ProcessorCheckBox.Checked = false;
                    else
                        ProcessorCheckBox.Checked = true;
                }
            }
            else
            {
                // With no matching mode and no connection, the same checkbox logic runs with a
                // different pair of command and status keys.
                if (mdCached == EmbeddedStrings.ReadString(69482) ||
                    mdCached == EmbeddedStrings.ReadString(69491))
                {
                    if (ProcessorCheckBox.Checked)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(52258), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(230422);
                        ProcessorSlider.Enabled = true;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(52244), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(230429);
                        ProcessorSlider.Enabled = false;
                    }
                }
                else
                {
                    if (ProcessorCheckBox.Checked)
                        ProcessorCheckBox.Checked = false;
                    else
                        ProcessorCheckBox.Checked = true;
                }
            }
        }

        /// <summary>
        /// Toggles the equalizer from its button color. In the first mode pair it acts only for the
        /// six listed mdCached values and leaves the button unchanged for any other. With
        /// isConnected it toggles whatever mdCached holds, but it only restyles the button and
        /// sends the command without touching prEqualizerStatus.
        /// </summary>
        private void UpdateEqualizerState(object sender, EventArgs e)
        {  //Equalizer OFF/ON button click...
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491) || mdCached == EmbeddedStrings.ReadString(69509) || mdCached == EmbeddedStrings.ReadString(69518) || mdCached == EmbeddedStrings.ReadString(69572) || mdCached == EmbeddedStrings.ReadString(69590))
                {
                    if (EqualizerButton.ForeColor == inactiveColor)
                    {
                        // Sends the command first, then restyles the button and stores the status
                        // string.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
                        EqualizerButton.ForeColor = activeColor;
                        EqualizerButton.FlatStyle = FlatStyle.Standard;
                        prEqualizerStatus = EmbeddedStrings.ReadString(71625);
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71634), true);
                        EqualizerButton.ForeColor = inactiveColor;
                        EqualizerButton.FlatStyle = FlatStyle.Popup;
                        prEqualizerStatus = EmbeddedStrings.ReadString(71625);
                    }
                }
            }
            else if (isConnected)
            {
                if (EqualizerButton.ForeColor == inactiveColor)
                {
                    // In this branch the button is restyled before the command is sent.
                    EqualizerButton.ForeColor = activeColor;
                    EqualizerButton.FlatStyle = FlatStyle.Standard;
                    var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
                }
                else
                {
                    EqualizerButton.ForeColor = inactiveColor;
                    EqualizerButton.FlatStyle = FlatStyle.Popup;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71634), true);
                }
            }
            else
            {
                // With no matching mode and no connection, the button is not used. The handler
                // works only while the processor box is unchecked and picks the command from the
                // third character of prEqualizerStatus. That string must have at least three
                // characters or Substring throws, and this handler has no catch.
                if (!ProcessorCheckBox.Checked)
                {
                    if (prEqualizerStatus.Substring(2, 1) == EmbeddedStrings.ReadString(17654))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(52244), true);
                        prEqualizerStatus = EmbeddedStrings.ReadString(230429);
                    }
                    else
                    {
                        var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(230436), true);
                        prEqualizerStatus = EmbeddedStrings.ReadString(230445);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles statusButton2 and the memory-channel label. Both directions send the same
        /// command 70638; only the button style and the label differ.
        /// </summary>
        private void UpdateMemoryChannelLabel(object sender, EventArgs e)
        {
            // Any exception is swallowed, including one from Substring when mcMemoryChannel is
            // null or shorter than five characters. By then the button may already be recolored
            // and the command sent.
            try
            {
                if (statusButton2.ForeColor == inactiveColor)
                {
                    statusButton2.ForeColor = activeColor;
                    statusButton2.FlatStyle = FlatStyle.Standard;
                    var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
                    // The label is the keyed prefix plus three characters of mcMemoryChannel from
                    // index 2; for a value "AB123X" that is the prefix plus "123".
                    MemoryChannelLabel.Text = EmbeddedStrings.ReadString(230452) + mcMemoryChannel.Substring(2, 3);
                    MemoryChannelLabel.Visible = true;
                }
                else
                {
                    statusButton2.ForeColor = inactiveColor;
                    statusButton2.FlatStyle = FlatStyle.Popup;
                    var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
                    MemoryChannelLabel.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only while statusButton2 is active. It sends 71645, blocks the UI thread for
        /// LargeStep, then sends four more commands in a fixed order (67792, 211090, 52178, 51912).
        /// </summary>
        private void RunMemoryChannelSequence(object sender, EventArgs e)
        {
            if (statusButton2.ForeColor == activeColor)
            {
                var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71645), true);
                Thread.Sleep(LargeStep);        // Delay...
                radioLink.SendCommand(EmbeddedStrings.ReadString(67792), true);
                var secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(211090), true);
                var thirdReply = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), true);
                var fourthReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
            }
        }

        /// <summary>
        /// Same sequence as RunMemoryChannelSequence except that the first command is 71654.
        /// </summary>
        private void RunMemoryChannelRetry(object sender, EventArgs e)
        {
            if (statusButton2.ForeColor == activeColor)
            {
                var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71654), true);
                Thread.Sleep(LargeStep);        // Delay...
                var secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(67792), true);
                var thirdReply = radioLink.SendCommand(EmbeddedStrings.ReadString(211090), true);
                var fourthReply = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), true);
                var fifthReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
            }
        }

        /// <summary>
        /// Lights the button, sends 71663, holds for 500 ms, then resets the color.
        /// </summary>
        private void FlashPrimaryButton(object sender, EventArgs e)
        {
            PrimaryButton.ForeColor = activeColor;
            // Refresh repaints at once; without it the color change would not show, because the
            // send and the Sleep block the UI thread until the handler returns.
            PrimaryButton.Refresh();
            var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71663), true);
            Thread.Sleep(500);
            // No Refresh here: the reset color is painted once the handler returns.
            PrimaryButton.ForeColor = inactiveColor;
        }

        private void FlashTertiaryButton(object sender, EventArgs e)
        {
            // Same flash pattern as FlashPrimaryButton, with command 71670 on TertiaryButton.
            TertiaryButton.ForeColor = activeColor;
            TertiaryButton.Refresh();
            radioLink.SendCommand(EmbeddedStrings.ReadString(71670), true);
            Thread.Sleep(500);
            TertiaryButton.ForeColor = inactiveColor;
        }

        /// <summary>
        /// In the non-compact case it sends 17808, sets mdCached and mdMode, sends 52122 and 52487,
        /// then calls BuildFrequencyCommands after those cached values are set and sends 51756
        /// last.
        /// </summary>
        private void SelectMainMode(object sender, EventArgs e)
        {
            if (!IsCompact)
            {
                var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(17808), true);
                mdCached = EmbeddedStrings.ReadString(69491);
                mdMode = EmbeddedStrings.ReadString(23443);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52122), true);
                var secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                BuildFrequencyCommands();
                var thirdReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                // In the compact case, for the three listed modes it rewrites oiOppositeBandInfo
                // at a fixed position: index 21 for the mode keyed 54332 and index 20 for the
                // other two.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // The result keeps the first 21 characters, then the keyed string 17654,
                        // then characters 22 to 26. Anything past index 26 is dropped, and the
                        // string needs at least 27 characters or Substring throws.
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) +
                                             oiOppositeBandInfo.Substring(22, 5);
                        var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(17808), true);
                        var secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(52122), true);
                        mdCached = EmbeddedStrings.ReadString(69491);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        // Here the first 20 characters are kept, then the keyed string, then
                        // characters 21 to 25. The string needs at least 26 characters.
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) +
                                             oiOppositeBandInfo.Substring(21, 5);
                        var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(17808), true);
                        var secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(52122), true);
                    }
                }
                else
                {
                    // In any other compact mode only command 41090 is sent, and the sub-mode
                    // caches are updated, not mdCached.
                    var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(41090), true);
                    mdSubCached = EmbeddedStrings.ReadString(230459);
                    mdSubMode = EmbeddedStrings.ReadString(17641);
                }
            }
        }

        /// <summary>
        /// Mirrors SelectMainMode with the sub-mode keys. In the non-compact case it sends only
        /// 17797, sets mdCached and mdMode, rebuilds the frequency commands and sends 51756,
        /// without the extra two sends.
        /// </summary>
        private void SelectSubMode(object sender, EventArgs e)
        {
            if (!IsCompact)
            {
                var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(17797), true);
                mdCached = EmbeddedStrings.ReadString(69482);
                mdMode = EmbeddedStrings.ReadString(23438);
                BuildFrequencyCommands();
                var secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // As in SelectMainMode, only the mode keyed 54332 also updates mdCached and
                    // sends 51756.
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) +
                                             oiOppositeBandInfo.Substring(22, 5);
                        var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(17797), true);
                        mdCached = EmbeddedStrings.ReadString(69482);
                        var secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        // The other two modes rewrite index 20 and send only 17797, leaving
                        // mdCached unchanged.
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) +
                                             oiOppositeBandInfo.Substring(21, 5);
                        var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(17797), true);
                    }
                }
                else
                {
                    // In any other compact mode it sends 41079 and updates mdSubCached and
                    // mdSubMode.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(41079), true);
                    mdSubCached = EmbeddedStrings.ReadString(230468);
                    mdSubMode = EmbeddedStrings.ReadString(23483);
                }
            }
        }
    }
}

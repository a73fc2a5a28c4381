/*
 * Handles the transmit, monitor, TXW, processor, equalizer and memory controls of the main form,
 * turning each click into one or more radioLink.SendCommand calls whose text comes from
 * EmbeddedStrings. Most toggles keep their on/off state in the control itself, either a button
 * ForeColor equal to activeColor or inactiveColor or a check box Checked value, and read it back
 * to choose which command to send. Several handlers also write shared status strings
 * (mlMonitorLevel, tsTXWStatus, prProcessorStatus, prEqualizerStatus), and the processor and
 * equalizer handlers branch on CurrentMode, isAltMode and mdCached. DialButton's colour gates the
 * memory store and recall handlers. When the SpeechEnable setting is on, each change is announced
 * after CancelSpeech is called.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Reads Checked to choose a direction: clear sends the off command and disables
        /// delaySlider, set sends the on command and enables it, so the slider is usable only while
        /// monitoring is on.
        /// </summary>
        private void OnMonitorCheckChanged(object sender, EventArgs e)
        {
            if (monitorCheck.Checked == false)
            {
                // Writes back the value Checked already holds; a CheckBox raises CheckedChanged
                // only when the value actually changes, so this assignment raises no new event.
                monitorCheck.Checked = false;
                var result = radioLink.SendCommand(EmbeddedStrings.ReadString(71407), true);
                mlMonitorLevel = EmbeddedStrings.ReadString(71422);
                delaySlider.Enabled = false;
                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133761));
                }
            }
            else
            {
                monitorCheck.Checked = true;
                var result = radioLink.SendCommand(EmbeddedStrings.ReadString(71435), true);
                mlMonitorLevel = EmbeddedStrings.ReadString(71450);
                delaySlider.Enabled = true;
                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264363));
                }
            }
        }
        /// <summary>
        /// The button's ForeColor is the only on/off record here: activeColor means on, so a click
        /// in that state switches off and restyles the button as Popup, and the other state
        /// switches on with Standard style. Behaviour then splits by the ConnectionType setting.
        /// </summary>
        private void OnConnectClick(object sender, EventArgs e)
        {
            if (TransmitButton.ForeColor == activeColor)
            {
                TransmitButton.ForeColor = inactiveColor;
                TransmitButton.FlatStyle = FlatStyle.Popup;
                // For this connection type two commands are sent on switching off and
                // TransmitState.Active is cleared only after both have gone out; this path uses
                // neither BlinkIndicator nor speech.
                if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    var result = radioLink.SendCommand(EmbeddedStrings.ReadString(40791), true);
                    var result1 = radioLink.SendCommand(EmbeddedStrings.ReadString(18206), true);
                    TransmitState.Active = false;
                }
                else
                {
                    // Other connection types send just one command, the second one of the path
                    // above, and show the state through BlinkIndicator instead of TransmitState.
                    var result = radioLink.SendCommand(EmbeddedStrings.ReadString(18206), true);
                    BlinkIndicator.Visible = false;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71463));
                    }
                }
            }
            else
            {
                TransmitButton.ForeColor = activeColor;
                TransmitButton.FlatStyle = FlatStyle.Standard;
                if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    // TransmitState.Active is set before the command goes out, the reverse of the
                    // switch-off order above, so the flag is already true while SendCommand runs.
                    TransmitState.Active = true;
                    var result = radioLink.SendCommand(EmbeddedStrings.ReadString(40800), true);
                }
                else
                {
                    var result = radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);
                    BlinkIndicator.Visible = true;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71492));
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing unless ftSplit equals one particular string. It reads txwButton's colour to
        /// pick a direction but never changes that colour, so tsTXWStatus is the only state this
        /// handler writes.
        /// </summary>
        private void OnTxwClick(object sender, EventArgs e)
        {
            if (ftSplit == EmbeddedStrings.ReadString(70631))
            {
                if (txwButton.ForeColor == inactiveColor)
                {
                    var result = radioLink.SendCommand(EmbeddedStrings.ReadString(71517), true);
                    tsTXWStatus = EmbeddedStrings.ReadString(71526);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71533));
                    }
                }
                else
                {
                    // In this direction the status string is updated before the command is sent,
                    // unlike the branch above.
                    tsTXWStatus = EmbeddedStrings.ReadString(70471);
                    var result = radioLink.SendCommand(EmbeddedStrings.ReadString(71558), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71567));
                    }
                }
            }
        }
        /// <summary>
        /// Picks a command set from three cases: CurrentMode equal to either of two strings,
        /// isAltMode, or neither. The first two cases send identical commands and status strings;
        /// the last uses a different pair. Within each case a set processorCheck sends the on
        /// command and enables processorSlider, a clear one sends the off command and disables it.
        /// </summary>
        private void OnProcessorClick(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                // Commands are sent only when mdCached matches one of two strings; for any other
                // value the click is undone below.
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                {
                    if (processorCheck.Checked == true)
                    {
                        var result = radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(71596);
                        processorSlider.Enabled = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264422));
                        }
                    }
                    else
                    {
                        var result = radioLink.SendCommand(EmbeddedStrings.ReadString(71605), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(71616);
                        processorSlider.Enabled = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264473));
                        }
                    }
                }
                else
                {
                    // Flips the box back, so it keeps the state it had before the click and no
                    // command is sent.
                    if (processorCheck.Checked == true)
                    {
                        processorCheck.Checked = false;
                    }
                    else
                    {
                        processorCheck.Checked = true;
                    }
                }
            }
            else if (this.isAltMode)
            {
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                {
                    if (processorCheck.Checked == true)
                    {
                        var result = radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(71596);
                        processorSlider.Enabled = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264422));
                        }
                    }
                    else
                    {
                        var result = radioLink.SendCommand(EmbeddedStrings.ReadString(71605), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(71616);
                        processorSlider.Enabled = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264473));
                        }
                    }
                }
                else
                {
                    if (processorCheck.Checked == true)
                    {
                        processorCheck.Checked = false;
                    }
                    else
                    {
                        processorCheck.Checked = true;
                    }
                }
            }
            else
            {
                // Same structure as the two cases above but with other on and off commands and
                // status strings; the off command and status here are also the ones
                // OnEqualizerClick's last case sends.
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                {
                    if (processorCheck.Checked == true)
                    {
                        var result = radioLink.SendCommand(EmbeddedStrings.ReadString(52258), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(230422);
                        processorSlider.Enabled = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264422));
                        }
                    }
                    else
                    {
                        var result = radioLink.SendCommand(EmbeddedStrings.ReadString(52244), true);
                        prProcessorStatus = EmbeddedStrings.ReadString(230429);
                        processorSlider.Enabled = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264473));
                        }
                    }
                }
                else
                {
                    if (processorCheck.Checked == true)
                    {
                        processorCheck.Checked = false;
                    }
                    else
                    {
                        processorCheck.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same three-way split as OnProcessorClick, but each case keeps state
        /// differently: the first uses the button colour together with prEqualizerStatus and
        /// equalizerIndicator, the second only the button colour, the third only prEqualizerStatus.
        /// </summary>
        private void OnEqualizerClick(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                // Six mdCached values are accepted here against two for the processor; any other
                // value makes the click do nothing, with no command and no colour change.
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491) || mdCached == EmbeddedStrings.ReadString(69509) || mdCached == EmbeddedStrings.ReadString(69518) || mdCached == EmbeddedStrings.ReadString(69572) || mdCached == EmbeddedStrings.ReadString(69590))
                {
                    if (equalizerButton.ForeColor == inactiveColor)
                    {
                        var result = radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
                        equalizerButton.ForeColor = activeColor;
                        equalizerButton.FlatStyle = FlatStyle.Standard;
                        prEqualizerStatus = EmbeddedStrings.ReadString(71625);
                        equalizerIndicator.Visible = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133981));
                        }
                    }
                    else
                    {
                        var result = radioLink.SendCommand(EmbeddedStrings.ReadString(71634), true);
                        equalizerButton.ForeColor = inactiveColor;
                        equalizerButton.FlatStyle = FlatStyle.Popup;
                        // Both directions store the same status string, so in this case
                        // prEqualizerStatus does not record on or off; the button colour does.
                        prEqualizerStatus = EmbeddedStrings.ReadString(71625);
                        equalizerIndicator.Visible = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134026));
                        }
                    }
                }
            }
            else if (this.isAltMode)
            {
                // The colour changes before the command is sent, and neither prEqualizerStatus nor
                // equalizerIndicator is touched in this case.
                if (equalizerButton.ForeColor == inactiveColor)
                {
                    equalizerButton.ForeColor = activeColor;
                    equalizerButton.FlatStyle = FlatStyle.Standard;
                    var result = radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133981));
                    }
                }
                else
                {
                    equalizerButton.ForeColor = inactiveColor;
                    equalizerButton.FlatStyle = FlatStyle.Popup;
                    var result = radioLink.SendCommand(EmbeddedStrings.ReadString(71634), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134026));
                    }
                }
            }
            else
            {
                // Acts only while processorCheck is clear; with it set, the click is ignored. The
                // button colour is not changed on this path.
                if (processorCheck.Checked == false)
                {
                    // The character at index 2 of prEqualizerStatus decides the direction, so the
                    // string needs at least three characters or Substring throws
                    // ArgumentOutOfRangeException; with a status of "abcd" the compared character
                    // is "c".
                    if (prEqualizerStatus.Substring(2, 1) == EmbeddedStrings.ReadString(17654))
                    {
                        // This command and status string are the same ones OnProcessorClick's last
                        // case uses for its off direction.
                        var result = radioLink.SendCommand(EmbeddedStrings.ReadString(52244), true);
                        prEqualizerStatus = EmbeddedStrings.ReadString(230429);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134026));
                        }
                    }
                    else
                    {
                        var result = radioLink.SendCommand(EmbeddedStrings.ReadString(230436), true);
                        prEqualizerStatus = EmbeddedStrings.ReadString(230445);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133981));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Toggles the memory display with DialButton's colour as the state; both directions send
        /// the same command and differ only in the colour, the labels shown and the spoken text.
        /// Any exception raised inside is caught and discarded, leaving whatever changes were
        /// already made.
        /// </summary>
        private void OnMemoryClick(object sender, EventArgs e)
        {
            try
            {
                if (DialButton.ForeColor == inactiveColor)
                {
                    // The colour changes and the command is sent before the channel text is built.
                    // A channel string not yet known leaves the channel label hidden until the
                    // radio reports the channel.
                    DialButton.ForeColor = activeColor;
                    var result1 = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
                    channelCaption.Visible = true;
                    // Substring(2, 3) takes the characters at indexes 2 to 4, which needs a length
                    // of at least 5; a seven-character value such as "abcdefg" shows "cde" after
                    // the prefix.
                    if (mcMemoryChannel != null && mcMemoryChannel.Length >= 5)
                    {
                        channelValue.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
                        channelValue.Visible = true;
                    }
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134075));
                    }
                }
                else
                {
                    DialButton.ForeColor = inactiveColor;
                    // Same command as the switch-on branch; only the local state differs.
                    var result1 = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
                    // Both labels are hidden together, whatever channelValue held before.
                    channelCaption.Visible = false;
                    channelValue.Visible = false;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264528));
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Acts only while DialButton shows activeColor, as OnMemoryClick leaves it when switching
        /// on. Sends one command, waits DelayMilliseconds, then sends four more in a fixed order.
        /// </summary>
        private void OnMemoryStoreClick(object sender, EventArgs e)
        {
            if (DialButton.ForeColor == activeColor)
            {
                var result = radioLink.SendCommand(EmbeddedStrings.ReadString(71645), true);
                // The wait sits between the first command and the rest and runs on the thread that
                // raised the click, so the form does not respond during it.
                Thread.Sleep(DelayMilliseconds);
                // These four commands are the same, in the same order, as the ones
                // OnMemoryRecallClick sends after its wait.
                var result1 = radioLink.SendCommand(EmbeddedStrings.ReadString(67792), true);
                var result2 = radioLink.SendCommand(EmbeddedStrings.ReadString(211090), true);
                var result3 = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), true);
                var result4 = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134151));
                }
            }
        }
        /// <summary>
        /// Mirrors OnMemoryStoreClick with the same DialButton gate, wait and four follow-up
        /// commands; only the first command and the spoken text differ.
        /// </summary>
        private void OnMemoryRecallClick(object sender, EventArgs e)
        {
            if (DialButton.ForeColor == activeColor)
            {
                var result = radioLink.SendCommand(EmbeddedStrings.ReadString(71654), true);
                Thread.Sleep(DelayMilliseconds);
                var result1 = radioLink.SendCommand(EmbeddedStrings.ReadString(67792), true);
                var result2 = radioLink.SendCommand(EmbeddedStrings.ReadString(211090), true);
                var result3 = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), true);
                var result4 = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134204));
                }
            }
        }

    }
}

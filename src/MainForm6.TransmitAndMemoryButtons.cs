/*
 * Click handlers that turn front-panel buttons and check boxes into text commands for the radio
 * through radioLink.SendCommand, each sent with the same true flag. Most toggles keep their on/off
 * state in the control itself, either its ForeColor compared with activeColor or inactiveColor or
 * a check box's Checked value. The chosen state is mirrored into string fields such as biBreakIn,
 * mlMonitorLevel, prProcessorStatus and prEqualizerStatus as "ON" or "OFF". Several handlers first
 * check the cached mode (mdCached or CurrentMode) and do nothing, or send a different command,
 * outside the modes they accept. The two label-cycling handlers advance a button's Text through
 * fixed steps and send the command tied to the new step.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Net.Sockets;
using System.Threading;
using NAudio.Wave;
using System.Speech.Synthesis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Net.NetworkInformation;
using ElmeLix.Properties;
using System.Runtime.ConstrainedExecution;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// The button's color, not a separate flag, holds the toggle state. A button in the active
        /// color goes to the inactive look and sends BI1 with biBreakIn "ON". A button in any other
        /// color goes to the active look and sends BI0 with biBreakIn "OFF".
        /// </summary>
        private void ToggleBreakIn(object sender, EventArgs e)
        {
            if (diagnosticsExportButton.ForeColor == activeColor) { diagnosticsExportButton.ForeColor = inactiveColor; diagnosticsExportButton.FlatStyle = FlatStyle.Popup; string newMessage = radioLink.SendCommand("BI1;", true); biBreakIn = "ON"; }
            else { diagnosticsExportButton.ForeColor = activeColor; diagnosticsExportButton.FlatStyle = FlatStyle.Standard; string newMessage4 = radioLink.SendCommand("BI0;", true); biBreakIn = "OFF"; }
        }

        private void ToggleMonitor(object sender, EventArgs e)
        {
            // Checked is read after the click has already changed it, so this branch keeps the
            // box's current value. ML0000 disables the level slider and ML0001 enables it, so the
            // slider is usable only while the monitor is on.
            if (showGridCheckBox.Checked == false) { showGridCheckBox.Checked = false; string newMessage2 = radioLink.SendCommand("ML0000;", true); mlMonitorLevel = "OFF"; MonitorLevelSlider.Enabled = false; }
            else { showGridCheckBox.Checked = true; string newMessage3 = radioLink.SendCommand("ML0001;", true); mlMonitorLevel = "ON"; MonitorLevelSlider.Enabled = true; }
        }

        private void ToggleConnection(object sender, EventArgs e)
        {
            // As in the other toggles, the current ForeColor decides the direction: active goes to
            // inactive and any other color goes to active.
            if (MainButton.ForeColor == activeColor)
            {
                MainButton.ForeColor = inactiveColor;
                MainButton.FlatStyle = FlatStyle.Popup;

                // This branch is taken only when the stored connection type equals the embedded
                // string exactly. It sends AC002 and then AC111, in that order, before clearing
                // TransmitState.Active.
                if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    radioLink.SendCommand("AC002;", true);
                    radioLink.SendCommand("AC111;", true);
                    TransmitState.Active = false;
                }
                else
                {
                    // Any other connection type sends only AC111, hides the button icon and, when
                    // speech is enabled, cancels any queued speech before announcing.
                    radioLink.SendCommand("AC111;", true);
                    MainButtonIcon.Visible = false;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak("Radio is Tuning");
                    }
                }
            }
            else
            {
                MainButton.ForeColor = activeColor;
                MainButton.FlatStyle = FlatStyle.Standard;

                // The same connection-type test picks the send path here. In this branch
                // TransmitState.Active is set before AC100 is sent. The color and FlatStyle were
                // already set above, so reassigning them leaves the button unchanged.
                if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    TransmitState.Active = true;
                    radioLink.SendCommand("AC100;", true);
                    MainButton.ForeColor = activeColor;
                    MainButton.FlatStyle = FlatStyle.Standard;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);
                    MainButtonIcon.Visible = true;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(71492));
                    }
                }
            }
        }

        private void UpdateTxStatus(object sender, EventArgs e)
        {
            // Nothing happens unless ftSplit is exactly "on", matched with case. compactButton's
            // color then selects FT0 or FT1 and the matching tsTXWStatus text.
            if (ftSplit == "on")
            {
                if (compactButton.ForeColor == inactiveColor)
                {
                    radioLink.SendCommand("FT0;", true);
                    tsTXWStatus = "Radio TX + RX Frequency";
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak("Quick Memory B Quick Memory Bank Has Been Written"); }

                }
                else
                {
                    tsTXWStatus = "Radio W Frequency Only";
                    radioLink.SendCommand("FT1;", true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak("Quick Memory B Read"); }
                }
            }
        }
        private void ToggleProcessor(object sender, EventArgs e)
        {
            // The processor command is sent only in the two modes read from the embedded strings.
            // In either of those modes, the box's Checked value picks PL002 or PL000 and enables
            // or disables SpeedSlider to match.
            if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
            {
                if (autoScrollCheckBox.Checked == true)
                {
                    radioLink.SendCommand("PL002;", true);
                    prProcessorStatus = "ON";
                    SpeedSlider.Enabled = true;
                }
                else
                {
                    radioLink.SendCommand("PL000;", true);
                    prProcessorStatus = "OFF";
                    SpeedSlider.Enabled = false;
                }
            }
            else
            {
                // In any other mode no command is sent, and the box's Checked value is inverted.
                if (autoScrollCheckBox.Checked == true)
                    { autoScrollCheckBox.Checked = false; }
                else
                    { autoScrollCheckBox.Checked = true; }
            }
        }
        private void ToggleEqualizer(object sender, EventArgs e)
        {
            // The equalizer can be switched only in these seven modes. In every other mode the
            // click has no effect, and the button color and prEqualizerStatus stay as they were.
            if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491) || mdCached == EmbeddedStrings.ReadString(69509) || mdCached == EmbeddedStrings.ReadString(69518)
                || mdCached == EmbeddedStrings.ReadString(69572) || mdCached == EmbeddedStrings.ReadString(69590) || mdCached == EmbeddedStrings.ReadString(69599))
            {
                if (diagnosticsClearButton.ForeColor == inactiveColor)
                {
                    radioLink.SendCommand("EX020000001;", true);
                    diagnosticsClearButton.ForeColor = activeColor;
                    diagnosticsClearButton.FlatStyle = FlatStyle.Standard;
                    prEqualizerStatus = "ON";
                }
                else
                {
                    radioLink.SendCommand("EX020000011;", true);
                    diagnosticsClearButton.ForeColor = inactiveColor;
                    diagnosticsClearButton.FlatStyle = FlatStyle.Popup;
                    prEqualizerStatus = "OFF";
                }
            }
        }

        private void ShowMemoryChannel(object sender, EventArgs e)
        {
            try
            {
                // The same embedded command is sent in both directions. Only the button look and
                // the visibility of the channel label differ between them.
                if (ActionButton.ForeColor == inactiveColor)
                {
                    ActionButton.ForeColor = activeColor;
                    ActionButton.FlatStyle = FlatStyle.Standard;

                    string newMessage25 = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
                    // Substring(2, 3) takes the characters at positions 2 to 4, so a value of
                    // "ab123x" shows "MEM:123". If mcMemoryChannel is null or shorter than five
                    // characters, the exception is caught below and the label is left untouched.
                    // The button has already switched to the active look by then.
                    ChannelLabel.Text = "MEM:" + mcMemoryChannel.Substring(2, 3);
                    ChannelLabel.Visible = true;
                }
                else
                {
                    ActionButton.ForeColor = inactiveColor;
                    ActionButton.FlatStyle = FlatStyle.Popup;
                    string newMessage25 = radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
                    ChannelLabel.Visible = false;
                }

            }
            catch (Exception)
            {
            }

        }

        private void ShowIdleNotice(object sender, EventArgs e)
        {
            // OI00 is sent only while ActionButton is in the active color, that is, after
            // ShowMemoryChannel has turned the channel display on.
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand("OI00;", true);
            }
        }

        private void ShowAltNotice(object sender, EventArgs e)
        {
            // Like ShowIdleNotice, OI01 is sent only while ActionButton is active.
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand("OI01;", true);
            }
        }

        private void FlashIndicator(object sender, EventArgs e)
        {
            // Refresh repaints the button in the on color before the send. The half-second
            // Thread.Sleep then runs on the calling thread, which keeps that color on screen
            // before it reverts to inactiveColor.
            logButton.ForeColor = radioLink.ButtonOnColor;
            logButton.Refresh();
            radioLink.SendCommand(EmbeddedStrings.ReadString(71663), true);
            Thread.Sleep(500);
            logButton.ForeColor = inactiveColor;
        }

        private void FlashLed(object sender, EventArgs e)
        {
            // Same flash sequence as FlashIndicator, applied to checkUpdatesButton with a
            // different embedded command.
            checkUpdatesButton.ForeColor = radioLink.ButtonOnColor;
            checkUpdatesButton.Refresh();
            radioLink.SendCommand(EmbeddedStrings.ReadString(71670), true);
            Thread.Sleep(500);
            checkUpdatesButton.ForeColor = inactiveColor;
        }

        private void ShowHelp(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(17808), true);
        }

        private void ShowAbout(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(17797), true);
        }

        private void ShowSettings(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(17819), true);
        }

        private void ShowVersion(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(41005), true);
        }

        private void CycleStatusLabel(object sender, EventArgs e)
        {
            // Outside the one mode read from string 19780, the fixed command 17841 is sent and the
            // button is left untouched.
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
            }
            else
            {
                // Within that mode the button alternates between two labels. When it is active,
                // each click swaps the label and sends the command for the new label. When it is
                // inactive, the label stays and only the command for the current label is resent.
                // If the color is neither of the two or the text matches neither label, nothing is
                // sent.
                bool isActive = duplicateChannelButton.ForeColor == activeColor;
                bool isInactive = duplicateChannelButton.ForeColor == inactiveColor;
                string firstText = EmbeddedStrings.ReadString(8291);
                string secondText = EmbeddedStrings.ReadString(39901);

                if (isActive && duplicateChannelButton.Text == firstText)
                {
                    duplicateChannelButton.Text = secondText;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71677), true);
                }
                else if (isActive && duplicateChannelButton.Text == secondText)
                {
                    duplicateChannelButton.Text = firstText;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
                }
                else if (isInactive && duplicateChannelButton.Text == firstText)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
                }
                else if (isInactive && duplicateChannelButton.Text == secondText)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71677), true);
                }
            }
        }

        private void OnStatusRequested(object sender, EventArgs e)
        {
            // The status text comes from an embedded string and is routed through SetStatusText,
            // which handles calls from any thread.
            SetStatusText(EmbeddedStrings.ReadString(67742));
        }

        private void SetStatusText(string text)
        {
            // Control properties may only be read and changed on the UI thread, so a call from
            // another thread is marshalled back with a blocking Invoke and this call returns.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(SetStatusText), new object[] { text });
                return;
            }

            bool isActive = editChannelButton.ForeColor == activeColor;
            bool isInactive = editChannelButton.ForeColor == inactiveColor;
            string label = editChannelButton.Text;

            // Outside the special mode the label is never changed. The color and label only choose
            // between commands 17830 and 71701, and any combination not listed falls through to
            // 17830.
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                if (isActive && label == EmbeddedStrings.ReadString(71688))
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
                else if (isInactive && label == EmbeddedStrings.ReadString(71688))
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
                else if (isActive && label == EmbeddedStrings.ReadString(8296))
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
                else
                    radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
                return;
            }

            string stepOne = EmbeddedStrings.ReadString(8296);
            string stepTwo = EmbeddedStrings.ReadString(39881);
            string stepThree = EmbeddedStrings.ReadString(69630);
            string stepFour = EmbeddedStrings.ReadString(69652);

            // Within the special mode an active button steps its label one to two to three to four
            // and back to one, sending the command paired with the new step. For example, an
            // active button showing stepTwo becomes stepThree and sends 71701.
            if (isActive && label == stepOne)
            {
                editChannelButton.Text = stepTwo;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71712), true);
            }
            else if (isActive && label == stepTwo)
            {
                editChannelButton.Text = stepThree;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
            }
            else if (isActive && label == stepThree)
            {
                editChannelButton.Text = stepFour;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71723), true);
            }
            else if (isActive && label == stepFour)
            {
                editChannelButton.Text = stepOne;
                radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
            }
            else if (isInactive && label == stepOne)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
            }
            else if (isInactive && label == stepTwo)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(71712), true);
            }
            else if (isInactive && label == stepThree)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
            }
            else if (isInactive && label == stepFour)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(71723), true);
            }
        }
    }
}

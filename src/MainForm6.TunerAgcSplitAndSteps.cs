/*
 * Click handlers that send commands over radioLink and show the radio's state on the form's
 * buttons. Most on/off state lives in the controls themselves: activeColor with FlatStyle.Standard
 * marks on, and inactiveColor with FlatStyle.Popup marks off. Handlers read a button's Text or
 * ForeColor to pick the next command, so a caption or color set anywhere else must stay within the
 * values compared here. Several handlers also copy the chosen state into fields (raAttenuator,
 * AntennaTunerStatus, Agc, ftSplit). Several also pick between two command sets by whether
 * CurrentMode equals string 19780.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm6 : System.Windows.Forms.Form, IRecordStore {

        /// <summary>
        /// The command from string 70638 goes out only while ActionButton shows activeColor, and
        /// always before the band command 70744, so the radio gets them in that order.
        /// </summary>
        private void OnBandSwitchClick(object sender, EventArgs e) {
            if (ActionButton.ForeColor == activeColor) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70744), true);
        }

        /// <summary>
        /// Same prefix rule as OnBandSwitchClick, followed by command 70755.
        /// </summary>
        private void OnModeSwitchClick(object sender, EventArgs e) {
            if (ActionButton.ForeColor == activeColor) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70755), true);
        }

        /// <summary>
        /// Same prefix rule as OnBandSwitchClick, followed by command 70766.
        /// </summary>
        private void OnPowerToggleClick(object sender, EventArgs e) {
            if (ActionButton.ForeColor == activeColor) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70766), true);
        }

        /// <summary>
        /// Sets the idle color and Popup style on all fourteen numbered band buttons, which
        /// restores their look without sending any command. BandButton, with no number, is not
        /// touched here.
        /// </summary>
        private void ApplyIdleButtonStyles() {
            BandButton1.ForeColor = inactiveColor;
            BandButton2.ForeColor = inactiveColor;
            BandButton3.ForeColor = inactiveColor;
            BandButton4.ForeColor = inactiveColor;
            BandButton5.ForeColor = inactiveColor;
            BandButton6.ForeColor = inactiveColor;
            BandButton7.ForeColor = inactiveColor;
            BandButton8.ForeColor = inactiveColor;
            BandButton9.ForeColor = inactiveColor;
            BandButton10.ForeColor = inactiveColor;
            BandButton11.ForeColor = inactiveColor;
            BandButton13.ForeColor = inactiveColor;
            BandButton14.ForeColor = inactiveColor;
            BandButton12.ForeColor = inactiveColor;
            BandButton1.FlatStyle = FlatStyle.Popup;
            BandButton2.FlatStyle = FlatStyle.Popup;
            BandButton3.FlatStyle = FlatStyle.Popup;
            BandButton4.FlatStyle = FlatStyle.Popup;
            BandButton5.FlatStyle = FlatStyle.Popup;
            BandButton6.FlatStyle = FlatStyle.Popup;
            BandButton7.FlatStyle = FlatStyle.Popup;
            BandButton8.FlatStyle = FlatStyle.Popup;
            BandButton9.FlatStyle = FlatStyle.Popup;
            BandButton10.FlatStyle = FlatStyle.Popup;
            BandButton11.FlatStyle = FlatStyle.Popup;
            BandButton13.FlatStyle = FlatStyle.Popup;
            BandButton14.FlatStyle = FlatStyle.Popup;
            BandButton12.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Steps through three captions read from the button's own Text: 69857 goes to 69864, 69864
        /// goes to 69873, and 69873 goes back to 69857. Each step sends its own command. The first
        /// two states show the active look and the last shows idle. A caption outside these three
        /// matches no branch, so the click sends nothing and changes nothing.
        /// </summary>
        private void OnStateCycleClick(object sender, EventArgs e) {
            string text = secondaryStatusButton.Text;
            if (text == EmbeddedStrings.ReadString(69857)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                secondaryStatusButton.Text = EmbeddedStrings.ReadString(69864);
                secondaryStatusButton.ForeColor = activeColor;
                secondaryStatusButton.FlatStyle = FlatStyle.Standard;
            }
            else if (text == EmbeddedStrings.ReadString(69864)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                secondaryStatusButton.Text = EmbeddedStrings.ReadString(69873);
                secondaryStatusButton.ForeColor = activeColor;
                secondaryStatusButton.FlatStyle = FlatStyle.Standard;
            }
            else if (text == EmbeddedStrings.ReadString(69873)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                secondaryStatusButton.Text = EmbeddedStrings.ReadString(69857);
                secondaryStatusButton.ForeColor = inactiveColor;
                secondaryStatusButton.FlatStyle = FlatStyle.Popup;
            }
        }

        /// <summary>
        /// The on/off test uses mainStatusButton's color, and outside mode 19780 the caption is
        /// never changed. Switching modes can therefore leave a caption from the other branch in
        /// place.
        /// </summary>
        private void OnAttenuatorModeClick(object sender, EventArgs e) {
            if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                if (mainStatusButton.ForeColor == inactiveColor) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
                    mainStatusButton.ForeColor = activeColor;
                    mainStatusButton.FlatStyle = FlatStyle.Standard;
                    raAttenuator = EmbeddedStrings.ReadString(69734);
                }
                else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
                    mainStatusButton.ForeColor = inactiveColor;
                    mainStatusButton.FlatStyle = FlatStyle.Popup;
                    raAttenuator = EmbeddedStrings.ReadString(69725);
                }
            }
            else {
                // In mode 19780 a click moves through four steps: from idle to caption 69768, then
                // to 69777, then to 69788, then off with caption 69761. Each step sends its own
                // command and stores a matching raAttenuator value.
                if (mainStatusButton.ForeColor == inactiveColor) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
                    mainStatusButton.ForeColor = activeColor;
                    mainStatusButton.FlatStyle = FlatStyle.Standard;
                    raAttenuator = EmbeddedStrings.ReadString(69734);
                    mainStatusButton.Text = EmbeddedStrings.ReadString(69768);
                }
                else if (mainStatusButton.Text == EmbeddedStrings.ReadString(69768)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70832), true);
                    mainStatusButton.ForeColor = activeColor;
                    mainStatusButton.FlatStyle = FlatStyle.Standard;
                    raAttenuator = EmbeddedStrings.ReadString(69743);
                    mainStatusButton.Text = EmbeddedStrings.ReadString(69777);
                }
                else if (mainStatusButton.Text == EmbeddedStrings.ReadString(69777)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70843), true);
                    mainStatusButton.ForeColor = activeColor;
                    mainStatusButton.FlatStyle = FlatStyle.Standard;
                    raAttenuator = EmbeddedStrings.ReadString(69752);
                    mainStatusButton.Text = EmbeddedStrings.ReadString(69788);
                }
                else {
                    // Reached while the button is active and its caption is neither 69768 nor
                    // 69777, including 69788 and any caption left from the other mode. It sends
                    // the same off command, 70821, as the other mode and restores caption 69761.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
                    mainStatusButton.ForeColor = inactiveColor;
                    mainStatusButton.FlatStyle = FlatStyle.Popup;
                    raAttenuator = EmbeddedStrings.ReadString(69725);
                    mainStatusButton.Text = EmbeddedStrings.ReadString(69761);
                }
            }
        }

        private void OnNoOpClick(object sender, EventArgs e) {
        }

        /// <summary>
        /// Only caption 69821 counts as on. Any other caption, including one not set here, is
        /// treated as off, so the next click sends the on command 70867. Both branches keep Text,
        /// look and AntennaTunerStatus in step.
        /// </summary>
        private void OnAtuToggleClick(object sender, EventArgs e) {
            if (SessionRenameButton.Text == EmbeddedStrings.ReadString(69821)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70854), true);
                SessionRenameButton.Text = EmbeddedStrings.ReadString(69810);
                SessionRenameButton.ForeColor = inactiveColor;
                SessionRenameButton.FlatStyle = FlatStyle.Popup;
                AntennaTunerStatus = EmbeddedStrings.ReadString(69799);
            }
            else {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70867), true);
                SessionRenameButton.Text = EmbeddedStrings.ReadString(69821);
                SessionRenameButton.ForeColor = activeColor;
                SessionRenameButton.FlatStyle = FlatStyle.Standard;
                AntennaTunerStatus = EmbeddedStrings.ReadString(70880);
            }
        }

        /// <summary>
        /// Does work only while SessionRenameButton carries the on caption 69821 set by
        /// OnAtuToggleClick; otherwise it sends nothing.
        /// </summary>
        private void UpdateAtuStatus(object sender, EventArgs e) {
            if (SessionRenameButton.Text == EmbeddedStrings.ReadString(69821)) {
                string response;
                // Outside mode 19780 one fixed command is sent. In that mode the reply to query
                // 70904 (sent with false) is compared with 70923 to choose between commands 70942
                // and 70955.
                if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70891), true);
                }
                else {
                    string status = radioLink.SendCommand(EmbeddedStrings.ReadString(70904), false);
                    if (status == EmbeddedStrings.ReadString(70923)) {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70942), true);
                    }
                    else {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70955), true);
                    }
                }
                // Flashes SessionCloseButton. Update() paints the active look at once, before the
                // idle look is set again. Without that call both changes would happen before any
                // paint and no flash would show.
                SessionCloseButton.ForeColor = activeColor;
                SessionCloseButton.FlatStyle = FlatStyle.Standard;
                SessionCloseButton.Update();
                SessionCloseButton.ForeColor = inactiveColor;
                SessionCloseButton.FlatStyle = FlatStyle.Popup;
            }
        }

        /// <summary>
        /// Cycles the caption through five values: 70492, 70503, 70514, 70525, 70536 and back to
        /// 70492. Unlike the other toggles, the new look is set before the command goes out. Each
        /// step also stores an Agc value. Only the step back to 70492 restores the idle look. An
        /// unknown caption matches no branch and is ignored.
        /// </summary>
        private void OnAgcCycleClick(object sender, EventArgs e) {
            string text = agcButton.Text;
            if (text == EmbeddedStrings.ReadString(70492)) {
                agcButton.Text = EmbeddedStrings.ReadString(70503);
                agcButton.ForeColor = activeColor;
                agcButton.FlatStyle = FlatStyle.Standard;
                radioLink.SendCommand(EmbeddedStrings.ReadString(70968), true);
                Agc = EmbeddedStrings.ReadString(70979);
            }
            else if (text == EmbeddedStrings.ReadString(70503)) {
                agcButton.Text = EmbeddedStrings.ReadString(70514);
                agcButton.ForeColor = activeColor;
                agcButton.FlatStyle = FlatStyle.Standard;
                radioLink.SendCommand(EmbeddedStrings.ReadString(70988), true);
                Agc = EmbeddedStrings.ReadString(70999);
            }
            else if (text == EmbeddedStrings.ReadString(70514)) {
                agcButton.Text = EmbeddedStrings.ReadString(70525);
                agcButton.ForeColor = activeColor;
                agcButton.FlatStyle = FlatStyle.Standard;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71008), true);
                Agc = EmbeddedStrings.ReadString(71019);
            }
            else if (text == EmbeddedStrings.ReadString(70525)) {
                agcButton.Text = EmbeddedStrings.ReadString(70536);
                agcButton.ForeColor = activeColor;
                agcButton.FlatStyle = FlatStyle.Standard;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71028), true);
                Agc = EmbeddedStrings.ReadString(71039);
            }
            else if (text == EmbeddedStrings.ReadString(70536)) {
                agcButton.Text = EmbeddedStrings.ReadString(70492);
                agcButton.ForeColor = inactiveColor;
                agcButton.FlatStyle = FlatStyle.Popup;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71048), true);
                Agc = EmbeddedStrings.ReadString(51903);
            }
        }

        /// <summary>
        /// Refresh() paints the active look first. Thread.Sleep then holds the UI thread for 500 ms
        /// before command 71059 is sent, so the highlight stays on screen for at least that long.
        /// The idle look is painted only after the handler returns.
        /// </summary>
        private void OnPulseAClick(object sender, EventArgs e) {
            gaugeStartButton.ForeColor = activeColor;
            gaugeStartButton.FlatStyle = FlatStyle.Standard;
            gaugeStartButton.Refresh();
            Thread.Sleep(500);
            radioLink.SendCommand(EmbeddedStrings.ReadString(71059), true);
            gaugeStartButton.ForeColor = inactiveColor;
            gaugeStartButton.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same highlight, 500 ms pause and revert as OnPulseAClick, sending command 71066.
        /// </summary>
        private void OnPulseBClick(object sender, EventArgs e) {
            gaugeStopButton.ForeColor = activeColor;
            gaugeStopButton.FlatStyle = FlatStyle.Standard;
            gaugeStopButton.Refresh();
            Thread.Sleep(500);
            radioLink.SendCommand(EmbeddedStrings.ReadString(71066), true);
            gaugeStopButton.ForeColor = inactiveColor;
            gaugeStopButton.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same highlight, 500 ms pause and revert as OnPulseAClick, sending command 71073.
        /// </summary>
        private void OnPulseCClick(object sender, EventArgs e) {
            gaugeResetButton.ForeColor = activeColor;
            gaugeResetButton.FlatStyle = FlatStyle.Standard;
            gaugeResetButton.Refresh();
            Thread.Sleep(500);
            radioLink.SendCommand(EmbeddedStrings.ReadString(71073), true);
            gaugeResetButton.ForeColor = inactiveColor;
            gaugeResetButton.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// The toggle is keyed on overviewResetButton's color: any color other than activeColor
        /// counts as off. Mode 19780 picks a separate pair of commands and ftSplit values. For
        /// example, outside that mode an active button sends 71080, turns idle and stores 71089.
        /// </summary>
        private void OnSplitToggleClick(object sender, EventArgs e) {
            if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                if (overviewResetButton.ForeColor == activeColor) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71080), true);
                    overviewResetButton.ForeColor = inactiveColor;
                    overviewResetButton.FlatStyle = FlatStyle.Popup;
                    ftSplit = EmbeddedStrings.ReadString(71089);
                }
                else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71096), true);
                    overviewResetButton.ForeColor = activeColor;
                    overviewResetButton.FlatStyle = FlatStyle.Standard;
                    ftSplit = EmbeddedStrings.ReadString(71105);
                }
            }
            else {
                if (overviewResetButton.ForeColor == activeColor) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71112), true);
                    overviewResetButton.ForeColor = inactiveColor;
                    overviewResetButton.FlatStyle = FlatStyle.Popup;
                    ftSplit = EmbeddedStrings.ReadString(70624);
                }
                else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71121), true);
                    overviewResetButton.ForeColor = activeColor;
                    overviewResetButton.FlatStyle = FlatStyle.Standard;
                    ftSplit = EmbeddedStrings.ReadString(70631);
                }
            }
        }

        /// <summary>
        /// Sets retryCount to 1 and changes only the look of three buttons: BandButton becomes
        /// active, while CancelButton2 and HelpButton become idle. It sends no command.
        /// </summary>
        private void OnResetClick(object sender, EventArgs e) {
            retryCount = 1;
            BandButton.ForeColor = activeColor;
            BandButton.FlatStyle = FlatStyle.Standard;
            CancelButton2.ForeColor = inactiveColor;
            CancelButton2.FlatStyle = FlatStyle.Popup;
            HelpButton.ForeColor = inactiveColor;
            HelpButton.FlatStyle = FlatStyle.Popup;
        }
    }
}

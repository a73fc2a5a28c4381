/*
 * Handles button clicks on the main form that switch receive states, toggle split operation, pulse
 * two indicator buttons and pick one of three load/save/exit buttons. Every handler follows one
 * pattern: it reads CurrentMode, isAltMode or a button's current colour. It then sends command
 * strings looked up by number in EmbeddedStrings through radioLink, and repaints buttons with
 * activeColor or inactiveColor and a FlatStyle. When the SpeechEnable setting is on, it calls
 * CancelSpeech and then Speak. A button's ForeColor doubles as its on/off state, so repainting a
 * button is what records the new state for the next click.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Always marks RxButton active and ResetButton inactive first, whatever the mode, and then
        /// runs exactly one of four command sequences. CurrentMode is matched by string equality,
        /// so a mode that matches neither of the first two tests falls through to the isAltMode
        /// check and then to the default branch. Within a branch, commands go out in the order
        /// written, each with true as the second argument.
        /// </summary>
        private void UpdateModeDisplay(object sender, EventArgs e)
        {
            this.RxButton.ForeColor = this.activeColor;
            this.RxButton.FlatStyle = FlatStyle.Standard;
            this.ResetButton.ForeColor = this.inactiveColor;
            this.ResetButton.FlatStyle = FlatStyle.Popup;
            // This branch does the same work as ToggleMode, but it makes no speech announcement.
            if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(71059), true);
                // The if/else simply negates isSecondaryMode: false becomes true and true becomes
                // false.
                if (isSecondaryMode)
                {
                    isSecondaryMode = false;
                }
                else
                {
                    isSecondaryMode = true;
                }
                // BuildInfoFrames runs after the flip, so it sees the new isSecondaryMode value
                // rather than the old one.
                this.BuildInfoFrames();
                this.ModeButton.ForeColor = this.inactiveColor;
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                // Unlike the first branch, this one and the two below always set isSecondaryMode
                // to true instead of toggling it.
                isSecondaryMode = true;
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(211182), true);
                // RefreshPanelEnabled later reads the third character of frFunctionRX to choose
                // its commands, so the value stored here decides that choice there.
                frFunctionRX = EmbeddedStrings.ReadString(227505);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(51605), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(51889), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(211168), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
            }
            else if (this.isAltMode)
            {
                // In the alt branch, command 68847 is sent up front only for mode 148357, and
                // again mid-sequence for every mode. For that mode it therefore goes out twice.
                isSecondaryMode = true;
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(68847), true);
                }
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(229649), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(51605), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(67704), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(68847), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(68838), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
                // The two extra commands for mode 148357 are appended only after the shared
                // sequence has been sent.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(229658), true);
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(229671), true);
                }
                // CancelSpeech is called before every Speak call, both here and in the other
                // handlers, and the alt and default branches speak the same message.
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229684));
                }
            }
            else
            {
                // The default branch opens with the same five commands as the alt branch (229649,
                // 51605, 68829 twice, 67704). It then sends its own tail and ends with 68847.
                isSecondaryMode = true;
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(229649), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(51605), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(67704), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(229713), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(229726), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(211593), true);
                this.radioLink.SendCommand(EmbeddedStrings.ReadString(68847), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229684));
                }
            }
        }

        /// <summary>
        /// Toggles using alertButton as the switch: if its ForeColor is activeColor the feature is
        /// turned off, otherwise it is turned on. Three groups of modes each have their own off and
        /// on commands. If CurrentMode matches no group, nothing happens, not even a repaint.
        /// Turning off disables the first three sliders and turning on enables them.
        /// </summary>
        private void RefreshPanelEnabled(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112))
            {
                if (this.alertButton.ForeColor == this.activeColor)
                {
                    this.alertButton.ForeColor = this.inactiveColor;
                    this.alertButton.FlatStyle = FlatStyle.Popup;
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(68528), true);
                    this.firstSlider.Enabled = false;
                    this.secondSlider.Enabled = false;
                    this.thirdSlider.Enabled = false;
                    this.SecondaryStatusButton.FlatStyle = FlatStyle.Popup;
                    this.SecondaryStatusButton.ForeColor = this.inactiveColor;
                }
                else
                {
                    this.alertButton.ForeColor = this.activeColor;
                    this.alertButton.FlatStyle = FlatStyle.Standard;
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(229739), true);
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
                    this.firstSlider.Enabled = true;
                    this.secondSlider.Enabled = true;
                    this.thirdSlider.Enabled = true;
                    this.SecondaryStatusButton.Enabled = true;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                // The off path of this group does more than the other groups. It also highlights
                // groupBButton, enables AudioSlider, fifthSlider and fourthSlider, and finally
                // calls ResetButton.PerformClick, which raises ResetButton's Click event and runs
                // whatever handler is attached to it.
                if (this.alertButton.ForeColor == this.activeColor)
                {
                    this.alertButton.ForeColor = this.inactiveColor;
                    this.alertButton.FlatStyle = FlatStyle.Popup;
                    this.groupBButton.ForeColor = this.activeColor;
                    this.groupBButton.FlatStyle = FlatStyle.Standard;
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(229748), true);
                    this.firstSlider.Enabled = false;
                    this.secondSlider.Enabled = false;
                    this.thirdSlider.Enabled = false;
                    this.AudioSlider.Enabled = true;
                    this.fifthSlider.Enabled = true;
                    this.fourthSlider.Enabled = true;
                    this.ResetButton.PerformClick();
                }
                else
                {
                    this.alertButton.ForeColor = this.activeColor;
                    this.alertButton.FlatStyle = FlatStyle.Standard;
                    // Chooses the on command(s) from the third character of frFunctionRX.
                    // Substring(2, 1) throws ArgumentOutOfRangeException if the string has fewer
                    // than three characters, and NullReferenceException if it is null. If the
                    // character matches, two commands go out; otherwise only 263786 is sent.
                    if (frFunctionRX.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(229759), true);
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(229770), true);
                    }
                    else
                    {
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(263786), true);
                    }
                    this.firstSlider.Enabled = true;
                    this.secondSlider.Enabled = true;
                    this.thirdSlider.Enabled = true;
                    this.SecondaryStatusButton.Enabled = true;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                // In this mode the commands are paired the other way round from the group above.
                // Here 229759 turns the feature off and 229748 plus 229770 turn it on, while in
                // the group above 229748 is the off command.
                if (this.alertButton.ForeColor == this.activeColor)
                {
                    this.alertButton.ForeColor = this.inactiveColor;
                    this.alertButton.FlatStyle = FlatStyle.Popup;
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(229759), true);
                    this.firstSlider.Enabled = false;
                    this.secondSlider.Enabled = false;
                    this.thirdSlider.Enabled = false;
                    this.SecondaryStatusButton.FlatStyle = FlatStyle.Popup;
                    this.SecondaryStatusButton.ForeColor = this.inactiveColor;
                }
                else
                {
                    this.alertButton.ForeColor = this.activeColor;
                    this.alertButton.FlatStyle = FlatStyle.Standard;
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(229748), true);
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(229770), true);
                    this.firstSlider.Enabled = true;
                    this.secondSlider.Enabled = true;
                    this.thirdSlider.Enabled = true;
                    this.SecondaryStatusButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Flips isSecondaryMode, rebuilds the info frames and dims ModeButton, then announces the
        /// change. It does not touch RxButton or ResetButton, which UpdateModeDisplay repaints
        /// before doing the same work.
        /// </summary>
        private void ToggleMode(object sender, EventArgs e)
        {
            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71059), true);
            if (isSecondaryMode)
            {
                isSecondaryMode = false;
            }
            else
            {
                isSecondaryMode = true;
            }
            // BuildInfoFrames is called after the flag changes, so the frames reflect the new
            // state.
            this.BuildInfoFrames();
            this.ModeButton.ForeColor = this.inactiveColor;
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263797));
            }
        }

        /// <summary>
        /// Briefly flashes indicatorOneButton around sending a command. Refresh forces an immediate
        /// repaint; without it the active colour would not be drawn before Thread.Sleep blocks the
        /// UI thread. The sleep freezes the form for 500 ms, so no other clicks or repaints are
        /// handled during that time. The command is sent only after the pause, and then the button
        /// returns to inactiveColor.
        /// </summary>
        private void FlashIndicatorOne(object sender, EventArgs e)
        {
            this.indicatorOneButton.ForeColor = this.activeColor;
            this.indicatorOneButton.Refresh();
            System.Threading.Thread.Sleep(500);
            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71066), true);
            this.indicatorOneButton.ForeColor = this.inactiveColor;
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263834));
            }
        }

        /// <summary>
        /// Same flash, pause, send and restore sequence as FlashIndicatorOne, applied to
        /// indicatorTwoButton with its own command and spoken message.
        /// </summary>
        private void FlashIndicatorTwo(object sender, EventArgs e)
        {
            this.indicatorTwoButton.ForeColor = this.activeColor;
            this.indicatorTwoButton.Refresh();
            System.Threading.Thread.Sleep(500);
            this.radioLink.SendCommand(EmbeddedStrings.ReadString(71073), true);
            this.indicatorTwoButton.ForeColor = this.inactiveColor;
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263881));
            }
        }

        /// <summary>
        /// MemoryButton2's colour is the split state, and isAltMode picks which pair of commands
        /// and which ftSplit values apply. That gives four cases: alt-on, alt-off, normal-on and
        /// normal-off. The spoken messages depend only on the direction: 263928 when turning split
        /// off and 132998 when turning it on, in either mode.
        /// </summary>
        private void ToggleSplit(object sender, EventArgs e)
        {
            if (this.isAltMode)
            {
                if (this.MemoryButton2.ForeColor == this.activeColor)
                {
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(71112), true);
                    this.MemoryButton2.ForeColor = this.inactiveColor;
                    this.MemoryButton2.FlatStyle = FlatStyle.Popup;
                    // ftSplit stores a string copy of the new split state.
                    ftSplit = EmbeddedStrings.ReadString(131733);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263928));
                    }
                }
                else
                {
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(71121), true);
                    this.MemoryButton2.ForeColor = this.activeColor;
                    this.MemoryButton2.FlatStyle = FlatStyle.Standard;
                    ftSplit = EmbeddedStrings.ReadString(131740);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132998));
                    }
                }
            }
            else
            {
                if (this.MemoryButton2.ForeColor == this.activeColor)
                {
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(229781), true);
                    this.MemoryButton2.ForeColor = this.inactiveColor;
                    this.MemoryButton2.FlatStyle = FlatStyle.Popup;
                    // In the non-alt mode ftSplit takes different values (70624 off, 70631 on)
                    // from the alt mode's 131733 and 131740.
                    ftSplit = EmbeddedStrings.ReadString(70624);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263928));
                    }
                }
                else
                {
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(229790), true);
                    this.MemoryButton2.ForeColor = this.activeColor;
                    this.MemoryButton2.FlatStyle = FlatStyle.Standard;
                    ftSplit = EmbeddedStrings.ReadString(70631);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132998));
                    }
                }
            }
        }

        /// <summary>
        /// Makes LoadButton the only one of the three buttons shown as active and sets idleCounter
        /// to 1; the same assignment is repeated a few lines below.
        /// </summary>
        private void SelectFirstTab(object sender, EventArgs e)
        {
            this.idleCounter = 1;
            this.LoadButton.ForeColor = this.activeColor;
            this.LoadButton.FlatStyle = FlatStyle.Standard;
            this.SaveButton.ForeColor = this.inactiveColor;
            this.SaveButton.FlatStyle = FlatStyle.Popup;
            this.ExitButton.ForeColor = this.inactiveColor;
            this.ExitButton.FlatStyle = FlatStyle.Popup;
            this.idleCounter = 1;
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263961));
            }
        }

        /// <summary>
        /// Makes SaveButton the only active one of the three. Where SelectFirstTab sets idleCounter
        /// to 1, this sets it to ChannelCount, so after this call idleCounter equals ChannelCount.
        /// </summary>
        private void SelectSecondTab(object sender, EventArgs e)
        {
            this.idleCounter = ChannelCount;
            this.LoadButton.ForeColor = this.inactiveColor;
            this.LoadButton.FlatStyle = FlatStyle.Popup;
            this.SaveButton.ForeColor = this.activeColor;
            this.SaveButton.FlatStyle = FlatStyle.Standard;
            this.ExitButton.ForeColor = this.inactiveColor;
            this.ExitButton.FlatStyle = FlatStyle.Popup;
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(263998));
            }
        }
    }
}

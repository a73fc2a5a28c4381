/*
 * Event handlers that drive a connected radio through radioLink.SendCommand. Each command text is
 * fetched with EmbeddedStrings.ReadString by numeric key, and the reply string is never examined.
 * Toggle state lives in the controls themselves: a button whose ForeColor equals activeColor
 * counts as on, a label's Visible flag or a checkbox's Checked value does the same, and each
 * handler flips that flag alongside sending the matching command. Several handlers branch on
 * CurrentMode and choose a different command for each group of modes. Some also record their
 * outcome in shared fields of the partial class (ftSplit, lkLock, nrNoiseReductionStatus,
 * nrNoiseReductionSubStatus, BandIndex, IsCompact), and a few speak an announcement when
 * Settings.Default.SpeechEnable is set.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        #region _Events
        /// <summary>
        /// Toggles the volume, tone and squelch sliders on or off together and sends a
        /// mode-specific command pair. EnableSlidersButton's ForeColor is both its display and the
        /// only record of which way to toggle. If CurrentMode matches none of the five compared
        /// strings, nothing is sent and no control changes.
        /// </summary>
        private void UpdateModeControls(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112))
            {
                // An active-colored button means the sliders are currently enabled, so this branch
                // disables them.
                if (EnableSlidersButton.ForeColor == activeColor)
                {
                    EnableSlidersButton.ForeColor = inactiveColor;
                    EnableSlidersButton.FlatStyle = FlatStyle.Popup;
                    // The second argument is true on every SendCommand call in this file, and the
                    // returned string is discarded here as elsewhere.
                    String sVoiceFlag = radioLink.SendCommand(EmbeddedStrings.ReadString(68528), true);
                    VolumeSlider.Enabled = false;
                    ToneSlider.Enabled = false;
                    SquelchSlider.Enabled = false;

                    // Disabling restyles SubModeButton to inactive, while the enabling branch sets
                    // its Enabled to true and leaves its color and style untouched.
                    SubModeButton.FlatStyle = FlatStyle.Popup;
                    SubModeButton.ForeColor = inactiveColor;
                }
                else
                {
                    // The enabling path for this mode group sends two commands, in the order
                    // shown.
                    EnableSlidersButton.ForeColor = activeColor;
                    EnableSlidersButton.FlatStyle = FlatStyle.Standard;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(229739), true);
                    String sVoiceFlag = radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
                    VolumeSlider.Enabled = true;
                    ToneSlider.Enabled = true;
                    SquelchSlider.Enabled = true;
                    SubModeButton.Enabled = true;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                // The second mode group follows the same pattern with its own command keys.
                if (EnableSlidersButton.ForeColor == activeColor)
                {
                    EnableSlidersButton.ForeColor = inactiveColor;
                    EnableSlidersButton.FlatStyle = FlatStyle.Popup;
                    String sVoiceFlag = radioLink.SendCommand(EmbeddedStrings.ReadString(229748), true);
                    VolumeSlider.Enabled = false;
                    ToneSlider.Enabled = false;
                    SquelchSlider.Enabled = false;

                    SubModeButton.FlatStyle = FlatStyle.Popup;
                    SubModeButton.ForeColor = inactiveColor;
                }
                else
                {
                    EnableSlidersButton.ForeColor = activeColor;
                    EnableSlidersButton.FlatStyle = FlatStyle.Standard;
                    // Key 229759 is sent first and 229770 second, both on enabling.
                    String sVoiceFlag = radioLink.SendCommand(EmbeddedStrings.ReadString(229759), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(229770), true);
                    VolumeSlider.Enabled = true;
                    ToneSlider.Enabled = true;
                    SquelchSlider.Enabled = true;
                    SubModeButton.Enabled = true;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {

                // For this single mode the keys are swapped relative to the group above: disabling
                // sends 229759 (the group above sends it on enabling), and enabling sends 229748
                // followed by 229770.
                if (EnableSlidersButton.ForeColor == activeColor)
                {
                    EnableSlidersButton.ForeColor = inactiveColor;
                    EnableSlidersButton.FlatStyle = FlatStyle.Popup;
                    String sVoiceFlag = radioLink.SendCommand(EmbeddedStrings.ReadString(229759), true);
                    VolumeSlider.Enabled = false;
                    ToneSlider.Enabled = false;
                    SquelchSlider.Enabled = false;

                    SubModeButton.FlatStyle = FlatStyle.Popup;
                    SubModeButton.ForeColor = inactiveColor;
                }
                else
                {
                    EnableSlidersButton.ForeColor = activeColor;
                    EnableSlidersButton.FlatStyle = FlatStyle.Standard;
                    String sVoiceFlag = radioLink.SendCommand(EmbeddedStrings.ReadString(229748), true);
                    String sVoiceFlag2 = radioLink.SendCommand(EmbeddedStrings.ReadString(229770), true);
                    VolumeSlider.Enabled = true;
                    ToneSlider.Enabled = true;
                    SquelchSlider.Enabled = true;
                    SubModeButton.Enabled = true;
                }

            }
            
        }

        /// <summary>
        /// Sends one fixed command, then flips IsCompact. BuildFrequencyCommands runs after the
        /// flip, so it sees the new value. The button is always left inactive-colored, whichever
        /// way IsCompact went.
        /// </summary>
        private void ToggleNoiseReduction(object sender, EventArgs e)
        {
            String txtToggle = radioLink.SendCommand(EmbeddedStrings.ReadString(71059), true);
            // The if/else amounts to IsCompact = !IsCompact.
            if (IsCompact)
            {
                IsCompact = false;
            }
            else
            {
                IsCompact = true;
            }
            BuildFrequencyCommands();
            NoiseToggleButton.ForeColor = inactiveColor;
        }

        /// <summary>
        /// Shows a brief flash by coloring the button active, waiting 500 ms on the UI thread,
        /// sending the command and then restoring the inactive color.
        /// </summary>
        private void FlashPttButtonClick(object sender, EventArgs e)
        {
            FlashPttButton.ForeColor = activeColor;
            // Refresh repaints the button right away; otherwise the active color would not be
            // drawn before Sleep blocks the UI thread and would be overwritten before the next
            // paint.
            FlashPttButton.Refresh();
            // The form stays unresponsive for the whole 500 ms, and the command goes out only
            // after the delay.
            Thread.Sleep(500);
            String txtReadFA = radioLink.SendCommand(EmbeddedStrings.ReadString(71066), true);
            FlashPttButton.ForeColor = inactiveColor;
        }

        /// <summary>
        /// Same flash-then-send pattern as FlashPttButtonClick, with a different command key.
        /// </summary>
        private void FlashProbeButtonClick(object sender, EventArgs e)
        {
            FlashProbeButton.ForeColor = activeColor;

            FlashProbeButton.Refresh();
            Thread.Sleep(500);
            String txtReadFT = radioLink.SendCommand(EmbeddedStrings.ReadString(71073), true);
            FlashProbeButton.ForeColor = inactiveColor;
        }

        /// <summary>
        /// Toggles split using SplitButton2's ForeColor as the current state. It also stores a text
        /// marker in ftSplit. The mode compared against key 54332 uses one command pair and ftSplit
        /// pair, and every other mode uses another.
        /// </summary>
        private void UpdateSplitState(object sender, EventArgs e)
        {

            if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (SplitButton2.ForeColor == activeColor)
                {
                    // Turning off in this mode sends the command before restyling the button, and
                    // the reply is not kept.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71112), true);
                    SplitButton2.ForeColor = inactiveColor;
                    SplitButton2.FlatStyle = FlatStyle.Popup;

                    ftSplit = EmbeddedStrings.ReadString(131733);
                }
                else
                {
                    String txtSplitOff = radioLink.SendCommand(EmbeddedStrings.ReadString(71121), true);
                    SplitButton2.ForeColor = activeColor;
                    SplitButton2.FlatStyle = FlatStyle.Standard;

                    ftSplit = EmbeddedStrings.ReadString(131740);
                }
            }
            else
            {
                // In all other modes the same toggle uses keys 229781 and 229790, with ftSplit
                // taken from keys 70624 and 70631.
                if (SplitButton2.ForeColor == activeColor)
                {
                    String txtSplitOn = radioLink.SendCommand(EmbeddedStrings.ReadString(229781), true);
                    SplitButton2.ForeColor = inactiveColor;
                    SplitButton2.FlatStyle = FlatStyle.Popup;
                    
                    ftSplit = EmbeddedStrings.ReadString(70624);
                }
                else
                {
                    String txtSplitOff = radioLink.SendCommand(EmbeddedStrings.ReadString(229790), true);
                    SplitButton2.ForeColor = activeColor;
                    SplitButton2.FlatStyle = FlatStyle.Standard;
                    
                    ftSplit = EmbeddedStrings.ReadString(70631);
                }
            }

        }

        /// <summary>
        /// Sets the tuning step to 1. Each of the three step setters writes BandIndex and leaves
        /// exactly one of the three step buttons active-styled, here StepSmallButton.
        /// </summary>
        private void SetStepOne(object sender, EventArgs e)
        {
            BandIndex = 1;
            StepSmallButton.ForeColor = activeColor;
            StepSmallButton.FlatStyle = FlatStyle.Standard;
            StepLargeButton.ForeColor = inactiveColor;
            StepLargeButton.FlatStyle = FlatStyle.Popup;
            StepOneButton.ForeColor = inactiveColor;
            StepOneButton.FlatStyle = FlatStyle.Popup;
            // BandIndex ends as 1; the second write repeats the first, so the button restyling
            // between them does not change the result.
            BandIndex = 1;
        }

        /// <summary>
        /// BandIndex takes the current value of ScaleFactor, and StepLargeButton becomes the single
        /// active-styled step button.
        /// </summary>
        private void SetStepSmall(object sender, EventArgs e)
        {
            BandIndex = ScaleFactor;
            StepSmallButton.ForeColor = inactiveColor;
            StepSmallButton.FlatStyle = FlatStyle.Popup;
            StepLargeButton.ForeColor = activeColor;
            StepLargeButton.FlatStyle = FlatStyle.Standard;
            StepOneButton.ForeColor = inactiveColor;
            StepOneButton.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// BandIndex takes the current value of LargeStep, and StepOneButton becomes the single
        /// active-styled step button.
        /// </summary>
        private void SetStepLarge(object sender, EventArgs e)
        {
            BandIndex = LargeStep;
            StepOneButton.ForeColor = activeColor;
            StepOneButton.FlatStyle = FlatStyle.Standard;
            StepLargeButton.ForeColor = inactiveColor;
            StepLargeButton.FlatStyle = FlatStyle.Popup;
            StepSmallButton.ForeColor = inactiveColor;
            StepSmallButton.FlatStyle = FlatStyle.Popup;
        }

        #region _Lock Frequency by Hand
        /// <summary>
        /// FirstIndicator's visibility is the lock state: visible means locked, so a click on a
        /// visible indicator hides it and sends the unlock command. lkLock gets a matching text
        /// marker on each path.
        /// </summary>
        private void ToggleLockLabel(object sender, EventArgs e)
        {
            if (FirstIndicator.Visible == true)
            {
                FirstIndicator.Visible = false;
                radioLink.SendCommand(EmbeddedStrings.ReadString(71236), true);
                lkLock = EmbeddedStrings.ReadString(71245);
            }
            else
            {
                FirstIndicator.Visible = true;
                String lockOn = radioLink.SendCommand(EmbeddedStrings.ReadString(71252), true);
                lkLock = EmbeddedStrings.ReadString(71261);
            }
        }
        #endregion

        #region _Lock Power by Hand
        /// <summary>
        /// Same visibility-as-state toggle using NoiseStatusLabel, with its own command keys. It
        /// writes the same lkLock field as ToggleLockLabel, so lkLock holds whatever the most
        /// recently run toggle of the two stored.
        /// </summary>
        private void ToggleNoiseStatusLabel(object sender, EventArgs e)
        {
            if (NoiseStatusLabel.Visible == true)
            {
                NoiseStatusLabel.Visible = false;
                String lockOff = radioLink.SendCommand(EmbeddedStrings.ReadString(71268), true);
                lkLock = EmbeddedStrings.ReadString(71277);
            }
            else
            {
                NoiseStatusLabel.Visible = true;
                String lockOn = radioLink.SendCommand(EmbeddedStrings.ReadString(71284), true);
                lkLock = EmbeddedStrings.ReadString(71293);
            }
        }
        #endregion

        #region _Send CAT
        /// <summary>
        /// Sends one fixed command on every invocation, with no state change and no use of the
        /// reply.
        /// </summary>
        private void AnnounceLock(object sender, EventArgs e)
        {
            String txtSendHex = radioLink.SendCommand(EmbeddedStrings.ReadString(71300), true);
        }
        #endregion

        #region _NR Status
        /// <summary>
        /// Sends a command and then inverts NoiseReductionCheckBox.Checked. A checked box sends key
        /// 71313, which is the key UpdateNoiseReduction sends on its unchecked branches, and an
        /// unchecked box sends 71324.
        /// </summary>
        private void ToggleNoiseReductionCheck(object sender, EventArgs e)
        {
            if (NoiseReductionCheckBox.Checked)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(71313), true);
                NoiseReductionCheckBox.Checked = false;
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(71324), true);
                NoiseReductionCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Pushes the checkbox's current Checked value to the radio; it does not toggle. The first
        /// matching case decides the commands: the mode for key 148357, then IsCompact false, then
        /// IsCompact true with one of three listed modes, then everything else. Only the last three
        /// cases update a status field and re-assign Checked to the value it already holds.
        /// </summary>
        private void UpdateNoiseReduction(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (NoiseReductionCheckBox.Checked == true)
                {
                    // When speech is enabled, CancelSpeech is called before each Speak, and the
                    // announcement text differs between the on and off branches.
                    if (Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133504));
                    }
                    // Within this mode, IsCompact alone chooses between two command keys for the
                    // on state (229799 or 229812).
                    if (IsCompact == false)
                    {
                        String nrStatusOn = radioLink.SendCommand(EmbeddedStrings.ReadString(229799), true);
                    }
                    else
                    {
                        String voicenrStatusOn = radioLink.SendCommand(EmbeddedStrings.ReadString(229812), true);
                    }
                }
                else
                {
                    if (Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229825));
                    }

                    // The off state likewise picks 229896 or 229909 depending on IsCompact.
                    if (IsCompact == false)
                    {
                        String nrStatusOff = radioLink.SendCommand(EmbeddedStrings.ReadString(229896), true);
                    }
                    else
                    {
                        String voicenrStatusOff = radioLink.SendCommand(EmbeddedStrings.ReadString(229909), true);
                    }
                }
            }
            else
            {
                // The non-compact path uses keys 71313/71324 and records nrNoiseReductionStatus
                // from 71335/71344, the same keys the next branch uses.
                if (IsCompact == false)
                {
                    if (NoiseReductionCheckBox.Checked == false)
                    {
                        String txtNRonoff = radioLink.SendCommand(EmbeddedStrings.ReadString(71313), true);
                        nrNoiseReductionStatus = EmbeddedStrings.ReadString(71335);
                        NoiseReductionCheckBox.Checked = false;
                        if (Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133433));
                        }
                    }
                    else
                    {
                        String txtNRonoff = radioLink.SendCommand(EmbeddedStrings.ReadString(71324), true);
                        nrNoiseReductionStatus = EmbeddedStrings.ReadString(71344);
                        NoiseReductionCheckBox.Checked = true;
                        if (Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133504));
                        }
                    }
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (NoiseReductionCheckBox.Checked == false)
                    {
                        String txtNRonoff = radioLink.SendCommand(EmbeddedStrings.ReadString(71313), true);
                        nrNoiseReductionStatus = EmbeddedStrings.ReadString(71335);
                        NoiseReductionCheckBox.Checked = false;
                        if (Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133433));
                        }
                    }
                    else
                    {
                        String txtNRonoff = radioLink.SendCommand(EmbeddedStrings.ReadString(71324), true);
                        nrNoiseReductionStatus = EmbeddedStrings.ReadString(71344);
                        NoiseReductionCheckBox.Checked = true;
                        if (Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133504));
                        }
                    }
                }
                else
                {
                    // Compact in any other mode sends keys 229922/229942 instead. It writes
                    // nrNoiseReductionSubStatus rather than nrNoiseReductionStatus, so the two
                    // fields can hold values from different calls.
                    if (NoiseReductionCheckBox.Checked == false)
                    {
                        String airnrOff = radioLink.SendCommand(EmbeddedStrings.ReadString(229922), true);
                        nrNoiseReductionSubStatus = EmbeddedStrings.ReadString(229933);
                        NoiseReductionCheckBox.Checked = false;
                        if (Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133433));
                        }
                    }
                    else
                    {
                        String airnrOn = radioLink.SendCommand(EmbeddedStrings.ReadString(229942), true);
                        // The on marker here comes from key 211353, outside the 2299xx range used
                        // by the other keys in this branch.
                        nrNoiseReductionSubStatus = EmbeddedStrings.ReadString(211353);
                        NoiseReductionCheckBox.Checked = true;

                        if (Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133504));
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}

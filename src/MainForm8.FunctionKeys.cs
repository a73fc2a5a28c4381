using System;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Main windows form: keyboard shortcuts, transmit toggle and spoken hints
    /// </summary>

    public partial class MainForm8 : Form, IRecordStore
    {
        //
        // OnKeyDown function to process the "Function Keys" and "Arrow Keys" 
        // for the Main Window Form
        //

        #region formMainprocessCmdKey

        /// <summary>
        /// OnkeyDown function to process the "Function Keys" and "Arrow Keys"
        /// for the Main Window Form
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true from a branch swallows the key, so the focused control never sees it.
            // Only keys that match no branch, and Space when space-bar transmit is off, reach the
            // base handler.
            if (keyData == Keys.F9)
            {

                //
                // F9 key = Radio Frequency DOWN steps
                //

                if (FrequencyBox.TextLength == 9)
                {

                    // define shift key for differents steps
                    switch (Convert.ToString(keyValue))
                    {
                        // With a 9-character frequency, index 8 is the last digit. Index 5 is
                        // skipped between the 100 and 1000 steps, so that position is never
                        // treated as a step digit.
                        case "1": cursorPosition = 8; break;
                        case "10": cursorPosition = 7; break;
                        case "100": cursorPosition = 6; break;
                        case "1000": cursorPosition = 4; break;
                        case "10000": cursorPosition = 3; break;
                    }
                }
                else
                {
                    // define shift key for differents steps
                    switch (Convert.ToString(keyValue))
                    {
                        // Any other text length uses positions one higher than the 9-character
                        // table, keeping the same gap. For example, step 1000 is index 4 at length
                        // 9 and index 5 here.
                        case "1": cursorPosition = 9; break;
                        case "10": cursorPosition = 8; break;
                        case "100": cursorPosition = 7; break;
                        case "1000": cursorPosition = 5; break;
                        case "10000": cursorPosition = 4; break;
                    }
                }

                // process frequency DOWN function
                StepFirstBoxFrequency(-1);

                // set this flag of function processed
                return true;
            }
            else if (keyData == Keys.F10)
            {
                //
                // F10 key = Radio Frequency UP steps
                //
                if (FrequencyBox.TextLength == 9)
                {
                    // define shift key for differents steps
                    switch (Convert.ToString(keyValue))
                    {
                        // Same position table as F9, so the up and down keys always change the
                        // same digit.
                        case "1": cursorPosition = 8; break;
                        case "10": cursorPosition = 7; break;
                        case "100": cursorPosition = 6; break;
                        case "1000": cursorPosition = 4; break;
                        case "10000": cursorPosition = 3; break;
                    }
                }
                else
                {
                    // define shift key for differents steps
                    switch (Convert.ToString(keyValue))
                    {
                        case "1": cursorPosition = 9; break;
                        case "10": cursorPosition = 8; break;
                        case "100": cursorPosition = 7; break;
                        case "1000": cursorPosition = 5; break;
                        case "10000": cursorPosition = 4; break;
                    }
                }


                // process frequency UP function
                StepFirstBoxFrequency(1);

                // set this flag of function processed
                return true;
            }
            else if ((keyData == Keys.Add || keyData == Keys.Oemplus))
            {
                //
                // ADD or + key = 10 times more frequency steps up
                //
                switch (Convert.ToString(keyValue))
                {
                    // Only the step size changes here; the frequency is not touched. A value with
                    // no case leaves the step as it is.
                    case "1": keyValue = ChannelCount; break;
                    case "10": keyValue = DelayMilliseconds; break;
                    case "100": keyValue = 1000; break;
                    case "1000": keyValue = 10000; break;
                    // 10000 maps to itself, so repeated presses stop at the largest step.
                    case "10000": keyValue = 10000; break;
                }


                // set this flag of function processed
                return true;
            }
            else if ((keyData == Keys.Subtract || keyData == Keys.OemMinus))
            {
                //
                // SUB or - key = 10 times less frequency steps up
                //
                switch (Convert.ToString(keyValue))
                {
                    // 1 maps to itself, so repeated presses stop at the smallest step. Step 10
                    // also drops straight to 1.
                    case "1": keyValue = 1; break;
                    case "10": keyValue = 1; break;
                    case "100": keyValue = ChannelCount; break;
                    case "1000": keyValue = DelayMilliseconds; break;
                    case "10000": keyValue = 1000; break;
                }


                // set this flag of function processed
                return true;
            }
            else if (keyData == Keys.F1)
            {
                //
                // F1 key action (call F1 macro)
                //

                try
                {
                    // process the string obtained
                    string tempString = ElmeLix.Properties.Settings.Default.F1Macro;
                    // A macro is applied only when its last character is "#". An empty or null
                    // setting throws here, and the catch below still reports the key as handled.
                    if (tempString.Substring(tempString.Length - 1, 1) == "#")
                    {
                        // Macros without the trailing "#" are ignored without any message.
                        SetFormat(tempString);

                    }

                    // set this flag of function processed
                    return true;
                }
                catch (Exception)
                {

                    // set this flag of function processed
                    return true;
                }

            }
            else if (keyData == Keys.F2)
            {
                //
                // F2 key action (call F2 macro)
                //

                try
                {
                    // process the string obtained
                    string tempString = ElmeLix.Properties.Settings.Default.F2Macro;
                    // Same rule as F1: the trailing "#" is required, and an empty or null setting
                    // falls into the catch.
                    if (tempString.Substring(tempString.Length - 1, 1) == "#")
                    {
                        SetFormat(tempString);

                    }

                    // set this flag of function processed
                    return true;
                }
                catch (Exception)
                {

                    // set this flag of function processed
                    return true;
                }

            }
            else if (keyData == Keys.F3)
            {
                //
                // F3 key action (call F3 macro)
                //

                try
                {
                    // process the string obtained
                    string tempString = ElmeLix.Properties.Settings.Default.F3Macro;
                    // Same rule as F1: the trailing "#" is required, and an empty or null setting
                    // falls into the catch.
                    if (tempString.Substring(tempString.Length - 1, 1) == "#")
                    {
                        SetFormat(tempString);

                    }

                    // set this flag of function processed
                    return true;
                }
                catch (Exception)
                {

                    // set this flag of function processed
                    return true;
                }

            }
            else if (keyData == Keys.F4)
            {
                //
                // F4 key action (call F4 macro)
                //

                try
                {
                    // process the string obtained
                    string tempString = ElmeLix.Properties.Settings.Default.F4Macro;
                    // Same rule as F1: the trailing "#" is required, and an empty or null setting
                    // falls into the catch.
                    if (tempString.Substring(tempString.Length - 1, 1) == "#")
                    {
                        SetFormat(tempString);

                    }

                    // set this flag of function processed
                    return true;
                }
                catch (Exception)
                {

                    // set this flag of function processed
                    return true;
                }

            }
            else if (keyData == Keys.F5)
            {
                //
                // F5 key action (call F5 macro)
                //

                try
                {
                    // process the string obtained
                    string tempString = ElmeLix.Properties.Settings.Default.F5Macro;
                    // Same rule as F1: the trailing "#" is required, and an empty or null setting
                    // falls into the catch.
                    if (tempString.Substring(tempString.Length - 1, 1) == "#")
                    {
                        SetFormat(tempString);

                    }

                    // set this flag of function processed
                    return true;
                }
                catch (Exception)
                {

                    // set this flag of function processed
                    return true;
                }

            }
            else if (keyData == Keys.F6)
            {
                //
                // F6 key action (call F6 macro)
                //

                try
                {
                    // process the string obtained
                    string tempString = ElmeLix.Properties.Settings.Default.F6Macro;
                    // Same rule as F1: the trailing "#" is required, and an empty or null setting
                    // falls into the catch.
                    if (tempString.Substring(tempString.Length - 1, 1) == "#")
                    {
                        SetFormat(tempString);

                    }

                    // set this flag of function processed
                    return true;
                }
                catch (Exception)
                {

                    // set this flag of function processed
                    return true;
                }
            }
            else if (keyData == Keys.F7)
            {
                //
                // F7 key action (call F7 macro)
                //

                try
                {
                    // process the string obtained
                    string tempString = ElmeLix.Properties.Settings.Default.F7Macro;
                    // Same rule as F1: the trailing "#" is required, and an empty or null setting
                    // falls into the catch.
                    if (tempString.Substring(tempString.Length - 1, 1) == "#")
                    {
                        SetFormat(tempString);

                    }

                    // set this flag of function processed
                    return true;
                }
                catch (Exception)
                {

                    // set this flag of function processed
                    return true;
                }

            }
            else if (keyData == Keys.F8)
            {
                //
                // F8 key action (call F8 macro)
                //

                try
                {
                    // process the string obtained
                    string tempString = ElmeLix.Properties.Settings.Default.F8Macro;
                    // Same rule as F1: the trailing "#" is required, and an empty or null setting
                    // falls into the catch.
                    if (tempString.Substring(tempString.Length - 1, 1) == "#")
                    {
                        SetFormat(tempString);

                    }

                    // set this flag of function processed
                    return true;
                }
                catch (Exception)
                {

                    // set this flag of function processed
                    return true;
                }

            }
            else if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
            {
                // This check sits after every other key, so the function keys and +/- keep working
                // whatever this setting is. With the setting off, Space passes to the base
                // handler.
                if (keyData == Keys.Space)
                {
                    // The two connection types send different commands and record the transmit
                    // state in different places.
                    if (ElmeLix.Properties.Settings.Default.ConnectionType == "TCP")
                    {
                        // Over TCP the state goes into TransmitState before the command is sent,
                        // and the indicator is left alone.
                        TransmitState.Active = true;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(40800), true);
                        return true;
                    }
                    else
                    {
                        // On other connections the indicator is shown after sending, and
                        // TransmitState is not set.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);
                        BlinkIndicator.Visible = true;
                        return true;
                    }
                }
            }

            // Keys not handled above keep their normal Windows Forms processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        // ---------------------------------------------------------------- //
        // Main Windows Main Screen Controls // //
        // ---------------------------------------------------------------- //
        #region FormMainScreenControls

        // Keyboard events forwarded to the shortcut handler
        private void HandleKeyDown3(object sender, KeyEventArgs e)
        {
            // All three key events share one handler, so it receives both key-down and key-up for
            // the same press.
            HandleShortcutKey(sender, e);
        }

        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            HandleShortcutKey(sender, e);
        }

        private void HandleKeyPress(object sender, KeyEventArgs e)
        {
            HandleShortcutKey(sender, e);
        }

        //
        // Cycle the button through its three states,
        // only in the modes that use it
        //
        private void ToggleButtonClick(object sender, EventArgs e)
        {
            // The button only cycles in these four modes. In any other mode it is just drawn as
            // inactive.
            if ((mdMode == EmbeddedStrings.ReadString(23453)) || (mdMode == EmbeddedStrings.ReadString(39806)) ||
                (mdMode == EmbeddedStrings.ReadString(39811)) || (mdMode == EmbeddedStrings.ReadString(69116)))
            {
                // These two lines set the active look before the text is checked. If the text
                // matches none of the three states, the button still looks active, but no command
                // is sent and its text stays the same.
                ModeButton.ForeColor = activeColor;
                ModeButton.FlatStyle = FlatStyle.Standard;

                // The button text holds the state, and each click moves it one step: the state
                // here goes to the next one, that one to a third, and the third back to this one.
                if (ModeButton.Text == EmbeddedStrings.ReadString(149513))
                {
                    ModeButton.ForeColor = activeColor;
                    ModeButton.FlatStyle = FlatStyle.Standard;
                    // The text is changed before the command is sent, so the next click moves on
                    // even if sending fails.
                    ModeButton.Text = EmbeddedStrings.ReadString(78316);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71163), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        // TTS Instruction
                        SpeechAnnouncer.CancelSpeech(); // Stop voice message
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266018)); // Send the voice message
                    }
                }
                else if (ModeButton.Text == EmbeddedStrings.ReadString(78316))
                {
                    ModeButton.ForeColor = activeColor;
                    ModeButton.FlatStyle = FlatStyle.Standard;
                    ModeButton.Text = EmbeddedStrings.ReadString(130151);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71174), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        // TTS Instruction
                        SpeechAnnouncer.CancelSpeech(); // Stop voice message
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266121)); // Send the voice message
                    }
                }
                else if (ModeButton.Text == EmbeddedStrings.ReadString(130151))
                {
                    // Only the third state returns the button to its inactive look, so the other
                    // two states both look active.
                    ModeButton.ForeColor = inactiveColor;
                    ModeButton.FlatStyle = FlatStyle.Popup;
                    ModeButton.Text = EmbeddedStrings.ReadString(149513);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        // TTS Instruction
                        SpeechAnnouncer.CancelSpeech(); // Stop voice message
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266222)); // Send the voice message
                    }
                }
            }
            else
            {
                // Outside the supported modes, a click only resets the look and sends nothing to
                // the radio.
                ModeButton.ForeColor = inactiveColor;
                ModeButton.FlatStyle = FlatStyle.Popup;
            }
        }

        // Spoken hint
        private void SpeakStatus(object sender, EventArgs e)
        {
            // When speech is turned off, this hint does nothing.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
            {
                // TTS Instruction
                SpeechAnnouncer.CancelSpeech(); // Stop voice message
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266892)); // Send the voice message

            }
        }

        // Spoken hint
        private void SpeakHelp(object sender, EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
            {
                // TTS Instruction
                SpeechAnnouncer.CancelSpeech(); // Stop voice message
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266822)); // Send the voice message

            }
        }

        #endregion // Main Windows Main Screen Controls
    }
}

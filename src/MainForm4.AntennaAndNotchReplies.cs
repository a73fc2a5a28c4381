/*
 * Turns short text messages into button and label styling on the form, plus a few boolean flags.
 * Each method takes a string `arg` and matches a fixed prefix, or the characters at index 2,
 * against values from `EmbeddedStrings.ReadString`. If the call comes from another thread, the
 * method first re-invokes itself on the UI thread. `UpdateAntennaStatus` chooses between a
 * 4-character and a 5-character prefix based on `CurrentMode`, and within each it splits on
 * `IsCompact`. `UpdateRxButtonState` repeats the compact-mode band mapping on its own. The two
 * `Apply*` methods style `autoNotchButton`, `autoNotchLabel` and `breakInButton`, and they run
 * whether or not `IsActive` is set.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Styles `bandTextBox` from the prefix of `arg`, and on the 5-character path also styles
        /// `powerButton` and sets one `rxAntennaN` or `rxSubAntennaN` flag. If no branch matches,
        /// nothing changes, so the controls keep their previous look. `arg` needs at least 4
        /// characters on the 4-character path and at least 5 on the other path, or `Substring`
        /// throws `ArgumentOutOfRangeException`.
        /// </summary>
        private void UpdateAntennaStatus(string arg)
        {
            // `IsActive` is tested before marshaling to the UI thread. Because `Invoke` calls this
            // same method, the test runs a second time on the UI thread. If `IsActive` is not
            // true, the message is dropped without any effect.
            if (IsActive == true)
            {
                if (InvokeRequired)
                {
                    // `Invoke` is synchronous, so the calling thread waits until the UI thread has
                    // finished this update.
                    Invoke(new Action<string>(UpdateAntennaStatus), arg);
                }
                else
                {
                    // When `CurrentMode` equals either of the two mode strings, only the first 4
                    // characters are compared and only `bandTextBox` is touched. Any other mode
                    // uses the 5-character branch, which also drives `powerButton` and the antenna
                    // flags.
                    if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                    {
                        // When `IsCompact` is false, each band has a single accepted code and a
                        // guard on character 2 applies. The compact path accepts two codes per
                        // band and has no such guard.
                        if (IsCompact == false)
                        {
                            // Messages whose character at index 2 equals this value are ignored.
                            // For `arg` "abcde", the character tested is "c".
                            if (arg.Substring(2, 1) != EmbeddedStrings.ReadString(17677))
                            {
                                // With `arg` "abcde", `command` is "abcd". The three codes below
                                // map, in order, to the same three band texts used throughout this
                                // file.
                                string command = arg.Substring(0, 4);
                                if (command == EmbeddedStrings.ReadString(227747))
                                {
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(111005);
                                }
                                else if (command == EmbeddedStrings.ReadString(227756))
                                {
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(128654);
                                }
                                else if (command == EmbeddedStrings.ReadString(227765))
                                {
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(128700);
                                }
                            }
                        }
                        else
                        {
                            // Compact mode has no character-2 guard, so any `arg` of 4 or more
                            // characters is matched.
                            string command = arg.Substring(0, 4);
                            // Each band accepts its non-compact code or an alternate. The
                            // alternates here (227774, 227783, 211211) are exactly the codes
                            // `UpdateRxButtonState` checks, so both methods set the same band text
                            // for them.
                            if (command == EmbeddedStrings.ReadString(227747) || command == EmbeddedStrings.ReadString(227774))
                            {
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(111005);
                            }
                            else if (command == EmbeddedStrings.ReadString(227756) || command == EmbeddedStrings.ReadString(227783))
                            {
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(128654);
                            }
                            else if (command == EmbeddedStrings.ReadString(227765) || command == EmbeddedStrings.ReadString(211211))
                            {
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(128700);
                            }
                        }
                    }
                    else
                    {
                        // Outside the two special modes, non-compact input updates the
                        // `rxAntenna1`–`rxAntenna4` flags. Compact input updates the separate
                        // `rxSubAntenna1`–`rxSubAntenna4` flags, so the two sets never overwrite
                        // each other.
                        if (IsCompact == false)
                        {
                            // This is the same character-2 guard as in the 4-character branch. It
                            // is checked before the 5-character `Substring`, so a 3- or
                            // 4-character `arg` throws only if it gets past this test.
                            if (arg.Substring(2, 1) != EmbeddedStrings.ReadString(17677))
                            {
                                // With `arg` "abcdef", `command` is "abcde". There are eight
                                // codes: the first four clear a flag and the last four set one,
                                // and they pair by band position 1–4.
                                string command = arg.Substring(0, 5);
                                if (command == EmbeddedStrings.ReadString(227792))
                                {
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(111005);
                                    // The power button's style follows the flag set on the line
                                    // below: inactive colour with `Popup` when the flag is false,
                                    // active colour with `Standard` when it is true.
                                    powerButton.ForeColor = inactiveColor;
                                    powerButton.FlatStyle = FlatStyle.Popup;
                                    rxAntenna1 = false;
                                }
                                else if (command == EmbeddedStrings.ReadString(227803))
                                {
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(128654);
                                    powerButton.ForeColor = inactiveColor;
                                    powerButton.FlatStyle = FlatStyle.Popup;
                                    rxAntenna2 = false;
                                }
                                else if (command == EmbeddedStrings.ReadString(227814))
                                {
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(128700);
                                    powerButton.ForeColor = inactiveColor;
                                    powerButton.FlatStyle = FlatStyle.Popup;
                                    rxAntenna3 = false;
                                }
                                else if (command == EmbeddedStrings.ReadString(227825))
                                {
                                    // This is the fourth band text, which only the 5-character
                                    // branches can produce. The 4-character branch covers just
                                    // three bands.
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(128746);
                                    powerButton.ForeColor = inactiveColor;
                                    powerButton.FlatStyle = FlatStyle.Popup;
                                    rxAntenna4 = false;
                                }
                                else if (command == EmbeddedStrings.ReadString(227836))
                                {
                                    // This starts the second group of four codes. It uses the same
                                    // band texts as the first group but sets the flag to true and
                                    // gives `powerButton` the active look.
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(111005);
                                    powerButton.ForeColor = activeColor;
                                    powerButton.FlatStyle = FlatStyle.Standard;
                                    rxAntenna1 = true;
                                }
                                else if (command == EmbeddedStrings.ReadString(227847))
                                {
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(128654);
                                    powerButton.ForeColor = activeColor;
                                    powerButton.FlatStyle = FlatStyle.Standard;
                                    rxAntenna2 = true;
                                }
                                else if (command == EmbeddedStrings.ReadString(227858))
                                {
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(128700);
                                    powerButton.ForeColor = activeColor;
                                    powerButton.FlatStyle = FlatStyle.Standard;
                                    rxAntenna3 = true;
                                }
                                else if (command == EmbeddedStrings.ReadString(227869))
                                {
                                    bandTextBox.ForeColor = activeColor;
                                    bandTextBox.FlatStyle = FlatStyle.Standard;
                                    bandTextBox.Text = EmbeddedStrings.ReadString(128746);
                                    powerButton.ForeColor = activeColor;
                                    powerButton.FlatStyle = FlatStyle.Standard;
                                    rxAntenna4 = true;
                                }
                            }
                        }
                        else
                        {
                            // The compact 5-character path has no character-2 guard. It matches
                            // eight codes of its own, separate from the non-compact set, and still
                            // pairs each band with one text.
                            string command = arg.Substring(0, 5);
                            if (command == EmbeddedStrings.ReadString(227880))
                            {
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(111005);
                                powerButton.ForeColor = inactiveColor;
                                powerButton.FlatStyle = FlatStyle.Popup;
                                // Only the `rxSubAntenna` flags change here. The matching
                                // `rxAntenna` flag keeps whatever value it already had.
                                rxSubAntenna1 = false;
                            }
                            else if (command == EmbeddedStrings.ReadString(227891))
                            {
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(128654);
                                powerButton.ForeColor = inactiveColor;
                                powerButton.FlatStyle = FlatStyle.Popup;
                                rxSubAntenna2 = false;
                            }
                            else if (command == EmbeddedStrings.ReadString(227902))
                            {
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(128700);
                                powerButton.ForeColor = inactiveColor;
                                powerButton.FlatStyle = FlatStyle.Popup;
                                rxSubAntenna3 = false;
                            }
                            else if (command == EmbeddedStrings.ReadString(227913))
                            {
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(128746);
                                powerButton.ForeColor = inactiveColor;
                                powerButton.FlatStyle = FlatStyle.Popup;
                                rxSubAntenna4 = false;
                            }
                            else if (command == EmbeddedStrings.ReadString(227924))
                            {
                                // Turning a sub-antenna flag on mirrors the non-compact "on"
                                // branches: `powerButton` gets the active colour and `Standard`
                                // style.
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(111005);
                                powerButton.ForeColor = activeColor;
                                powerButton.FlatStyle = FlatStyle.Standard;
                                rxSubAntenna1 = true;
                            }
                            else if (command == EmbeddedStrings.ReadString(227935))
                            {
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(128654);
                                powerButton.ForeColor = activeColor;
                                powerButton.FlatStyle = FlatStyle.Standard;
                                rxSubAntenna2 = true;
                            }
                            else if (command == EmbeddedStrings.ReadString(227946))
                            {
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(128700);
                                powerButton.ForeColor = activeColor;
                                powerButton.FlatStyle = FlatStyle.Standard;
                                rxSubAntenna3 = true;
                            }
                            else if (command == EmbeddedStrings.ReadString(227957))
                            {
                                bandTextBox.ForeColor = activeColor;
                                bandTextBox.FlatStyle = FlatStyle.Standard;
                                bandTextBox.Text = EmbeddedStrings.ReadString(128746);
                                powerButton.ForeColor = activeColor;
                                powerButton.FlatStyle = FlatStyle.Standard;
                                rxSubAntenna4 = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets `bandTextBox` from the first 4 characters of `arg`, using only the three alternate
        /// codes the compact branch of `UpdateAntennaStatus` also accepts. It ignores `CurrentMode`
        /// and `IsCompact`. `arg` must have at least 4 characters, and an unmatched code leaves the
        /// control unchanged.
        /// </summary>
        private void UpdateRxButtonState(string arg)
        {
            if (IsActive == true)
            {
                if (InvokeRequired)
                {
                    // Passing `arg` inside an `object[]` fills `Invoke`'s `params` argument
                    // exactly as passing `arg` directly does in the other methods.
                    Invoke(new Action<string>(UpdateRxButtonState), new object[] { arg });
                }
                else
                {
                    // There is no character-2 guard, so every message of 4 or more characters is
                    // compared against the three codes.
                    string command = arg.Substring(0, 4);
                    if (command == EmbeddedStrings.ReadString(227774))
                    {
                        bandTextBox.ForeColor = activeColor;
                        bandTextBox.FlatStyle = FlatStyle.Standard;
                        bandTextBox.Text = EmbeddedStrings.ReadString(111005);
                    }
                    else if (command == EmbeddedStrings.ReadString(227783))
                    {
                        bandTextBox.ForeColor = activeColor;
                        bandTextBox.FlatStyle = FlatStyle.Standard;
                        bandTextBox.Text = EmbeddedStrings.ReadString(128654);
                    }
                    else if (command == EmbeddedStrings.ReadString(211211))
                    {
                        bandTextBox.ForeColor = activeColor;
                        bandTextBox.FlatStyle = FlatStyle.Standard;
                        bandTextBox.Text = EmbeddedStrings.ReadString(128700);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the auto-notch button style and label visibility from the two characters at index
        /// 2–3 of `arg`. Unlike the band methods, it does not check `IsActive`, and its else branch
        /// means every message that gets past the guard sets the controls one way or the other.
        /// </summary>
        private void ApplyWarningVisibility(string arg)
        {
            // `arg` is handed to the UI-thread call unchanged, and all reading of it happens
            // there.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ApplyWarningVisibility), arg);
            }
            else
            {
                // In non-compact mode, one two-character value means "off". In compact mode, a
                // second value means "off" as well.
                if (IsCompact == false)
                {
                    // If character 2 equals the guard value, the message is skipped and both
                    // auto-notch controls keep their current state. Otherwise `arg` needs at least
                    // 4 characters for the test below.
                    if (arg.Substring(2, 1) != EmbeddedStrings.ReadString(17677))
                    {
                        // With `arg` "abcd", the pair compared is "cd". A match hides the label
                        // and shows the button as inactive; any other pair shows the label and
                        // marks the button active.
                        if (arg.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                        {
                            autoNotchButton.ForeColor = inactiveColor;
                            autoNotchButton.FlatStyle = FlatStyle.Popup;
                            autoNotchLabel.Visible = false;
                        }
                        else
                        {
                            autoNotchButton.ForeColor = activeColor;
                            autoNotchButton.FlatStyle = FlatStyle.Standard;
                            autoNotchLabel.Visible = true;
                        }
                    }
                }
                else
                {
                    // Compact mode has no guard, so `arg` must always have at least 4 characters.
                    // Two different pairs both give the off state, and every other pair gives the
                    // on state.
                    if (arg.Substring(2, 2) == EmbeddedStrings.ReadString(53300) || arg.Substring(2, 2) == EmbeddedStrings.ReadString(17646))
                    {
                        autoNotchButton.ForeColor = inactiveColor;
                        autoNotchButton.FlatStyle = FlatStyle.Popup;
                        autoNotchLabel.Visible = false;
                    }
                    else
                    {
                        autoNotchButton.ForeColor = activeColor;
                        autoNotchButton.FlatStyle = FlatStyle.Standard;
                        autoNotchLabel.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets `breakInButton` from the single character at index 2, so `arg` needs at least 3
        /// characters. It does not check `IsActive` or `IsCompact`.
        /// </summary>
        private void ApplyStatusButtonStyle(string arg)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ApplyStatusButtonStyle), arg);
            }
            else
            {
                // Matching the value gives the inactive colour with `Popup` style. Any other
                // character, for `arg` "abc" the "c", gives the active colour with `Standard`
                // style.
                if (arg.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                {
                    breakInButton.ForeColor = inactiveColor;
                    breakInButton.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    breakInButton.ForeColor = activeColor;
                    breakInButton.FlatStyle = FlatStyle.Standard;
                }
            }
        }
    }
}

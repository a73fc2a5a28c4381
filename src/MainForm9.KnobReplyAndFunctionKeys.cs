/*
 * Handles the radio's binary replies and the form's hotkeys. ProcessReply moves each serial-thread
 * reply onto the UI thread. When byte 1 is 117, it decodes a signed step from bytes 2 and 3. It
 * then places cursorIndex or caretIndex according to the current step size and the text length,
 * and routes the step by HelpText to AdjustFrequency, AdjustFrequency2 or a command sent through
 * radioLink. ProcessCmdKey applies the same cursor placement for F9/F10 single steps, cycles
 * activeRadioIndex with plus and minus, replays stored F1–F8 macros through SetFormat, and can
 * send a transmit command on Space. The click handlers call SetPrefix only in one mode.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Invoke is synchronous, so the serial thread waits until the UI-thread pass of this
        /// method has finished before reading further data.
        /// </summary>
        private void ProcessReply(byte[] reply)
        {
            if (this.InvokeRequired == true)
            {
                //  Received data events are running on the serial port's thread - so invoke the main thread to handle the actions
                this.Invoke(new Action<byte[]>(ProcessReply), new object[] { reply });
            }
            else
            {
                // Only replies whose second byte is 117 are acted on; these reads reach index 3,
                // so such a reply must hold at least four bytes or indexing throws
                // IndexOutOfRangeException.
                if (reply[1] == 117)
                {
                    int offset;

                    // Bytes 2 and 3 form a little-endian 16-bit value. A high byte below 16 is
                    // taken as positive, e.g. 5 and 1 give 5 + 256 = 261. Any higher high byte is
                    // read as two's complement, e.g. 251 and 255 give 65531, then (65536 - 65531)
                    // * -1 = -5.
                    if (reply[2 + 1] < 16)
                    {
                        offset = (reply[2] + reply[2 + 1] * 256);
                    }
                    else

                        offset = ((65536 - (reply[2] + reply[2 + 1] * 256)) * -1);

                    // Before the step is applied, the edit position is set from the current step
                    // size. activeRadioIndex is turned into its decimal text and compared in order
                    // against five stored strings; the first match wins, and no match leaves the
                    // index unchanged. A nine-character box uses positions one lower than any
                    // other length, e.g. the first match gives 8 here but 9 in the next branch.
                    if (HelpText == EmbeddedStrings.ReadString(76515) &&
                        frequencyBox.TextLength == 9)
                    {
                        string step = Convert.ToString(activeRadioIndex);
                        if (step == EmbeddedStrings.ReadString(17677))
                            cursorIndex = 8;
                        else if (step == EmbeddedStrings.ReadString(17646))
                            cursorIndex = 7;
                        else if (step == EmbeddedStrings.ReadString(24200))
                            cursorIndex = 6;
                        else if (step == EmbeddedStrings.ReadString(24985))
                            cursorIndex = 4;
                        else if (step == EmbeddedStrings.ReadString(60272))
                            cursorIndex = 3;
                    }
                    else if (HelpText == EmbeddedStrings.ReadString(76515))
                    {
                        // Same mapping as above for every frequencyBox length other than nine,
                        // each position one higher.
                        string step = Convert.ToString(activeRadioIndex);
                        if (step == EmbeddedStrings.ReadString(17677))
                            cursorIndex = 9;
                        else if (step == EmbeddedStrings.ReadString(17646))
                            cursorIndex = 8;
                        else if (step == EmbeddedStrings.ReadString(24200))
                            cursorIndex = 7;
                        else if (step == EmbeddedStrings.ReadString(24985))
                            cursorIndex = 5;
                        else if (step == EmbeddedStrings.ReadString(60272))
                            cursorIndex = 4;
                    }
                    else if (HelpText == EmbeddedStrings.ReadString(76524) &&
                        NameTextBox.TextLength == 9)
                    {
                        // Same placement for the second HelpText value, but it reads NameTextBox's
                        // length and writes caretIndex instead of cursorIndex.
                        string step = Convert.ToString(activeRadioIndex);
                        if (step == EmbeddedStrings.ReadString(17677))
                            caretIndex = 8;
                        else if (step == EmbeddedStrings.ReadString(17646))
                            caretIndex = 7;
                        else if (step == EmbeddedStrings.ReadString(24200))
                            caretIndex = 6;
                        else if (step == EmbeddedStrings.ReadString(24985))
                            caretIndex = 4;
                        else if (step == EmbeddedStrings.ReadString(60272))
                            caretIndex = 3;
                    }
                    else if (HelpText == EmbeddedStrings.ReadString(76524))
                    {
                        // NameTextBox lengths other than nine get positions one higher, matching
                        // the frequencyBox scheme.
                        string step = Convert.ToString(activeRadioIndex);
                        if (step == EmbeddedStrings.ReadString(17677))
                            caretIndex = 9;
                        else if (step == EmbeddedStrings.ReadString(17646))
                            caretIndex = 8;
                        else if (step == EmbeddedStrings.ReadString(24200))
                            caretIndex = 7;
                        else if (step == EmbeddedStrings.ReadString(24985))
                            caretIndex = 5;
                        else if (step == EmbeddedStrings.ReadString(60272))
                            caretIndex = 4;
                    }

                    // The HelpText checks here repeat those above, so the index set a moment ago
                    // is already in place when the matching adjust call runs.
                    if (HelpText == EmbeddedStrings.ReadString(76515))
                    {
                        AdjustFrequency(offset);
                    }
                    else if (HelpText == EmbeddedStrings.ReadString(76524))
                    {
                        AdjustFrequency2(offset);
                    }
                    else if (HelpText == EmbeddedStrings.ReadString(76533))
                    {
                        // Here the step is only sent when one of the two filter buttons shows
                        // activeColor; otherwise the decoded offset is dropped.
                        if ((this.FilterClearButton.ForeColor == activeColor) ||
                           (this.FilterApplyButton.ForeColor == activeColor))
                        {
                            // Zero counts as positive. The command prefix is chosen by sign, and
                            // only the magnitude is sent.
                            if (offset >= 0)
                            {
                                // The magnitude is zero-padded to four digits, e.g. -7 becomes
                                // "0007" after the negative prefix. PadLeft never truncates, so
                                // 12345 is sent as five digits. The same trailing string closes
                                // both forms and is also what macros must end with.
                                string answer = radioLink.SendCommand(EmbeddedStrings.ReadString(75606) +
                                    Convert.ToString(Math.Abs(offset)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                            }
                            else
                            {
                                string answer = radioLink.SendCommand(EmbeddedStrings.ReadString(75611) +
                                    Convert.ToString(Math.Abs(offset)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                            };
                        };
                    };
                };
            };
        }
        private void DispatchReply(byte[] reply)
        {
            if (this.InvokeRequired)
            {
                // Received data events are running on the serial port's thread - so invoke the main thread to
                // handle the actions
                this.Invoke(new Action<byte[]>(DispatchReply), new object[] { reply });
            };
        }

        /// <summary>
        /// Runs before the focused control sees the key. Returning true marks the key as handled;
        /// other keys go to the base class. keyData includes modifier flags, so every equality test
        /// below matches the bare key only, and Shift+F9, for example, falls through.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F9 first positions cursorIndex for the frequencyBox length, then steps down by one.
            if (keyData == Keys.F9)
            {
                // The three lengths are tested in this order (11, DigitCount, 9), and the first
                // equal one is used. Any other length leaves cursorIndex as it was before the
                // step.
                if (frequencyBox.TextLength == 11)
                {
                    string step = Convert.ToString(activeRadioIndex);
                    // For 11 characters, the first matching step string uses DigitCount and the
                    // rest run 9, 8, 6, 5, which is one more than the DigitCount-length branch
                    // below.
                    if (step == EmbeddedStrings.ReadString(17677))
                        cursorIndex = DigitCount;
                    else if (step == EmbeddedStrings.ReadString(17646))
                        cursorIndex = 9;
                    else if (step == EmbeddedStrings.ReadString(24200))
                        cursorIndex = 8;
                    else if (step == EmbeddedStrings.ReadString(24985))
                        cursorIndex = 6;
                    else if (step == EmbeddedStrings.ReadString(60272))
                        cursorIndex = 5;
                }
                else if (frequencyBox.TextLength == DigitCount)
                {
                    string step = Convert.ToString(activeRadioIndex);
                    if (step == EmbeddedStrings.ReadString(17677))
                        cursorIndex = 9;
                    else if (step == EmbeddedStrings.ReadString(17646))
                        cursorIndex = 8;
                    else if (step == EmbeddedStrings.ReadString(24200))
                        cursorIndex = 7;
                    else if (step == EmbeddedStrings.ReadString(24985))
                        cursorIndex = 5;
                    else if (step == EmbeddedStrings.ReadString(60272))
                        cursorIndex = 4;
                }
                else if (frequencyBox.TextLength == 9)
                {
                    string step = Convert.ToString(activeRadioIndex);
                    if (step == EmbeddedStrings.ReadString(17677))
                        cursorIndex = 8;
                    else if (step == EmbeddedStrings.ReadString(17646))
                        cursorIndex = 7;
                    else if (step == EmbeddedStrings.ReadString(24200))
                        cursorIndex = 6;
                    else if (step == EmbeddedStrings.ReadString(24985))
                        cursorIndex = 4;
                    else if (step == EmbeddedStrings.ReadString(60272))
                        cursorIndex = 3;
                }
                // The key is consumed even when no length or step string matched, so the step then
                // uses whatever cursorIndex already held.
                AdjustFrequency(-1);
                return true;
            };

            // F10 uses the same cursor placement as F9 but steps up by one.
            if (keyData == Keys.F10)
            {
                if (frequencyBox.TextLength == 11)
                {
                    string step = Convert.ToString(activeRadioIndex);
                    if (step == EmbeddedStrings.ReadString(17677))
                        cursorIndex = DigitCount;
                    else if (step == EmbeddedStrings.ReadString(17646))
                        cursorIndex = 9;
                    else if (step == EmbeddedStrings.ReadString(24200))
                        cursorIndex = 8;
                    else if (step == EmbeddedStrings.ReadString(24985))
                        cursorIndex = 6;
                    else if (step == EmbeddedStrings.ReadString(60272))
                        cursorIndex = 5;
                }
                else if (frequencyBox.TextLength == DigitCount)
                {
                    string step = Convert.ToString(activeRadioIndex);
                    if (step == EmbeddedStrings.ReadString(17677))
                        cursorIndex = 9;
                    else if (step == EmbeddedStrings.ReadString(17646))
                        cursorIndex = 8;
                    else if (step == EmbeddedStrings.ReadString(24200))
                        cursorIndex = 7;
                    else if (step == EmbeddedStrings.ReadString(24985))
                        cursorIndex = 5;
                    else if (step == EmbeddedStrings.ReadString(60272))
                        cursorIndex = 4;
                }
                else if (frequencyBox.TextLength == 9)
                {
                    string step = Convert.ToString(activeRadioIndex);
                    if (step == EmbeddedStrings.ReadString(17677))
                        cursorIndex = 8;
                    else if (step == EmbeddedStrings.ReadString(17646))
                        cursorIndex = 7;
                    else if (step == EmbeddedStrings.ReadString(24200))
                        cursorIndex = 6;
                    else if (step == EmbeddedStrings.ReadString(24985))
                        cursorIndex = 4;
                    else if (step == EmbeddedStrings.ReadString(60272))
                        cursorIndex = 3;
                }
                AdjustFrequency(1);
                return true;
            };

            // Step size 
            if (keyData == Keys.Add | keyData == Keys.Oemplus)
            {
                // Each recognised step text moves to the next larger value through DigitCount,
                // ChannelCount, 1000 and 10000. The last two matches both assign 10000, so growth
                // stops there. An unmatched value is left unchanged, but the key is still
                // consumed.
                string step = Convert.ToString(activeRadioIndex);
                if (step == EmbeddedStrings.ReadString(17677))
                    activeRadioIndex = DigitCount;
                else if (step == EmbeddedStrings.ReadString(17646))
                    activeRadioIndex = ChannelCount;
                else if (step == EmbeddedStrings.ReadString(24200))
                    activeRadioIndex = 1000;
                else if (step == EmbeddedStrings.ReadString(24985))
                    activeRadioIndex = 10000;
                else if (step == EmbeddedStrings.ReadString(60272))
                    activeRadioIndex = 10000;
                return true;
            };

            // Step size
            if (keyData == Keys.Subtract | keyData == Keys.OemMinus)
            {
                // Minus goes the other way: the first two matches both fall to 1, and the others
                // step down to DigitCount, ChannelCount or 1000.
                string step = Convert.ToString(activeRadioIndex);
                if (step == EmbeddedStrings.ReadString(17677))
                    activeRadioIndex = 1;
                else if (step == EmbeddedStrings.ReadString(17646))
                    activeRadioIndex = 1;
                else if (step == EmbeddedStrings.ReadString(24200))
                    activeRadioIndex = DigitCount;
                else if (step == EmbeddedStrings.ReadString(24985))
                    activeRadioIndex = ChannelCount;
                else if (step == EmbeddedStrings.ReadString(60272))
                    activeRadioIndex = 1000;
                return true;
            };
            // Send Macros
            if (keyData == Keys.F1)
            {
                // A macro is passed to SetFormat only when its last character equals the stored
                // terminator string. An empty setting makes Substring(-1, 1) throw and a null one
                // throws on Length; the catch absorbs both, so F1 is consumed whether or not
                // anything was sent.
                try
                {
                    string macro = ElmeLix.Properties.Settings.Default.F1Macro;  // Retrieve the string from the settings class
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    };
                    return true;
                }
                catch (System.Exception)
                {
                    return true;
                };
            };

            if (keyData == Keys.F2)
            {
                try
                {
                    // F2 repeats the F1 pattern with its own setting, including the terminator
                    // check and the swallowed exception.
                    string macro = ElmeLix.Properties.Settings.Default.F2Macro;  // Retrieve the string from the settings class
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    };
                    return true;
                }
                catch (System.Exception)
                {
                    return true;
                };
            };

            if (keyData == Keys.F3)
            {
                try
                {
                    // F3 uses its own setting with the same terminator test and exception handling
                    // as F1.
                    string macro = ElmeLix.Properties.Settings.Default.F3Macro;  // Retrieve the string from the settings class
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    };
                    return true;
                }
                catch (System.Exception)
                {
                    return true;
                };
            };

            if (keyData == Keys.F4)
            {
                try
                {
                    // F4 follows the F1 pattern: SetFormat runs only for a terminated macro, and
                    // the key is always consumed.
                    string macro = ElmeLix.Properties.Settings.Default.F4Macro;  // Retrieve the string from the settings class
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    };
                    return true;
                }
                catch (System.Exception)
                {
                    return true;
                };
            };

            if (keyData == Keys.F5)
            {
                try
                {
                    // F5 follows the F1 pattern with its own stored macro.
                    string macro = ElmeLix.Properties.Settings.Default.F5Macro;  // Retrieve the string from the settings class
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    };
                    return true;
                }
                catch (System.Exception)
                {
                    return true;
                };
            };

            if (keyData == Keys.F6)
            {
                try
                {
                    // F6 follows the F1 pattern with its own stored macro.
                    string macro = ElmeLix.Properties.Settings.Default.F6Macro;  // Retrieve the string from the settings class
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    };
                    return true;
                }
                catch (System.Exception)
                {
                    return true;
                };
            };

            if (keyData == Keys.F7)
            {
                try
                {
                    // F7 follows the F1 pattern with its own stored macro.
                    string macro = ElmeLix.Properties.Settings.Default.F7Macro;  // Retrieve the string from the settings class
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    };
                    return true;
                }
                catch (System.Exception)
                {
                    return true;
                };
            };

            if (keyData == Keys.F8)
            {
                try
                {
                    // F8 follows the F1 pattern with its own stored macro.
                    string macro = ElmeLix.Properties.Settings.Default.F8Macro;  // Retrieve the string from the settings class
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    };
                    return true;
                }
                catch (System.Exception)
                {
                    return true;
                };
            };
            // Send PTT ON 
            if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit == true)
            {
                if (keyData == Keys.Space)
                {
                    // The stored connection type picks one of two transmit commands. In this
                    // branch TransmitState.Active is set before the command is sent.
                    if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                    {
                        TransmitState.Active = true;
                        string answer = radioLink.SendCommand(EmbeddedStrings.ReadString(40800), true);
                        return true;
                    }
                    else
                    {
                        // For every other connection type a different command is sent first, and
                        // LogoPictureBox is then shown.
                        string answer = radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);
                        this.LogoPictureBox.Visible = true;
                        return true;
                    };
                };
            };
            // Keys not handled above, and all modifier combinations, get the default Form
            // processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Each of these button handlers passes its own stored string to SetPrefix, but only when
        /// ActiveMode equals one stored mode string; in any other mode a click does nothing.
        /// </summary>
        private void OnStepUpClick(object sender, EventArgs e)
        {
            if (ActiveMode == EmbeddedStrings.ReadString(19780))
            {
                SetPrefix(EmbeddedStrings.ReadString(137737));
            };
        }
        /// <summary>
        /// Same mode guard as the step-up handler, with a different stored prefix string.
        /// </summary>
        private void OnStepDownClick2(object sender, EventArgs e)
        {
            if (ActiveMode == EmbeddedStrings.ReadString(19780))
            {
                SetPrefix(EmbeddedStrings.ReadString(137744));
            };
        }
        /// <summary>
        /// Same mode guard; this button passes its own stored prefix to SetPrefix.
        /// </summary>
        private void OnFirstModeClick(object sender, EventArgs e)
        {
            if (ActiveMode == EmbeddedStrings.ReadString(19780))
            {
                SetPrefix(EmbeddedStrings.ReadString(137751));
            };
        }
        /// <summary>
        /// Same mode guard; this button passes its own stored prefix to SetPrefix.
        /// </summary>
        private void OnSecondModeClick(object sender, EventArgs e)
        {
            if (ActiveMode == EmbeddedStrings.ReadString(19780))
            {
                SetPrefix(EmbeddedStrings.ReadString(137758));
            };

        }
        /// <summary>
        /// Same mode guard; this button passes its own stored prefix to SetPrefix.
        /// </summary>
        private void OnThirdModeClick(object sender, EventArgs e)
        {
            if (ActiveMode == EmbeddedStrings.ReadString(19780))
            {
                SetPrefix(EmbeddedStrings.ReadString(137765));
            };
        }
    }
}

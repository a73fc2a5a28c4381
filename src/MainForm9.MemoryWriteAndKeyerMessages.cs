/*
 * Builds semicolon-terminated command strings and passes them to radioLink.SendCommand:
 * memory-channel writes built from the live clarifier, tone and offset state (LogMessage) or from
 * a MemoryTable row (ShowMessage), keyer-message stores, tag commands and raw text. SetFormat runs
 * a user script split on ';', sending each piece except those starting with "A", which run locally
 * as pauses or a timed channel sequence that ends by resending the cached mdCached string.
 * ActiveMode picks between two command layouts and decides whether UpdateRow or RefreshRow follows
 * a write. MemoryTable rows are addressed by channel number minus one, so channel 1 is row 0. The
 * remaining handlers open the keypad, a modal about dialog, an external program and a web page,
 * and toggle a button's look.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Writes a memory channel from the current live settings. setWhichRig must end up as a
        /// number for the row lookup; values containing "P" go through the mapping chain first, and
        /// one that matches no entry keeps its text, so Convert.ToInt32 throws.
        /// </summary>
        public void LogMessage(string setWhichRig)
        {
            string mdSpec;
            string clarifierSign;
            // Only a negative offset takes the first sign; zero gets the same sign as a positive
            // offset.
            if (clarifierOffsetValue < 0)
            {
                clarifierSign = EmbeddedStrings.ReadString(23513);
            }
            else
            {
                clarifierSign = EmbeddedStrings.ReadString(23516);
            }
            // Pads the magnitude with '0' to four characters; the sign is carried only by the
            // separate sign field.
            string clarifierValue = Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, (char)0x30);
            // Each status field is the single character at a fixed index of its cached response
            // string, so a cached string too short for that index makes Substring throw
            // ArgumentOutOfRangeException.
            string rtStatus = rtClarifierStatus.Substring(2, 1);
            string txStatus = xtClarifierStatus.Substring(2, 1);
            string clStatus = mdCached.Substring(3, 1);
            // satMode and stMode are fixed at "0" and are not read from any state here.
            string satMode = "0";
            string ctTone = ctRepeaterTone.Substring(3, 1);
            string ctToneFunction = EmbeddedStrings.ReadString(53300);
            string shiftDirection = osRepeaterOffset.Substring(3, 1);
            string stMode = "0";

            if (setWhichRig.Contains("P"))
            {
                if (setWhichRig == EmbeddedStrings.ReadString(72256))
                {
                    setWhichRig = EmbeddedStrings.ReadString(24200);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72265))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61358);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72274))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61404);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72283))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61507);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72292))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61584);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72301))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61628);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72310))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61674);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72319))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61718);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72328))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61764);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72337))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61804);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72346))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61811);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72355))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61847);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72364))
                {
                    setWhichRig = EmbeddedStrings.ReadString(61885);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72373))
                {
                    setWhichRig = EmbeddedStrings.ReadString(62083);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72382))
                {
                    setWhichRig = EmbeddedStrings.ReadString(62178);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72391))
                {
                    setWhichRig = EmbeddedStrings.ReadString(62247);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72400))
                {
                    setWhichRig = EmbeddedStrings.ReadString(62304);
                }
                else if (setWhichRig == EmbeddedStrings.ReadString(72409))
                {
                    setWhichRig = EmbeddedStrings.ReadString(62346);
                }
            }

            // Column 1 of row (channel - 1) is padded with spaces to 12 characters to fill a
            // fixed-width field; channel "5" reads row 4. A longer value is not cut, so it would
            // lengthen the command.
            string mValue = Convert.ToString(MemoryTable.Rows[Convert.ToInt32(setWhichRig) - 1][1]).PadRight(12, ' ');
            // Any ActiveMode other than this literal sends one MT command carrying the name; that
            // value instead sends the settings as one command and the name as a second command.
            if (ActiveMode != "BBBBBBBBB")
            {
                mdSpec = "MT0" + setWhichRig + faFrequency + clarifierSign + clarifierValue + rtStatus + txStatus + clStatus + satMode + ctTone + ctToneFunction + shiftDirection + stMode + mValue + ";";
                string r = radioLink.SendCommand(mdSpec, true);
                // UpdateRow runs after the send, and the reply in r is not checked.
                UpdateRow(setWhichRig);
            }
            else
            {
                mdSpec = "MR0" + setWhichRig + faFrequency + clarifierSign + clarifierValue + rtStatus + txStatus + clStatus + EmbeddedStrings.ReadString(17677) + ctTone + ctToneFunction + shiftDirection + ";";
                radioLink.SendCommand(mdSpec, true);
                radioLink.SendCommand("MT0" + setWhichRig + EmbeddedStrings.ReadString(17677) + mValue + ";", true);
                // Blocks the calling thread for ChannelCount milliseconds between the two writes
                // and the RefreshRow call.
                Thread.Sleep(ChannelCount);
                RefreshRow(setWhichRig);
            }
        }

        /// <summary>
        /// Sends a memory write built only from a stored MemoryTable row, appending fields in this
        /// order: frequency, mode, two flag digits, the MapCode result, tone digit, shift digit,
        /// one column's text, step digit, a literal "0", and one more column's text.
        /// </summary>
        public void ShowMessage(string mdSetting)
        {
            if (ActiveMode == "BBBBBBBBB")
            {
                RefreshRow(mdSetting);
            }
            else
            {
                int mem;

                mem = Convert.ToInt32(mdSetting) - 1;
                string pStr = Convert.ToString(MemoryTable.Rows[mem]["Frequency"]);

                // An empty cell stops the method with nothing sent; a DBNull cell also converts to
                // "" and stops here.
                if (pStr == "")
                {
                    return;
                }
                // Dots are removed and the number is scaled by 1000, so "14.074" becomes 14074 and
                // then 14074000, padded to "014074000".
                pStr = pStr.Replace(".", "");

                double dFreq = Convert.ToDouble(pStr, System.Globalization.CultureInfo.InvariantCulture) * 1000d;

                string mdMessage = "MT0" + mdSetting + Convert.ToString(dFreq).PadLeft(9, '0');
                mdMessage = mdMessage + Convert.ToString(MemoryTable.Rows[mem]["Mode"]);                                                  // Mode

                string fnTemp = Convert.ToString(MemoryTable.Rows[mem][EmbeddedStrings.ReadString(53199)]);
                string fnMessage;

                // The flags are read from fixed offsets. When "Ys" sits at offset 8, the second
                // digit comes from offset 19, otherwise from offset 20, so the string needs at
                // least 21 or 22 characters or Substring throws.
                if (fnTemp.Substring(8, 2) == "Ys")
                {
                    fnMessage = EmbeddedStrings.ReadString(17677);
                    if (fnTemp.Substring(19, 2) == "Ys")
                    {
                        fnMessage = fnMessage + EmbeddedStrings.ReadString(17677);
                    }
                    else
                    {
                        fnMessage = fnMessage + "0";
                    }
                }
                else
                {
                    fnMessage = "0";
                    if (fnTemp.Substring(20, 2) == "Ys")
                    {
                        fnMessage = fnMessage + EmbeddedStrings.ReadString(17677);
                    }
                    else
                    {
                        fnMessage = fnMessage + "0";
                    }
                }

                mdMessage = mdMessage + fnMessage;

                string isMode = Convert.ToString(MemoryTable.Rows[mem][EmbeddedStrings.ReadString(7116)]);
                string isStat = MapCode(isMode);
                mdMessage = mdMessage + isStat;

                string ctTone = Convert.ToString(MemoryTable.Rows[mem][EmbeddedStrings.ReadString(53257)]);
                string ctToneValue;
                if (ctTone == "Yes")
                {
                    ctToneValue = EmbeddedStrings.ReadString(17677);
                }
                else
                {
                    ctToneValue = "0";
                }
                mdMessage = mdMessage + ctToneValue;

                string shiftValue = Convert.ToString(MemoryTable.Rows[mem][EmbeddedStrings.ReadString(53262)]);
                string shiftStat;
                // Each known shift label maps to one digit; any other text, including empty, gives
                // "0".
                if (shiftValue == "MinusSft")
                {
                    shiftStat = EmbeddedStrings.ReadString(17677);
                }
                else if (shiftValue == "PlusSft")
                {
                    shiftStat = EmbeddedStrings.ReadString(17654);
                }
                else if (shiftValue == "SmplxSft")
                {
                    shiftStat = EmbeddedStrings.ReadString(17680);
                }
                else if (shiftValue == "Green")
                {
                    shiftStat = EmbeddedStrings.ReadString(23810);
                }
                else
                {
                    shiftStat = "0";
                }
                mdMessage = mdMessage + shiftStat;

                string secondLine = Convert.ToString(MemoryTable.Rows[mem][EmbeddedStrings.ReadString(53273)]);
                mdMessage = mdMessage + secondLine;

                string pStepCode = Convert.ToString(MemoryTable.Rows[mem][EmbeddedStrings.ReadString(53282)]);
                string pStep;
                // Only the two listed step labels get their own digit; every other value sends
                // "0".
                if (pStepCode == "ST-5.0kHz")
                {
                    pStep = EmbeddedStrings.ReadString(17677);
                }
                else if (pStepCode == "ST-2.5kHz")
                {
                    pStep = EmbeddedStrings.ReadString(17654);
                }
                else
                {
                    pStep = "0";
                }

                string extraValue = Convert.ToString(MemoryTable.Rows[mem][EmbeddedStrings.ReadString(50457)]);
                mdMessage = mdMessage + pStep + "0" + extraValue;

                // The ';' terminator is added only at send time, so mdMessage itself holds no
                // terminator.
                radioLink.SendCommand(mdMessage + ";", true);
            }
        }

        public void OnChannelTableLoaded(DataTable dResults)
        {

        }

        /// <summary>
        /// Sends sUpdate with ';' appended, then keeps the unterminated text in one of the km1-km5
        /// fields chosen by its third character. A character matching none of the five stores
        /// nothing, and a string shorter than three characters throws after the send.
        /// </summary>
        public void OpenFile(string sUpdate)
        {
            string result = radioLink.SendCommand(sUpdate + ";", true);
            string statusMode = sUpdate.Substring(2, 1);

            if (statusMode == EmbeddedStrings.ReadString(17677))
            {
                km1Message = sUpdate;
            }
            else if (statusMode == EmbeddedStrings.ReadString(17654))
            {
                km2Message = sUpdate;
            }
            else if (statusMode == EmbeddedStrings.ReadString(17680))
            {
                km3Message = sUpdate;
            }
            else if (statusMode == EmbeddedStrings.ReadString(23810))
            {
                km4Message = sUpdate;
            }
            else if (statusMode == EmbeddedStrings.ReadString(23813))
            {
                km5Message = sUpdate;
            }
        }

        public void AddTag(string tagValue)
        {
            // The value is left-padded with '0' to nine characters, so "7074000" becomes
            // "007074000"; longer values are kept whole.
            tagValue = EmbeddedStrings.ReadString(40905) + tagValue.PadLeft(9, '0') + ";";
            string result = radioLink.SendCommand(tagValue, true);
        }

        public void RemoveTag(string tagValue)
        {
            tagValue = EmbeddedStrings.ReadString(42166) + tagValue.PadLeft(9, '0') + ";";
            string result = radioLink.SendCommand(tagValue, true);
        }

        /// <summary>
        /// The text goes out unchanged, with no ';' appended, unlike AddTag and RemoveTag, so the
        /// caller supplies any terminator.
        /// </summary>
        public void SendRaw(string sendWhat)
        {
            string result = radioLink.SendCommand(sendWhat, true);
        }

        public void SendCommand(string sText)
        {
            string result = radioLink.SendCommand(sText, true);
        }

        /// <summary>
        /// Only clears IsPowerOn; no command is sent.
        /// </summary>
        public void Close2()
        {
            IsPowerOn = false;
        }

        private void OpenKeypad(object sender, MouseEventArgs e)
        {
            // Flag04 is set before the keypad is shown, so further clicks open nothing while it
            // stays true.
            if (!Flag04)
            {
                Flag04 = true;
                Point myPoint = this.Location;
                Form keypad = new KeypadForm(this);
                keypad.StartPosition = FormStartPosition.Manual;
                // Places the keypad 50 pixels right of and below this form's top-left corner,
                // which needs StartPosition set to Manual first.
                keypad.Location = new Point(myPoint.X + 50, myPoint.Y + 50);
                // Sets a static label on KeypadForm before Show, so it applies to this instance.
                KeypadForm._keypadLabel = "keypadLabel";
                keypad.Show(this);
            }
        }

        private void ShowHelpDialog(object sender, EventArgs e)
        {
            Form aboutForm = new AboutForm2();
            // ShowDialog is modal and returns only once the about form closes; the result is not
            // used.
            var aboutResult = aboutForm.ShowDialog();
        }

        private void OpenWebsite(object sender, EventArgs e)
        {
            // Starts the program by file name alone, with no path.
            Process bandMapInstance = Process.Start("MMBandmap.exe");
        }

        private void OpenForum(object sender, EventArgs e)
        {
            // Process.Start on an address opens it through the shell.
            Process.Start("https://dxcluster.example");
        }

        private void ToggleStyleButton(object sender, EventArgs e)
        {
            // Only an exact inactiveColor match switches to the active look; any other colour
            // resets to inactive with Popup style.
            if (UpdateButton.ForeColor == inactiveColor)
            {
                UpdateButton.ForeColor = activeColor;
                UpdateButton.FlatStyle = FlatStyle.Standard;
            }
            else
            {
                UpdateButton.ForeColor = inactiveColor;
                UpdateButton.FlatStyle = FlatStyle.Popup;
            }
        }

        /// <summary>
        /// Runs a semicolon-separated script one piece at a time. Empty input does nothing, and
        /// input containing ";;" or either of two other patterns is rejected with a message before
        /// anything is sent.
        /// </summary>
        public void SetFormat(string processCommand)
        {
            if (processCommand != "")
            {
                if (processCommand.Contains(";;") || processCommand.Contains(EmbeddedStrings.ReadString(72425)) || processCommand.Contains(EmbeddedStrings.ReadString(72432)))
                {
                    MessageBox.Show("This may not be what you mean. Never write alpha fetch commands containing two semicolons together.");
                }
                else
                {
                    try
                    {
                        // A trailing ';' yields an empty last piece, which is skipped; the other
                        // pieces lose their ';' here and get it back at send time.
                        string[] splitSpecial = processCommand.Split(';');
                        foreach (string s in splitSpecial)
                        {
                            if (s != "")
                            {
                                string cstring = s.Substring(0, 1);
                                // Pieces starting with "A" are never sent. Only those containing
                                // "Sleep" or "Plus1" do anything, and the continue drops the rest
                                // without notice.
                                if (cstring == "A")
                                {
                                    if (s.Contains("Sleep"))
                                    {
                                        try
                                        {
                                            // The pause length is the text after "Sleep", so a
                                            // piece like "ASleep500" pauses 500 ms; a value that
                                            // fails conversion is skipped by the empty catch.
                                            int sleepInt = Convert.ToInt32(s.Substring(s.IndexOf("Sleep") + 5));
                                            Thread.Sleep(sleepInt);
                                        }
                                        catch (Exception exi)
                                        {

                                        }
                                    }
                                    else if (s.Contains("Plus1"))
                                    {
                                        try
                                        {
                                            // Drops the first five characters, so "APlus1005"
                                            // leaves "1005" (the "1" of "Plus1" stays) and sends
                                            // "MC01005;".
                                            String upString = s.Substring(5, s.Length - 5);
                                            // mdCached is taken before any command is sent and
                                            // resent after the waits, returning the radio to that
                                            // cached setting.
                                            String rollback0 = mdCached;

                                            radioLink.SendCommand(EmbeddedStrings.ReadString(41029), true);
                                            String status1 = radioLink.SendCommand("MC0" + upString + ";", true);
                                            String status2 = radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);

                                            // The three sleeps block the calling thread for 7.5
                                            // seconds in total per "Plus1" piece, and the replies
                                            // in status1, status2, upResult and mdReport are not
                                            // checked.
                                            Thread.Sleep(6000);
                                            String upResult = radioLink.SendCommand("RSH;", true);

                                            Thread.Sleep(1000);
                                            radioLink.SendCommand(rollback0 + ";", true);

                                            Thread.Sleep(500);
                                            String mdReport = radioLink.SendCommand(pcRequestPowerOut + ";", true);
                                        }
                                        catch (Exception exi00)
                                        {

                                        }
                                    }
                                    continue;
                                }
                                String result = radioLink.SendCommand(s + ";", true);

                            }
                        }
                    }
                    catch
                    {
                        // The inner catches keep a failed "A" action from ending the loop, but an
                        // exception anywhere else, such as from a plain send, stops all remaining
                        // pieces and shows this message.
                        MessageBox.Show("Sticky Configurtion File Error.");
                    }
                }
            }
        }
    }
}

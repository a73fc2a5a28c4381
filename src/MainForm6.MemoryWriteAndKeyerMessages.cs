/*
 * Builds text commands for the radio from cached radio state and from rows of ChannelTable, and
 * hands each one to radioLink.SendCommand with true as the second argument. LogMessage writes the
 * current state into a numbered channel slot, ShowMessage rebuilds a command from a stored channel
 * row, and OpenFile sends a keyer message and keeps a copy keyed by its slot character. SetFormat
 * runs a semicolon-separated script that mixes direct commands, pauses and a timed keying
 * sequence. Most built commands end with the terminator from EmbeddedStrings.ReadString(18086).
 * The remaining handlers open the keypad, the about dialog and external pages, and toggle a
 * button's style.
 */
namespace RadioControl
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Sends the current state of the radio as a store into channel strCommand. After the
        /// mapping below, strCommand must parse as an integer whose value is a one-based row of
        /// ChannelTable, or Convert.ToInt32 or the row indexer throws.
        /// </summary>
        public void LogMessage(string strCommand)
        {
            string scriptInput;
            string offset;
            string voclarifierOffsetValue;
            string ruevalchar;
            string xuevalchar;
            string mdevalchar;
            string channelData;
            string vo = EmbeddedStrings.ReadString(23807);
            string ctmatch;
            string osPrefix = EmbeddedStrings.ReadString(53300);

            // A negative clarifier offset selects one sign prefix; zero and positive offsets share
            // the other.
            if (clarifierOffsetValue < 0)
            {
                offset = EmbeddedStrings.ReadString(23513);
            }
            else
            {
                offset = EmbeddedStrings.ReadString(23516);
            }
            // Only the magnitude is padded here, so a value of -50 becomes "0050"; the sign is
            // carried separately in offset.
            voclarifierOffsetValue = Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0');
            // Each of these takes a single character at a fixed position, so the cached status
            // strings must be at least three or four characters long, or Substring throws
            // ArgumentOutOfRangeException.
            ruevalchar = rtClarifierStatus.Substring(2, 1);
            xuevalchar = xtClarifierStatus.Substring(2, 1);
            mdevalchar = mdCached.Substring(3, 1);
            ctmatch = ctRepeaterTone.Substring(3, 1);
            string osmatch = osRepeaterOffset.Substring(3, 1);

            // Only an exact match against one of the listed values is rewritten; a value
            // containing "P" that matches none of them is left unchanged and makes Convert.ToInt32
            // below throw FormatException.
            if (strCommand.Contains("P"))
            {
                if (strCommand == EmbeddedStrings.ReadString(72256)) strCommand = EmbeddedStrings.ReadString(24200);
                else if (strCommand == EmbeddedStrings.ReadString(72265)) strCommand = EmbeddedStrings.ReadString(61358);
                else if (strCommand == EmbeddedStrings.ReadString(72274)) strCommand = EmbeddedStrings.ReadString(61404);
                else if (strCommand == EmbeddedStrings.ReadString(72283)) strCommand = EmbeddedStrings.ReadString(61507);
                else if (strCommand == EmbeddedStrings.ReadString(72292)) strCommand = EmbeddedStrings.ReadString(61584);
                else if (strCommand == EmbeddedStrings.ReadString(72301)) strCommand = EmbeddedStrings.ReadString(61628);
                else if (strCommand == EmbeddedStrings.ReadString(72310)) strCommand = EmbeddedStrings.ReadString(61674);
                else if (strCommand == EmbeddedStrings.ReadString(72319)) strCommand = EmbeddedStrings.ReadString(61718);
                else if (strCommand == EmbeddedStrings.ReadString(72328)) strCommand = EmbeddedStrings.ReadString(61764);
                else if (strCommand == EmbeddedStrings.ReadString(72337)) strCommand = EmbeddedStrings.ReadString(61804);
                else if (strCommand == EmbeddedStrings.ReadString(72346)) strCommand = EmbeddedStrings.ReadString(61811);
                else if (strCommand == EmbeddedStrings.ReadString(72355)) strCommand = EmbeddedStrings.ReadString(61847);
                else if (strCommand == EmbeddedStrings.ReadString(72364)) strCommand = EmbeddedStrings.ReadString(61885);
                else if (strCommand == EmbeddedStrings.ReadString(72373)) strCommand = EmbeddedStrings.ReadString(62083);
                else if (strCommand == EmbeddedStrings.ReadString(72382)) strCommand = EmbeddedStrings.ReadString(62178);
                else if (strCommand == EmbeddedStrings.ReadString(72391)) strCommand = EmbeddedStrings.ReadString(62247);
                else if (strCommand == EmbeddedStrings.ReadString(72400)) strCommand = EmbeddedStrings.ReadString(62304);
                else if (strCommand == EmbeddedStrings.ReadString(72409)) strCommand = EmbeddedStrings.ReadString(62346);
            }

            // Reads column 1 of the zero-based row, so "5" reads row index 4. PadRight widens
            // shorter names to 12 characters and leaves longer ones as they are.
            channelData = Convert.ToString(ChannelTable.Rows[Convert.ToInt32(strCommand) - 1][1]).PadRight(12, ' ');

            // In the non-matching mode, one command carries both the state and the padded channel
            // text, and the row is then updated. In the matching mode, the state and the channel
            // text go out as two commands, and the call waits HundredMultiplier milliseconds
            // before the row is refreshed.
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                scriptInput = EmbeddedStrings.ReadString(53295) + strCommand + faFrequency + offset + voclarifierOffsetValue + ruevalchar + xuevalchar + mdevalchar + vo + ctmatch + osPrefix + osmatch + EmbeddedStrings.ReadString(23807) + channelData + EmbeddedStrings.ReadString(18086);
                radioLink.SendCommand(scriptInput, true);
                UpdateRow(strCommand);
            }
            else
            {
                scriptInput = EmbeddedStrings.ReadString(53962) + strCommand + faFrequency + offset + voclarifierOffsetValue + ruevalchar + xuevalchar + mdevalchar + EmbeddedStrings.ReadString(17677) + ctmatch + osPrefix + osmatch + EmbeddedStrings.ReadString(18086);
                radioLink.SendCommand(scriptInput, true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + strCommand + EmbeddedStrings.ReadString(17677) + channelData + EmbeddedStrings.ReadString(18086), true);
                Thread.Sleep(HundredMultiplier);
                RefreshRow(strCommand);
            }
        }

        /// <summary>
        /// Rebuilds a channel command from the stored row for strCommand. When CurrentMode matches
        /// the same value LogMessage tests, it only refreshes the row and sends nothing.
        /// </summary>
        public void ShowMessage(string strCommand)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(19780))
            {
                RefreshRow(strCommand);
            }
            else
            {
                string faEdataSend;
                int rowIndex = 0;
                double newfreq;
                string clarifierText, clarifierFlags, fasetmode, fasetmodeText, keytone;
                string keytoneText = "";
                rowIndex = Convert.ToInt32(strCommand) - 1;
                string faRPToffset, faRPToffsetText, fafilter, fafilterText, osShift, osShiftText, pcPower;
                string fafreqcalc = Convert.ToString(ChannelTable.Rows[rowIndex][EmbeddedStrings.ReadString(53180)]);
                // A row with an empty frequency cell is skipped and nothing is sent.
                if (fafreqcalc == "")
                {
                    return;
                }
                fafreqcalc = fafreqcalc.Replace(EmbeddedStrings.ReadString(17593), "");
                // The cell is parsed with the invariant culture and scaled by 1000. For example,
                // 7.1 becomes 7100 and is sent as 000007100. Math.Round uses round-half-to-even,
                // so an exact .5 goes to the nearest even whole number.
                newfreq = Convert.ToDouble(fafreqcalc, CultureInfo.InvariantCulture) * 1000d;
                faEdataSend = EmbeddedStrings.ReadString(53295) + strCommand + ((long)Math.Round(newfreq)).ToString(CultureInfo.InvariantCulture).PadLeft(9, '0');
                faEdataSend += Convert.ToString(ChannelTable.Rows[rowIndex][EmbeddedStrings.ReadString(53232)]);

                clarifierText = Convert.ToString(ChannelTable.Rows[rowIndex][EmbeddedStrings.ReadString(53199)]);
                // Builds two flag characters from two-character slices of the clarifier text. The
                // second slice starts at index 19 or 20 depending on the first test, so the text
                // must be at least 21 or 22 characters long.
                if (clarifierText.Substring(8, 2) == EmbeddedStrings.ReadString(30172))
                {
                    clarifierFlags = EmbeddedStrings.ReadString(17677);
                    if (clarifierText.Substring(19, 2) == EmbeddedStrings.ReadString(30172))
                    {
                        clarifierFlags += EmbeddedStrings.ReadString(17677);
                    }
                    else
                    {
                        clarifierFlags += EmbeddedStrings.ReadString(23807);
                    }
                }
                else
                {
                    clarifierFlags = EmbeddedStrings.ReadString(23807);
                    if (clarifierText.Substring(20, 2) == EmbeddedStrings.ReadString(30172))
                    {
                        clarifierFlags += EmbeddedStrings.ReadString(17677);
                    }
                    else
                    {
                        clarifierFlags += EmbeddedStrings.ReadString(23807);
                    }
                }
                faEdataSend += clarifierFlags;

                fasetmodeText = Convert.ToString(ChannelTable.Rows[rowIndex][EmbeddedStrings.ReadString(7116)]);
                // The mode cell's text goes through ResolveCode, and the result is appended as it
                // comes back.
                fasetmode = ResolveCode(fasetmodeText);
                faEdataSend += fasetmode;

                keytoneText = Convert.ToString(ChannelTable.Rows[rowIndex][EmbeddedStrings.ReadString(53257)]);
                // Only an exact match selects the first character; every other value, including an
                // empty cell, gives the default character.
                if (keytoneText == EmbeddedStrings.ReadString(53492))
                {
                    keytone = EmbeddedStrings.ReadString(17677);
                }
                else
                {
                    keytone = EmbeddedStrings.ReadString(23807);
                }
                faEdataSend += keytone;

                faRPToffsetText = Convert.ToString(ChannelTable.Rows[rowIndex][EmbeddedStrings.ReadString(53262)]);
                // Four recognised texts map to four distinct characters; any other text falls
                // through to the same default character used by the other fields.
                if (faRPToffsetText == EmbeddedStrings.ReadString(69263))
                {
                    faRPToffset = EmbeddedStrings.ReadString(17677);
                }
                else if (faRPToffsetText == EmbeddedStrings.ReadString(53551))
                {
                    faRPToffset = EmbeddedStrings.ReadString(17654);
                }
                else if (faRPToffsetText == EmbeddedStrings.ReadString(69300))
                {
                    faRPToffset = EmbeddedStrings.ReadString(17680);
                }
                else if (faRPToffsetText == EmbeddedStrings.ReadString(53593))
                {
                    faRPToffset = EmbeddedStrings.ReadString(23810);
                }
                else
                {
                    faRPToffset = EmbeddedStrings.ReadString(23807);
                }
                faEdataSend += faRPToffset;

                fafilterText = Convert.ToString(ChannelTable.Rows[rowIndex][EmbeddedStrings.ReadString(53273)]);
                // The filter cell is appended exactly as stored, with no mapping or padding.
                fafilter = fafilterText;
                faEdataSend += fafilter;

                osShiftText = Convert.ToString(ChannelTable.Rows[rowIndex][EmbeddedStrings.ReadString(53282)]);
                // Three-way mapping: two recognised texts, and a default for everything else.
                if (osShiftText == EmbeddedStrings.ReadString(53623))
                {
                    osShift = EmbeddedStrings.ReadString(17677);
                }
                else if (osShiftText == EmbeddedStrings.ReadString(53644))
                {
                    osShift = EmbeddedStrings.ReadString(17654);
                }
                else
                {
                    osShift = EmbeddedStrings.ReadString(23807);
                }

                pcPower = Convert.ToString(ChannelTable.Rows[rowIndex][EmbeddedStrings.ReadString(50457)]);
                // The field order after the filter is fixed: the shift character, one constant
                // character, then the power cell, with the terminator added when the command is
                // sent.
                faEdataSend = faEdataSend + osShift + EmbeddedStrings.ReadString(23807) + pcPower;
                radioLink.SendCommand(faEdataSend + EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Only clears the connection flag; nothing is sent to the radio.
        /// </summary>
        public void Close2()
        {
            isConnectionOpen = false;
        }

        /// <summary>
        /// Sends the message with the terminator, then stores it in one of five cached fields
        /// chosen by its third character. A message shorter than three characters throws after it
        /// has been sent. A slot character other than the five listed is sent but not cached.
        /// </summary>
        public void OpenFile(string keyerMessage)
        {
            radioLink.SendCommand(keyerMessage + EmbeddedStrings.ReadString(18086), true);
            string slot = keyerMessage.Substring(2, 1);
            if (slot == EmbeddedStrings.ReadString(17677))
            {
                km1Message = keyerMessage;
            }
            else if (slot == EmbeddedStrings.ReadString(17654))
            {
                km2Message = keyerMessage;
            }
            else if (slot == EmbeddedStrings.ReadString(17680))
            {
                km3Message = keyerMessage;
            }
            else if (slot == EmbeddedStrings.ReadString(23810))
            {
                km4Message = keyerMessage;
            }
            else if (slot == EmbeddedStrings.ReadString(23813))
            {
                km5Message = keyerMessage;
            }
        }

        public void AddTag(string tag)
        {
            // Left-pads the value with zeros to nine characters, so "1234" becomes "000001234".
            // Longer values are not truncated.
            tag = EmbeddedStrings.ReadString(40905) + tag.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086);
            radioLink.SendCommand(tag, true);
        }

        public void RemoveTag(string tag)
        {
            // Same padding as AddTag, with a different command prefix.
            tag = EmbeddedStrings.ReadString(42166) + tag.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086);
            radioLink.SendCommand(tag, true);
        }

        public void SendRawCommand2(string command)
        {
            // Sends the text unchanged; unlike the builders above, no terminator is appended.
            radioLink.SendCommand(command, true);
        }

        public void SendTextCommand(string text)
        {
            radioLink.SendCommand(text, true);
        }

        /// <summary>
        /// Runs a script of commands separated by semicolons. Empty text does nothing. Text
        /// containing any of three rejected substrings only shows a message, and none of it is
        /// sent.
        /// </summary>
        public void SetFormat(string text)
        {
            if (text != "")
            {
                bool invalidScript = text.Contains(EmbeddedStrings.ReadString(72418))
                    || text.Contains(EmbeddedStrings.ReadString(72425))
                    || text.Contains(EmbeddedStrings.ReadString(72432));

                if (invalidScript)
                {
                    DialogResult dq = MessageBox.Show(EmbeddedStrings.ReadString(72439));
                }
                else
                {
                    try
                    {
                        // Empty pieces, such as the one after a trailing ';', are skipped by the
                        // check below.
                        string[] ei1o = text.Split(';');

                        foreach (string eo in ei1o)
                        {
                            if (eo != "")
                            {
                                // A piece whose first character is not the directive marker is
                                // sent straight away with the terminator; marker pieces are
                                // handled as directives.
                                if (eo.Substring(0, 1) != EmbeddedStrings.ReadString(72506))
                                {
                                    string p31 = radioLink.SendCommand(eo + EmbeddedStrings.ReadString(18086), true);
                                    continue;
                                }

                                if (eo.Contains(EmbeddedStrings.ReadString(72509)))
                                {
                                    try
                                    {
                                        // Pause directive: the text from index 4 onward is a delay
                                        // in milliseconds. A parse error, or a negative value
                                        // other than -1 that makes Thread.Sleep throw, is
                                        // swallowed, so the script carries on.
                                        int pause = Convert.ToInt32(eo.Substring(4, eo.Length - 4));
                                        Thread.Sleep(pause);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else if (eo.Contains(EmbeddedStrings.ReadString(72516)))
                                {
                                    try
                                    {
                                        // The text from index 5 onward is sent inside the keying
                                        // command. The cached mode is saved before any commands go
                                        // out so it can be sent back afterwards.
                                        string manualKbk = eo.Substring(5, eo.Length - 5);
                                        string savedMode = mdCached;

                                        radioLink.SendCommand(EmbeddedStrings.ReadString(41029), true);

                                        string cwKey = radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + manualKbk + EmbeddedStrings.ReadString(18086), true);

                                        string cwKeyPlay = radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);

                                        // The fixed waits (6 s, 1 s, 0.5 s) block the calling
                                        // thread for at least 7.5 seconds per directive. They
                                        // separate playback, stop, mode restore and the final
                                        // request for power output.
                                        Thread.Sleep(6000);

                                        radioLink.SendCommand(EmbeddedStrings.ReadString(18206), true);

                                        Thread.Sleep(1000);

                                        string cwClear = radioLink.SendCommand(savedMode + EmbeddedStrings.ReadString(18086), true);

                                        Thread.Sleep(500);

                                        string pHp16 = radioLink.SendCommand(pcRequestPowerOut + EmbeddedStrings.ReadString(18086), true);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Reached when an exception escapes the inner handlers, for example from a
                        // direct send. Pieces after that one are not run.
                        DialogResult eds = MessageBox.Show(EmbeddedStrings.ReadString(72525));
                    }
                }
            }
        }

        private void OpenKeypad(object sender,
            MouseEventArgs e)
        {
            // IsDemoMode stops a second keypad from opening while it is set. This handler sets it
            // and never clears it.
            if (!IsDemoMode)
            {
                IsDemoMode = true;
                Point bsLocation1 = Location;
                Form forn = new KeypadForm(this);
                forn.StartPosition = FormStartPosition.Manual;
                // Places the keypad 50 pixels right of and below the main form's top-left corner.
                forn.Location = new Point(bsLocation1.X + 50, bsLocation1.Y + 50);
                // The static label is assigned before Show so the new form can read it.
                KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51054);
                forn.Show(this);
            }
        }

        private void OpenHelp(object sender,
            EventArgs e)
        {
            Form monitoringwindow = new AboutForm2();
            // Shown modally, so the main form waits until the dialog closes.
            DialogResult mwdr = monitoringwindow.ShowDialog();
        }

        private void OpenWebsite(object sender,
            EventArgs e)
        {
            // Hands the stored target string to Process.Start.
            Process.Start(EmbeddedStrings.ReadString(72566));
        }

        private void OpenSupportPage(object sender,
            EventArgs e)
        {
            Process settingsPage = Process.Start(EmbeddedStrings.ReadString(72720));
        }

        private void ToggleButtonStyle(object sender,
            EventArgs e)
        {
            // Toggles on ForeColor. Any colour other than inactiveColor, including one set
            // elsewhere, switches the button back to the inactive colour and Popup style.
            if (MainButton.ForeColor == inactiveColor)
            {
                MainButton.ForeColor = activeColor;
                MainButton.FlatStyle = FlatStyle.Standard;
            }
            else
            {
                MainButton.ForeColor = inactiveColor;
                MainButton.FlatStyle = FlatStyle.Popup;
            }
        }
    }
}

/*
 * Assembles text commands for the radio and sends each one through radioLink.SendCommand with the
 * second argument true. LogMessage builds a channel-write command from cached status strings and
 * the clarifier offset. ShowMessage builds the same kind of command from one ChannelTable2 row. In
 * both, isAltMode and CurrentMode decide the field widths, whether the 12-character label travels
 * inside the command or in a separate one, and which follow-up commands are sent. Command
 * prefixes, terminators and field codes all come from EmbeddedStrings. OpenFile also keeps each
 * message it sends in one of five fields, chosen by the message's third character.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO.Ports;
using System.Globalization;
using NAudio.Wave;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Writes the current settings into the given channel. Each field is a fixed slice of a
        /// cached status string, so rtClarifierStatus and xtClarifierStatus need at least 3
        /// characters, mdCached, ctRepeaterTone and osRepeaterOffset at least 4, and ctcssTone at
        /// least 5, or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public void LogMessage(string channel)
        {
            string command;

            string modelDigit, clarifierSign;

            modelDigit = EmbeddedStrings.ReadString(23807);

            // Zero is not below zero, so it takes the else branch and gets the same sign piece as
            // positive offsets.
            if (clarifierOffsetValue < 0)
            {
                clarifierSign = EmbeddedStrings.ReadString(23513);
            }
            else
            {
                clarifierSign = EmbeddedStrings.ReadString(23516);
            }

            // The sign travels separately, so only the magnitude is padded: -125 becomes "0125"
            // after the negative sign piece. A magnitude over four digits is left unpadded and
            // widens the command.
            string clarifierOffset = System.Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0');

            // Takes the single character at index 2 of the cached clarifier reply. The next line
            // takes it from the transmit-side reply.
            string rxClarifier = rtClarifierStatus.Substring(2, 1);

            string txClarifier = xtClarifierStatus.Substring(2, 1);

            // Every later CurrentMode test compares against the same embedded strings, so the mode
            // string must match them exactly.
            string modeDigit = mdCached.Substring(3, 1);

            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                modelDigit = EmbeddedStrings.ReadString(17677);
            }
            else
            {
                modelDigit = EmbeddedStrings.ReadString(23807);
            }

            string toneMode = ctRepeaterTone.Substring(3, 1);

            // The tone code is two characters wide (indexes 3 and 4), unlike the one-character
            // fields around it.
            string ctcssCode = ctcssTone.Substring(3, 2);

            string repeaterShift = osRepeaterOffset.Substring(3, 1);

            // Keys containing 'P' are swapped for another channel string through an 18-way lookup.
            // A 'P' key that matches none of them passes through unchanged and then reaches
            // Convert.ToInt32 below in two of the three branches.
            if (channel.Contains('P'))
            {
                string channelKey = channel;

                if (channelKey == EmbeddedStrings.ReadString(72256))
                {
                    channel = EmbeddedStrings.ReadString(24200);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72265))
                {
                    channel = EmbeddedStrings.ReadString(61358);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72274))
                {
                    channel = EmbeddedStrings.ReadString(61404);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72283))
                {
                    channel = EmbeddedStrings.ReadString(61507);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72292))
                {
                    channel = EmbeddedStrings.ReadString(61584);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72301))
                {
                    channel = EmbeddedStrings.ReadString(61628);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72310))
                {
                    channel = EmbeddedStrings.ReadString(61674);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72319))
                {
                    channel = EmbeddedStrings.ReadString(61718);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72328))
                {
                    channel = EmbeddedStrings.ReadString(61764);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72337))
                {
                    channel = EmbeddedStrings.ReadString(61804);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72346))
                {
                    channel = EmbeddedStrings.ReadString(61811);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72355))
                {
                    channel = EmbeddedStrings.ReadString(61847);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72364))
                {
                    channel = EmbeddedStrings.ReadString(61885);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72373))
                {
                    channel = EmbeddedStrings.ReadString(62083);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72382))
                {
                    channel = EmbeddedStrings.ReadString(62178);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72391))
                {
                    channel = EmbeddedStrings.ReadString(62247);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72400))
                {
                    channel = EmbeddedStrings.ReadString(62304);
                }
                else if (channelKey == EmbeddedStrings.ReadString(72409))
                {
                    channel = EmbeddedStrings.ReadString(62346);
                }
            }

            // The non-short-circuit | evaluates both comparisons, but the result is the same as
            // ||. For either mode the tone code is replaced by a fixed embedded value.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) | CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                ctcssCode = EmbeddedStrings.ReadString(53300);
            }

            // Three exclusive paths: alternate mode outside the special mode, the special mode
            // whatever isAltMode is, and everything else.
            if (isAltMode == true && CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                // The channel must parse as an integer after the lookup. Channel 1 maps to row 0,
                // and row 0 or a channel beyond the table throws.
                int rowIndex = (System.Convert.ToInt32(channel)) - 1;

                // Labels shorter than 12 characters are padded with spaces on the right. Longer
                // ones are sent whole.
                string _band = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(50457)]).PadRight(12, ' ');

                // In this path a single command carries the settings, a fixed piece and the label.
                command = EmbeddedStrings.ReadString(53295) + channel + faFrequency + clarifierSign + clarifierOffset + rxClarifier + txClarifier + modeDigit + modelDigit + toneMode + ctcssCode + repeaterShift + EmbeddedStrings.ReadString(23807) + _band + EmbeddedStrings.ReadString(18086);

                string response = radioLink.SendCommand(command, true);

                // A second command with the same prefix and only the channel follows the write.
                // Its reply is not used.
                string channelResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + channel + EmbeddedStrings.ReadString(18086), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                int rowIndex = (System.Convert.ToInt32(channel)) - 1;

                string _band = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(50457)]).PadRight(12, ' ');

                // This uses the other prefix and carries no label. The label goes out separately
                // two lines below.
                command = EmbeddedStrings.ReadString(53962) + channel + faFrequency + clarifierSign + clarifierOffset + rxClarifier + txClarifier + modeDigit + modelDigit + toneMode + ctcssCode + repeaterShift + EmbeddedStrings.ReadString(18086);

                string response = radioLink.SendCommand(command, true);

                string labelResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + channel + _band + EmbeddedStrings.ReadString(18086), true);

                // After the label, two more commands follow with the channel alone, then the
                // frequency grid is rebound. The cast throws InvalidCastException if FreqForm is
                // another type.
                string recallResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + channel + EmbeddedStrings.ReadString(18086), true);

                string channelResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + channel + EmbeddedStrings.ReadString(18086), true);

                ((FrequencyForm)FreqForm).RebindGrid();
            }
            else
            {
                // The default path sends the write without a label, followed by one channel-only
                // command.
                command = EmbeddedStrings.ReadString(53962) + channel + faFrequency + clarifierSign + clarifierOffset + rxClarifier + txClarifier + modeDigit + modelDigit + toneMode + ctcssCode + repeaterShift + EmbeddedStrings.ReadString(18086);

                string response = radioLink.SendCommand(command, true);

                string recallResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + channel + EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Writes the stored ChannelTable2 row for the channel to the radio. If the frequency cell
        /// equals one specific embedded value, nothing is sent at all.
        /// </summary>
        public void ShowMessage(string channel)
        {
            string command, shiftText;

            int rowIndex = 0;

            double frequency;

            string modeText = "", statusText, clarifierFlags, modeCode, toneCode, toneText, shiftFlag, toneValue, offsetCode, offsetText;

            rowIndex = System.Convert.ToInt32(channel) - 1;

            string frequencyText = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53180)]);

            if (frequencyText == EmbeddedStrings.ReadString(23807))
            {
            }
            else
            {
                // After the embedded piece is removed, the text is parsed with the invariant
                // culture and scaled by 1000. For example "14.074" gives 14.074, then 14074, which
                // is padded below to "000014074" (9 digits) or "00014074" (8 digits).
                frequencyText = frequencyText.Replace(EmbeddedStrings.ReadString(17593), "");

                frequency = System.Convert.ToDouble(frequencyText, CultureInfo.InvariantCulture) * 1000;

                if (isAltMode == true && CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    // Widths per path: alternate mode uses a 3-digit channel and a 9-digit
                    // frequency, the special mode 5 and 9, the default 3 and 8.
                    command = EmbeddedStrings.ReadString(53295) + channel.PadLeft(3, '0') + System.Convert.ToString(frequency).PadLeft(9, '0');
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    command = EmbeddedStrings.ReadString(53962) + channel.PadLeft(5, '0') + System.Convert.ToString(frequency).PadLeft(9, '0');
                }
                else
                {
                    command = EmbeddedStrings.ReadString(53962) + channel.PadLeft(3, '0') + System.Convert.ToString(frequency).PadLeft(8, '0');
                }

                // This column is appended exactly as stored, with no padding or check.
                command += System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53232)]);

                statusText = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53199)]);
                // Needs statusText to be at least 22 characters. The first flag depends on index
                // 8. The second flag reads index 19 when the first matched and index 20 when it
                // did not.
                if (statusText.Substring(8, 2) == EmbeddedStrings.ReadString(30172))
                {
                    clarifierFlags = EmbeddedStrings.ReadString(17677);

                    if (statusText.Substring(19, 2) == EmbeddedStrings.ReadString(30172))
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

                    if (statusText.Substring(20, 2) == EmbeddedStrings.ReadString(30172))
                    {
                        clarifierFlags += EmbeddedStrings.ReadString(17677);
                    }
                    else
                    {
                        clarifierFlags += EmbeddedStrings.ReadString(23807);
                    }
                }

                command += clarifierFlags;

                modeText = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(7116)]);

                // The mode cell is converted by CompactCode before it is appended.
                modeCode = CompactCode(modeText);

                command += modeCode;

                shiftText = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53257)]);

                // The shift field has two outcomes. Only an exact match to one embedded value
                // selects the first code, and any other text, including empty, selects the other.
                if (shiftText == EmbeddedStrings.ReadString(53492))
                {
                    shiftFlag = EmbeddedStrings.ReadString(17677);
                }
                else
                {
                    shiftFlag = EmbeddedStrings.ReadString(23807);
                }

                command += shiftFlag;

                toneText = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53262)]);

                // Four known tone texts each map to their own code. Any other text falls through
                // to the default code.
                if (toneText == EmbeddedStrings.ReadString(69263))
                {
                    toneCode = EmbeddedStrings.ReadString(17677);
                }
                else if (toneText == EmbeddedStrings.ReadString(53551))
                {
                    toneCode = EmbeddedStrings.ReadString(17654);
                }
                else if (toneText == EmbeddedStrings.ReadString(69300))
                {
                    toneCode = EmbeddedStrings.ReadString(17680);
                }
                else if (toneText == EmbeddedStrings.ReadString(53593))
                {
                    toneCode = EmbeddedStrings.ReadString(23810);
                }
                else
                {
                    toneCode = EmbeddedStrings.ReadString(23807);
                }

                command += toneCode;

                // The tone value is appended as stored, so its width must already match what the
                // radio expects.
                toneValue = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53273)]);

                command += toneValue;

                offsetText = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53282)]);

                // Two known offset texts map to their own codes, and anything else gets the
                // default.
                if (offsetText == EmbeddedStrings.ReadString(53623))
                {
                    offsetCode = EmbeddedStrings.ReadString(17677);
                }
                else if (offsetText == EmbeddedStrings.ReadString(53644))
                {
                    offsetCode = EmbeddedStrings.ReadString(17654);
                }
                else
                {
                    offsetCode = EmbeddedStrings.ReadString(23807);
                }

                command += offsetCode;

                if (isAltMode == true && CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    String _band = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(50457)]).PadRight(12, ' ');

                    // The terminator is appended only here, at send time, because each path
                    // finishes the command differently.
                    command = command + EmbeddedStrings.ReadString(23807) + _band + EmbeddedStrings.ReadString(18086);

                    var response = radioLink.SendCommand(command, true);
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    // In the special mode the write goes out first, then the label as a separate
                    // command with the channel padded to 5 digits.
                    radioLink.SendCommand(command + EmbeddedStrings.ReadString(18086), true);

                    string _band = System.Convert.ToString(ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(50457)]).PadRight(12, ' ');

                    var labelResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + channel.PadLeft(5, '0') + _band + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(command + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }

        public void Rollback()
        {
            // Re-applies the channel labels by delegating to ApplyChannelLabels.
            ApplyChannelLabels();
        }        

        public void Close2()
        {
            // Only clears IsCommandPending. Nothing else is sent or reset.
            IsCommandPending = false;
        }

        /// <summary>
        /// Sends the message first and stores it afterwards. The stored text lacks the terminator.
        /// A message shorter than 3 characters throws after it has been sent, and a slot character
        /// outside the five known values is sent but not stored.
        /// </summary>
        public void OpenFile(string message)
        {
            var response = radioLink.SendCommand(message + EmbeddedStrings.ReadString(18086), true);

            string slot = message.Substring(2, 1);

            if (slot == EmbeddedStrings.ReadString(17677))
            {
                km1Message = message;
            }
            else if (slot == EmbeddedStrings.ReadString(17654))
            {
                km2Message = message;
            }
            else if (slot == EmbeddedStrings.ReadString(17680))
            {
                km3Message = message;
            }
            else if (slot == EmbeddedStrings.ReadString(23810))
            {
                km4Message = message;
            }
            else if (slot == EmbeddedStrings.ReadString(23813))
            {
                km5Message = message;
            }
        }

        /// <summary>
        /// The value is left-padded to 9 digits in alternate mode and 8 otherwise, so "7074000"
        /// becomes "007074000" or "07074000". Longer values are not truncated. The reply is not
        /// used.
        /// </summary>
        public void AddTag(string value)
        {
            if (isAltMode == true)
            {
                value = EmbeddedStrings.ReadString(40905) + value.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086);
            }
            else
            {
                value = EmbeddedStrings.ReadString(40905) + value.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086);
            }

            var response = radioLink.SendCommand(value, true);
        }

        /// <summary>
        /// Same shape as AddTag, but with a different embedded prefix.
        /// </summary>
        public void RemoveTag(string value)
        {
            if (isAltMode == true)
            {
                value = EmbeddedStrings.ReadString(42166) + value.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086);
            }
            else
            {
                value = EmbeddedStrings.ReadString(42166) + value.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086);
            }

            var response = radioLink.SendCommand(value, true);
        }

        /// <summary>
        /// Sends the command as given, with no terminator appended, so the caller must supply the
        /// full text.
        /// </summary>
        public void SendRawCommand(string command)
        {
            var response = radioLink.SendCommand(command, true);
        }

        /// <summary>
        /// Behaves exactly like SendRawCommand.
        /// </summary>
        public void SendCommand3(string command)
        {
            var response = radioLink.SendCommand(command, true);
        }
    }
}

/*
 * Sends one text setting to a connected radio for one of two receivers, and records the value in
 * the form's DetailTable. The five setters share one pattern: isConnected picks the path, then
 * CurrentMode and receiver pick a command prefix. When connected, one command carrying the value
 * is sent, and the value is then copied into column 1 of a fixed DetailTable row. Otherwise the
 * value is sent under a numbered slot, followed by a second command for the same slot without the
 * value. Each setter's slot offset equals the row index used on its connected path.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Forwards its arguments unchanged to SetAlias, so both names send the same commands and
        /// update the same rows.
        /// </summary>
        public void SetHeader(string value, string receiver) => SetAlias(value, receiver);

        /// <summary>
        /// Sets the value held in slot 0 for the receiver that matches key 75151, or in slot 9 for
        /// any other receiver.
        /// </summary>
        public void SetAlias(string value, string receiver)
        {
            // Only the connected path writes to DetailTable, so the table tracks just the values
            // sent while isConnected is true.
            if (isConnected)
            {
                // CurrentMode must equal the string read with key 148357 exactly (ordinal,
                // case-sensitive) to select this prefix set; any other mode, null included, gets
                // the prefixes in the else branch.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    // Any receiver that is not exactly equal to the string for key 75151,
                    // including null or a different case, is treated as the second receiver.
                    if (receiver == EmbeddedStrings.ReadString(75151))
                    {
                        // Builds the command as prefix, then value unchanged, then the suffix read
                        // with key 18086; the same suffix closes every command in this file.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231607) + value + EmbeddedStrings.ReadString(18086), true);
                        // The table is updated only after SendCommand returns, so an exception
                        // from the send leaves the old value shown. The row at index 0 must
                        // already exist.
                        DetailTable.Rows[0][1] = value;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231624) + value + EmbeddedStrings.ReadString(18086), true);
                        // The second receiver's slots sit nine rows after the first receiver's, so
                        // row 9 pairs with row 0.
                        DetailTable.Rows[9][1] = value;
                    }
                }
                else
                {
                    if (receiver == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75262) + value + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[0][1] = value;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75279) + value + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[9][1] = value;
                    }
                }
            }
            else
            {
                // This path never touches DetailTable, so the table can differ from what was last
                // sent while disconnected.
                if (receiver == EmbeddedStrings.ReadString(75151))
                {
                    // The slot number is PollIntervalMs plus this setter's offset, padded with
                    // zeros to three digits. For example, 7 becomes "007". PadLeft never shortens
                    // text, so a sum of 1000 gives four digits.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    // Thread.Sleep blocks the calling thread for LargeStep. If this runs on the
                    // form's UI thread, the window stops responding until the pause ends.
                    System.Threading.Thread.Sleep(LargeStep);
                    // Sends the same slot a second time with no value. The two calls must stay in
                    // this order, with the pause between them.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    // Uses offset 9 for the second receiver; with PollIntervalMs at 20 the slot
                    // text is "029".
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 9).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    System.Threading.Thread.Sleep(LargeStep);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 9).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }

        /// <summary>
        /// Handles slot 1 for the receiver that matches key 75151, and slot ScaleFactor for any
        /// other receiver. The same number serves as both table row and slot offset.
        /// </summary>
        public void AppendNote(string text, string receiver)
        {
            if (isConnected)
            {
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    if (receiver == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231709) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[1][1] = text;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231726) + text + EmbeddedStrings.ReadString(18086), true);
                        // The row index here is ScaleFactor, not a literal, so that row must exist
                        // in DetailTable whatever value ScaleFactor holds.
                        DetailTable.Rows[ScaleFactor][1] = text;
                    }
                }
                else
                {
                    if (receiver == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75296) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[1][1] = text;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75313) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[ScaleFactor][1] = text;
                    }
                }
            }
            else
            {
                if (receiver == EmbeddedStrings.ReadString(75151))
                {
                    // Offset 1 matches table row 1 on the connected path. With PollIntervalMs at 5
                    // the slot text is "006".
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 1).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                    System.Threading.Thread.Sleep(LargeStep);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 1).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    // ScaleFactor is added as the offset, so a change to ScaleFactor moves both
                    // this slot and the table row used on the connected path.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + ScaleFactor).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                    System.Threading.Thread.Sleep(LargeStep);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + ScaleFactor).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }

        /// <summary>
        /// Handles slot 2 for the receiver that matches key 75151, and slot 11 for any other
        /// receiver, on both paths.
        /// </summary>
        public void InsertBefore(string text, string receiver)
        {
            if (isConnected)
            {
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    if (receiver == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231743) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[2][1] = text;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231760) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[11][1] = text;
                    }
                }
                else
                {
                    if (receiver == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75194) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[2][1] = text;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75211) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[11][1] = text;
                    }
                }
            }
            else
            {
                if (receiver == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 2).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                    System.Threading.Thread.Sleep(LargeStep);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 2).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    // Offset 11 pairs with offset 2, the same nine-step gap used by the other
                    // setters with literal offsets.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 11).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                    System.Threading.Thread.Sleep(LargeStep);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 11).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }

        /// <summary>
        /// Handles slot 3 for the receiver that matches key 75151, and slot 12 for any other
        /// receiver. It follows the same connected and disconnected sequence as SetAlias.
        /// </summary>
        public void SetPrefixText(string value, string receiver)
        {
            if (isConnected)
            {
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    if (receiver == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231641) + value + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[3][1] = value;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231658) + value + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[12][1] = value;
                    }
                }
                else
                {
                    if (receiver == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75330) + value + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[3][1] = value;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75347) + value + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[12][1] = value;
                    }
                }
            }
            else
            {
                if (receiver == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 3).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    System.Threading.Thread.Sleep(LargeStep);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 3).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 12).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    System.Threading.Thread.Sleep(LargeStep);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 12).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }

        /// <summary>
        /// Handles slot 4 for the receiver that matches key 75151, and slot 13 for any other
        /// receiver. Row 13 is the highest literal row index written in this file.
        /// </summary>
        public void AppendLine(string text, string receiver)
        {
            if (isConnected)
            {
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    if (receiver == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231777) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[4][1] = text;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231794) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[13][1] = text;
                    }
                }
                else
                {
                    if (receiver == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75364) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[4][1] = text;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75381) + text + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[13][1] = text;
                    }
                }
            }
            else
            {
                if (receiver == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 4).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                    System.Threading.Thread.Sleep(LargeStep);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 4).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    // With PollIntervalMs at 990, offset 13 gives 1003, which prints as "1003"
                    // because PadLeft adds no digits to a number already three or more long.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 13).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                    System.Threading.Thread.Sleep(LargeStep);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 13).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }
    }
}

/*
 * Sends single text values to the radio over radioLink and copies them into StatusTable. The
 * command depends on the current mode and on which of two sides is meant. All four public methods
 * share one shape: a pair of recognised modes and a third mode each send one prefixed command,
 * then store the value in column 1 of a fixed StatusTable row. Any other mode takes a
 * channel-addressed path instead. That path writes the value to a number offset from
 * channelIndex2, waits DelayMilliseconds, then sends the same number again without a value. The
 * first side uses rows 2 to 5 and the other side those rows plus nine.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Targets row and offset 2 on the first side and 11 on the other. The three named modes
        /// also store the value in StatusTable row 2 or 11.
        /// </summary>
        public void InsertBefore(string value, string side)
        {
            // Mode tests use ordinal, case-sensitive string equality, so a CurrentMode that
            // matches none of the three recognised values exactly falls through to the
            // channel-addressed branch at the end.
            if (CurrentMode == EmbeddedStrings.ReadString(148301) ||
                    CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                // Only an exact match of side with this one string selects the first side; every
                // other value takes the else branch and the rows nine higher.
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    // Every command in this file ends with the terminator read from id 18086, and
                    // the value sits between prefix and terminator exactly as passed in.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75194) + value + EmbeddedStrings.ReadString(18086), true);
                    // The table is written only after SendCommand returns, so if the send throws,
                    // StatusTable keeps its previous value.
                    StatusTable.Rows[2][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75211) + value + EmbeddedStrings.ReadString(18086), true);
                    // Row 11 is row 2 plus nine, the fixed distance between the two sides' rows in
                    // all four methods.
                    StatusTable.Rows[11][1] = value;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    // This mode has its own pair of prefix ids but records into the same rows as
                    // the first mode group.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231743) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[2][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231760) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[11][1] = value;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    // InsertBefore's prefix pair in this mode (75296/75313) is used by no other
                    // method here. The other three methods in this mode reuse the pair that the
                    // method before them sends in the first mode group.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75296) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[2][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75313) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[11][1] = value;
                }
            }
            else
            {
                // The channel-addressed path runs for any mode not matched above and never writes
                // StatusTable, so the table is not updated in these modes.
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    // The number is channelIndex2 plus this method's offset, written in decimal
                    // and left-padded with zeros to three characters; channelIndex2 = 7 gives 9,
                    // sent as 009. PadLeft never truncates, so a sum of 1000 or more yields four
                    // digits, and a sum of -5 becomes 0-5.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 2).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    // Blocks the calling thread between the write and the follow-up. When called
                    // on the form's UI thread, the window does not respond for DelayMilliseconds.
                    Thread.Sleep(DelayMilliseconds);
                    // The follow-up repeats the same number with no value, so the order write,
                    // wait, bare send belongs to this sequence.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 2).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    // Same sequence for the other side at offset 11, nine above the first side's
                    // offset, matching the row spacing used by the named modes.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 11).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    Thread.Sleep(DelayMilliseconds);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 11).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }

        /// <summary>
        /// Same pattern as InsertBefore one step on: rows 3 and 12, channel offsets 3 and 12.
        /// </summary>
        public void SetPrefixText(string value, string side)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(148301) ||
                    CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75330) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[3][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75347) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[12][1] = value;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231641) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[3][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231658) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[12][1] = value;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    // This branch sends InsertBefore's first-group prefix pair, so a change to
                    // those string ids affects both methods.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75194) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[3][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75211) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[12][1] = value;
                }
            }
            else
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    // With channelIndex2 = 20 the sum is 23, sent as 023 on this side; the other
                    // side gives 32, sent as 032.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 3).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    Thread.Sleep(DelayMilliseconds);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 3).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 12).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    Thread.Sleep(DelayMilliseconds);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 12).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }

        /// <summary>
        /// Same pattern with rows 4 and 13 and channel offsets 4 and 13.
        /// </summary>
        public void AppendLine(string value, string side)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(148301) ||
                    CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75364) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[4][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75381) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[13][1] = value;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                // Again a prefix pair of its own in this mode; only the StatusTable rows are
                // shared with the first group.
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231777) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[4][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231794) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[13][1] = value;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    // Sends SetPrefixText's first-group prefix pair in this mode.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75330) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[4][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75347) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[13][1] = value;
                }
            }
            else
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    // With channelIndex2 = 996 the sum here is 1000, which PadLeft leaves as the
                    // four characters 1000.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 4).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    Thread.Sleep(DelayMilliseconds);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 4).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 13).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    Thread.Sleep(DelayMilliseconds);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 13).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }

        /// <summary>
        /// Last of the four, writing rows 5 and 14 and channel offsets 5 and 14.
        /// </summary>
        public void InsertAfter(string value, string side)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(148301) ||
                    CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    // The prefix ids used in this group, 75228 and 75245, appear nowhere else in
                    // this file.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75228) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[5][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75245) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[14][1] = value;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231811) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[5][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231828) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[14][1] = value;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    // Sends AppendLine's first-group prefix pair in this mode.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75364) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[5][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75381) + value + EmbeddedStrings.ReadString(18086), true);
                    StatusTable.Rows[14][1] = value;
                }
            }
            else
            {
                if (side == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 5).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    Thread.Sleep(DelayMilliseconds);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 5).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    // Offset 14 is the largest in this file, so the highest number any method here
                    // addresses is channelIndex2 + 14.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 14).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    Thread.Sleep(DelayMilliseconds);
                    // Like the other channel-addressed follow-ups, this sends the bare number
                    // after the wait and leaves StatusTable as it was.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 14).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }
    }
}

/*
 * Builds and maintains ChannelTable, a DataTable with one row per radio memory channel, by sending
 * read commands over radioLink and cutting fixed character positions out of each reply into
 * display text. PopulateTable adds the ten columns and then reads the channels one at a time,
 * appending rows in channel order so that a channel's row sits at index channel minus one.
 * UpdateRow relies on that index to rewrite cells by position, and fills the tone code column from
 * the shared cn00Response and cn01Response fields. RefreshRow rereads one channel and finds its
 * row with a Select filter on the channel column instead. PopulateTable therefore has to run
 * before either of the other two, since it creates the columns and the rows they write to.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// An exception that escapes the inner try ends the whole fill silently and keeps the rows
        /// added so far. That includes the first SendCommand, which sits outside the inner try, and
        /// a second call, where Columns.Add throws DuplicateNameException on the existing names so
        /// no row is added.
        /// </summary>
        private void PopulateTable(string freq)
        {
            // Load the memory values DataGrid values per row
            try
            {
                string MemCount;

                // Start setting up our data columns
                ChannelTable.Columns.Add(EmbeddedStrings.ReadString(53165));
                ChannelTable.Columns.Add(EmbeddedStrings.ReadString(50457));
                ChannelTable.Columns.Add(EmbeddedStrings.ReadString(53180));
                // The column order sets positions 0 to 9: UpdateRow writes cells by these indices
                // and RefreshRow writes them by the same names, so reordering here breaks both.
                DataColumn MemNumber = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(7116));
                DataColumn MemTrMod = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(53199));
                DataColumn MemMode = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(53232));
                DataColumn MemToneMode = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(53257));
                DataColumn MemRepTone = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(53262));
                DataColumn MemCTCTone = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(53273));
                DataColumn MemDCS = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(53282));

                // Channels run from 1 up to HundredMultiplier minus one, and each is padded to
                // three digits, so channel 7 goes into the command as 007.
                for (int MemRow = 1; MemRow < HundredMultiplier; MemRow++)
                {
                    MemCount = Convert.ToString(MemRow).PadLeft(3, '0');
                    // Every Substring below needs a reply of at least 27 characters. A shorter or
                    // malformed reply throws, and the channel gets a row holding only its number,
                    // as an empty memory does, before the next channel is read.
                    string MemData = radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + MemCount + EmbeddedStrings.ReadString(18086), false);

                    try
                    {
                    // A reply equal to this constant is taken as an empty memory. Any other reply
                    // is parsed by position: chars 5–13 hold the receive frequency, 14–18 the
                    // offset, 19–20 the pair code, then one char each at 21, 22 and 23, 24–25 the
                    // tone code and 26 the shift.
                    if (MemData != EmbeddedStrings.ReadString(52364))
                    {
                        // Leading zeros are trimmed and the separator goes before the last three
                        // digits. For example, 145500000 keeps all nine digits and gets it after
                        // 145500, while 007100000 trims to 7100000 first. The length checks below
                        // count the inserted separator. An all-zero field trims to empty, so the
                        // Insert at index -3 throws and the catch gives the channel a number-only
                        // row.
                        MemCount = Convert.ToString(MemRow).PadLeft(3, '0');

                        // We want to get rid of the prefixed 0's
                        string MemRXFRQ = MemData.Substring(5, 9).TrimStart(new char[] { '0' });

                        // Now we add a decimal point in between 6th position of the number, setting up properly-ish formatted MHz.
                        MemRXFRQ = MemRXFRQ.Insert(MemRXFRQ.Length - 3, EmbeddedStrings.ReadString(17596));

                        //Finally dealing with <9 MHz values by adding back the leading 0
                        if (MemRXFRQ.Length == 8) { MemRXFRQ = MemRXFRQ.Insert(1, EmbeddedStrings.ReadString(17593)); }
                        else if (MemRXFRQ.Length == 9) { MemRXFRQ = MemRXFRQ.Insert(2, EmbeddedStrings.ReadString(17593)); }
                        else if (MemRXFRQ.Length == CodeLength) { MemRXFRQ = MemRXFRQ.Insert(3, EmbeddedStrings.ReadString(17593)); }

                        // The single char at position 21 is turned into text by MapCodeToLabel.
                        string MemLabel = MapCodeToLabel(MemData.Substring(21, 1));

                        string MemPairState = MemData.Substring(19, 2);
                        MemPairState = MapPairCodeToLabel(MemPairState);

                        // The offset is kept as the raw five characters, leading zeros included.
                        string MemOffset = MemData.Substring(14, 5);

                        string MemFlag = MemData.Substring(22, 1);
                        // Only one code gives the first label; every other character, unknown ones
                        // included, gives the second, so this cell never holds a raw code.
                        if (MemFlag == EmbeddedStrings.ReadString(23807)) { MemFlag = EmbeddedStrings.ReadString(53485); }
                        else { MemFlag = EmbeddedStrings.ReadString(53492); }

                        string MemToneModeText = MemData.Substring(23, 1);
                        // Five codes are recognised. Any other character is left in the cell as
                        // the raw one-char code.
                        if (MemToneModeText == EmbeddedStrings.ReadString(23807)) { MemToneModeText = EmbeddedStrings.ReadString(53505); }
                        else if (MemToneModeText == EmbeddedStrings.ReadString(17677)) { MemToneModeText = EmbeddedStrings.ReadString(53524); }
                        else if (MemToneModeText == EmbeddedStrings.ReadString(17654)) { MemToneModeText = EmbeddedStrings.ReadString(53551); }
                        else if (MemToneModeText == EmbeddedStrings.ReadString(17680)) { MemToneModeText = EmbeddedStrings.ReadString(53570); }
                        else if (MemToneModeText == EmbeddedStrings.ReadString(23810)) { MemToneModeText = EmbeddedStrings.ReadString(53593); }

                        // Here the tone code comes straight from the reply, whereas UpdateRow
                        // takes it from cn00Response or cn01Response.
                        string MemToneCode = MemData.Substring(24, 2);

                        string MemShift = MemData.Substring(26, 1);
                        // Three shift codes are recognised, and an unmatched character stays raw.
                        if (MemShift == EmbeddedStrings.ReadString(23807)) { MemShift = EmbeddedStrings.ReadString(53608); }
                        else if (MemShift == EmbeddedStrings.ReadString(17677)) { MemShift = EmbeddedStrings.ReadString(53623); }
                        else if (MemShift == EmbeddedStrings.ReadString(17654)) { MemShift = EmbeddedStrings.ReadString(53644); }

                        // A transmit frequency of all zeros means the memory has none, so the cell stays blank
                        string MemTXFRQ;
                        // This second read is sent only for non-empty channels. Its reply needs at
                        // least 18 characters, because chars 6–17 are compared and then copied
                        // whole.
                        string MemTXFrqSTR = radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + MemCount + EmbeddedStrings.ReadString(18086), false);
                        if (MemTXFrqSTR.Substring(6, 12) == EmbeddedStrings.ReadString(53683))
                        {
                            MemTXFRQ = "";
                        }
                        else
                        {
                            MemTXFRQ = MemTXFrqSTR.Substring(6, 12);
                        }

                        // The values follow the column order, with the transmit frequency in
                        // column 1 ahead of the receive frequency in column 2.
                        ChannelTable.Rows.Add(new Object[] { MemCount, MemTXFRQ, MemRXFRQ, MemLabel, MemPairState, MemOffset, MemFlag, MemToneModeText, MemToneCode, MemShift });
                    }
                    else
                    {
                        //If memory is empty 
                        MemCount = Convert.ToString(MemRow).PadLeft(3, '0');
                        ChannelTable.Rows.Add(new Object[] { MemCount });
                    }
                    }
                    catch (Exception)
                    {
                        // MemCount was already set for this channel at the top of the loop, so a
                        // failed parse or transmit read still adds exactly one row, keeping later
                        // rows at channel minus one.
                        ChannelTable.Rows.Add(new Object[] { MemCount });
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Rewrites columns 2 to 9 of an existing row in place and leaves columns 0 and 1
        /// untouched. There is no try here, so a non-numeric freq, a short reply or a short cn
        /// response throws to the caller.
        /// </summary>
        private void UpdateRow(string freq)
        {
            // Our row count needs to start at 0 not 1
            int memoryIndex = Convert.ToInt32(freq) - 1;

            // freq goes into the command exactly as given, without the three-digit padding the
            // other methods apply; only its numeric value picks the row.
            string MemData = radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + freq + EmbeddedStrings.ReadString(18086), false);

            // We want to get rid of the prefixed 0's
            string MemRXFRQ = MemData.Substring(5, 9).TrimStart(new char[] { '0' });

            // Now we add a decimal point in between 6th position of the number, setting up properly-ish formatted MHz.
            MemRXFRQ = MemRXFRQ.Insert(MemRXFRQ.Length - 3, EmbeddedStrings.ReadString(17596));

            //Finally dealing with <9 MHz values by adding back the leading 0
            if (MemRXFRQ.Length == 8) { MemRXFRQ = MemRXFRQ.Insert(1, EmbeddedStrings.ReadString(17593)); }
            else if (MemRXFRQ.Length == 9) { MemRXFRQ = MemRXFRQ.Insert(2, EmbeddedStrings.ReadString(17593)); }
            else if (MemRXFRQ.Length == CodeLength) { MemRXFRQ = MemRXFRQ.Insert(3, EmbeddedStrings.ReadString(17593)); }
            // The row is found by position, e.g. freq 005 gives row 4. This holds only while rows
            // remain in the order PopulateTable added them.
            ChannelTable.Rows[memoryIndex][2] = MemRXFRQ;

            string MemLabel = MapCodeToLabel(MemData.Substring(21, 1));
            ChannelTable.Rows[memoryIndex][3] = MemLabel;

            string MemPairState = MemData.Substring(19, 2);
            MemPairState = MapPairCodeToLabel(MemPairState);
            ChannelTable.Rows[memoryIndex][4] = MemPairState;

            string MemOffset = MemData.Substring(14, 5);
            ChannelTable.Rows[memoryIndex][5] = MemOffset;

            string MemFlag = MemData.Substring(22, 1);
            if (MemFlag == EmbeddedStrings.ReadString(23807)) { MemFlag = EmbeddedStrings.ReadString(53485); }
            else { MemFlag = EmbeddedStrings.ReadString(53492); }
            ChannelTable.Rows[memoryIndex][6] = MemFlag;

            string MemToneModeText = MemData.Substring(23, 1);
            if (MemToneModeText == EmbeddedStrings.ReadString(23807))
            {
                MemToneModeText = EmbeddedStrings.ReadString(53505);
                // For the first tone mode the tone code cell gets a fixed text rather than a code
                // from the radio.
                ChannelTable.Rows[memoryIndex][8] = EmbeddedStrings.ReadString(53708);
            }
            else if (MemToneModeText == EmbeddedStrings.ReadString(17677))
            {
                MemToneModeText = EmbeddedStrings.ReadString(53524);
                // For the second and third tone modes the tone code is chars 4–6 of cn00Response;
                // for the fourth and fifth it is taken from cn01Response instead. An unmatched
                // mode leaves column 8 as it was.
                ChannelTable.Rows[memoryIndex][8] = cn00Response.Substring(4, 3);
            }
            else if (MemToneModeText == EmbeddedStrings.ReadString(17654))
            {
                MemToneModeText = EmbeddedStrings.ReadString(53551);
                ChannelTable.Rows[memoryIndex][8] = cn00Response.Substring(4, 3);
            }
            else if (MemToneModeText == EmbeddedStrings.ReadString(17680))
            {
                MemToneModeText = EmbeddedStrings.ReadString(53570);
                ChannelTable.Rows[memoryIndex][8] = cn01Response.Substring(4, 3);
            }
            else if (MemToneModeText == EmbeddedStrings.ReadString(23810))
            {
                MemToneModeText = EmbeddedStrings.ReadString(53593);
                ChannelTable.Rows[memoryIndex][8] = cn01Response.Substring(4, 3);
            }
            // The tone mode cell is written after the branch, so an unmatched code lands here raw.
            ChannelTable.Rows[memoryIndex][7] = MemToneModeText;

            string MemShift = MemData.Substring(26, 1);
            if (MemShift == EmbeddedStrings.ReadString(23807)) { MemShift = EmbeddedStrings.ReadString(53608); }
            else if (MemShift == EmbeddedStrings.ReadString(17677)) { MemShift = EmbeddedStrings.ReadString(53623); }
            else if (MemShift == EmbeddedStrings.ReadString(17654)) { MemShift = EmbeddedStrings.ReadString(53644); }
            ChannelTable.Rows[memoryIndex][9] = MemShift;
        }

        /// <summary>
        /// Rereads one channel and rewrites its existing row by name. Every exception is caught, so
        /// a failed read or a short reply leaves the row as it was without any notice.
        /// </summary>
        private void RefreshRow(string freq)
        {

            try
            {
                string MemCount;
                // On a string, Convert.ToString returns the value unchanged; the padding then
                // makes 7 into 007, which matches the channel cells PopulateTable wrote.
                MemCount = Convert.ToString(freq).PadLeft(3, '0');

                string MemData = radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + MemCount + EmbeddedStrings.ReadString(18086), false);
                if (MemData != EmbeddedStrings.ReadString(52364))
                {
                    freq = Convert.ToString(freq).PadLeft(3, '0');

                    // We want to get rid of the prefixed 0's
                    string MemRXFRQ = MemData.Substring(5, 9).TrimStart(new char[] { '0' });

                    // Now we add a decimal point in between 6th position of the number, setting up properly-ish formatted MHz.
                    MemRXFRQ = MemRXFRQ.Insert(MemRXFRQ.Length - 3, EmbeddedStrings.ReadString(17596));

                    //Finally dealing with <9 MHz values by adding back the leading 0
                    if (MemRXFRQ.Length == 8) { MemRXFRQ = MemRXFRQ.Insert(1, EmbeddedStrings.ReadString(17593)); }
                    else if (MemRXFRQ.Length == 9) { MemRXFRQ = MemRXFRQ.Insert(2, EmbeddedStrings.ReadString(17593)); }
                    else if (MemRXFRQ.Length == CodeLength) { MemRXFRQ = MemRXFRQ.Insert(3, EmbeddedStrings.ReadString(17593)); }

                    string MemLabel = MapCodeToLabel(MemData.Substring(21, 1));

                    string MemPairState = MemData.Substring(19, 2);
                    MemPairState = MapPairCodeToLabel(MemPairState);

                    string MemOffset = MemData.Substring(14, 5);

                    string MemFlag = MemData.Substring(22, 1);
                    if (MemFlag == EmbeddedStrings.ReadString(23807)) { MemFlag = EmbeddedStrings.ReadString(53485); }
                    else { MemFlag = EmbeddedStrings.ReadString(53492); }

                    string MemToneModeText = MemData.Substring(23, 1);
                    if (MemToneModeText == EmbeddedStrings.ReadString(23807)) { MemToneModeText = EmbeddedStrings.ReadString(53505); }
                    else if (MemToneModeText == EmbeddedStrings.ReadString(17677)) { MemToneModeText = EmbeddedStrings.ReadString(53524); }
                    else if (MemToneModeText == EmbeddedStrings.ReadString(17654)) { MemToneModeText = EmbeddedStrings.ReadString(53551); }
                    else if (MemToneModeText == EmbeddedStrings.ReadString(17680)) { MemToneModeText = EmbeddedStrings.ReadString(53570); }
                    else if (MemToneModeText == EmbeddedStrings.ReadString(23810)) { MemToneModeText = EmbeddedStrings.ReadString(53593); }

                    string MemToneCode = MemData.Substring(24, 2);

                    string MemShift = MemData.Substring(26, 1);
                    if (MemShift == EmbeddedStrings.ReadString(23807)) { MemShift = EmbeddedStrings.ReadString(53608); }
                    else if (MemShift == EmbeddedStrings.ReadString(17677)) { MemShift = EmbeddedStrings.ReadString(53623); }
                    else if (MemShift == EmbeddedStrings.ReadString(17654)) { MemShift = EmbeddedStrings.ReadString(53644); }

                    // The filter is this constant followed by the padded channel number. If no row
                    // matches, indexing [0] throws and the outer catch drops the whole update.
                    DataRow[] memoryRows = ChannelTable.Select(EmbeddedStrings.ReadString(53715) + freq);
                    // The transmit frequency in column 1 is not reread here and keeps its old
                    // value.
                    memoryRows[0][EmbeddedStrings.ReadString(53180)] = MemRXFRQ;
                    memoryRows[0][EmbeddedStrings.ReadString(7116)] = MemLabel;
                    memoryRows[0][EmbeddedStrings.ReadString(53199)] = MemPairState;
                    memoryRows[0][EmbeddedStrings.ReadString(53232)] = MemOffset;
                    memoryRows[0][EmbeddedStrings.ReadString(53257)] = MemFlag;
                    memoryRows[0][EmbeddedStrings.ReadString(53262)] = MemToneModeText;
                    memoryRows[0][EmbeddedStrings.ReadString(53273)] = MemToneCode;
                    memoryRows[0][EmbeddedStrings.ReadString(53282)] = MemShift;

                    // AcceptChanges sets the row's RowState back to Unchanged, so these edits are
                    // not kept as pending modifications.
                    memoryRows[0].AcceptChanges();
                }
                else
                {
                    //If memory is empty 
                    freq = Convert.ToString(freq).PadLeft(3, '0');
                    // The existing row for an empty memory is cleared in place, leaving only the
                    // channel cell. It is appended only if no row for the channel exists.
                    DataRow[] emptyRows = ChannelTable.Select(EmbeddedStrings.ReadString(53715) + freq);
                    if (emptyRows.Length > 0)
                    {
                        // The loop starts at 1, so the channel number in column 0 survives.
                        for (int col = 1; col < ChannelTable.Columns.Count; col++) { emptyRows[0][col] = DBNull.Value; }
                        emptyRows[0].AcceptChanges();
                    }
                    else
                    {
                        DataRow newRow = ChannelTable.Rows.Add(new object[] { freq });
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The label of the two-character code at reply characters 19 and 20; a code that matches
        /// none is returned raw.
        /// </summary>
        private string MapPairCodeToLabel(string code)
        {
            // The four codes are tested in order with ordinal, case-sensitive string equality.
            if (code == EmbeddedStrings.ReadString(53300)) { return EmbeddedStrings.ReadString(53305); }
            else if (code == EmbeddedStrings.ReadString(17646)) { return EmbeddedStrings.ReadString(53352); }
            else if (code == EmbeddedStrings.ReadString(23438)) { return EmbeddedStrings.ReadString(53397); }
            else if (code == EmbeddedStrings.ReadString(23483)) { return EmbeddedStrings.ReadString(53442); }
            return code;
        }
    }
}

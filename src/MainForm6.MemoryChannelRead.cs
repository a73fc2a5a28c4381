/*
 * Reads the radio's settings and memory contents into the form by sending query commands over
 * radioLink and decoding each reply by character position. First every command listed in
 * ChannelNames is sent and its reply handed to ApplyRecord, and the menu form may be opened. Then
 * ChannelTable gets its ten columns and is filled from three slot ranges, in this order: regular
 * memories below HundredMultiplier, VFO slots read in pairs up to 117, and slots from 118 to an
 * end chosen by CurrentMode. Every slot adds one row, so the table's row order follows the slot
 * order. A failure during the table phase stops the method silently and keeps the rows already
 * added.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Only the table phase sits inside the try: an exception from the ChannelNames loop or
        /// from opening the menu form reaches the caller, while one in the table phase ends the
        /// load without a message.
        /// </summary>
        private void LoadChannels(string modelName)
        {
            string response;
            // Each row's first cell is the command body, sent as "^" + body + ";"; the replies are
            // applied one at a time in row order, before any memory is read.
            for (int index = 0; index < ChannelNames.Rows.Count; index++)
            {
                response = radioLink.SendCommand("^" + Convert.ToString(ChannelNames.Rows[index][0]) + ";", false);
                ApplyRecord(response);
            }
            // The menu form is created with this instance as its argument and shown after the
            // ChannelNames replies are applied but before the table is built.
            if (ElmeLix.Properties.Settings.Default.YaesuRadioMenuOpen == true)
            {
                channelForm = new RadioMenuForm2(this);
                channelForm.Show();
                radioMenuItem.Checked = true;
            }
            try
            {
                string channelNumber, label;
                // Numbers the VFO pairs in the labels; it starts at 1 and rises once per pair of
                // slots, not once per slot.
                int vfoIndex = 1;
                // The columns are added on every call, so a second call on the same table meets an
                // existing "Memory" name, DataColumnCollection throws DuplicateNameException, and
                // the catch returns before any slot is read.
                ChannelTable.Columns.Add("Memory");
                System.Data.DataColumn tagColumn = ChannelTable.Columns.Add("Tag");
                System.Data.DataColumn frequencyColumn = ChannelTable.Columns.Add("Frequency");
                System.Data.DataColumn modeColumn = ChannelTable.Columns.Add("Mode");
                System.Data.DataColumn clarifierColumn = ChannelTable.Columns.Add("Clarifier");
                System.Data.DataColumn offsetColumn = ChannelTable.Columns.Add("Offset");
                System.Data.DataColumn dcsModeColumn = ChannelTable.Columns.Add("DCS Mode");
                System.Data.DataColumn ctcssColumn = ChannelTable.Columns.Add("CTCSS");
                System.Data.DataColumn dcsColumn = ChannelTable.Columns.Add("DCS");
                System.Data.DataColumn shiftColumn = ChannelTable.Columns.Add("Repeater Shift");
                string memoryTag;
                int lastChannel;
                // Regular memories run from 1 to one below HundredMultiplier, each number
                // zero-padded to three digits, e.g. 7 is sent as "^MR007;".
                for (int channel = 1; channel < HundredMultiplier; channel++)
                {
                    channelNumber = Convert.ToString(channel).PadLeft(3, '0');
                    response = radioLink.SendCommand("^" + "MR" + channelNumber + ";", false);
                    // A reply of exactly "?" marks an empty slot; any other reply must be at least
                    // 40 characters long, because the tag read below ends at character 39, and a
                    // shorter one throws and ends the whole load.
                    if (response != "?")
                    {
                        label = Convert.ToString(channel).PadLeft(3, '0');
                        // Characters 5-13 hold the frequency; its leading zeros are stripped
                        // before it is formatted.
                        string frequency = response.Substring(5, 9).TrimStart(new Char[] { '0' });
                        // The dot goes before the last three digits, e.g. 014074000 trims to
                        // 14074000 and becomes 14074.000; a field with fewer than three digits
                        // left after trimming, such as all zeros, makes Insert throw.
                        frequency = frequency.Insert(frequency.Length - 3, ".");
                        // The length tested already includes the dot: 7074.000 has 8 characters
                        // and becomes 7,074.000, while 14074.000 has 9 and becomes 14,074.000; a
                        // length that matches no branch leaves the value without a comma.
                        if (frequency.Length == 8)
                        {
                            frequency = frequency.Insert(1, ",");
                        }
                        else if (frequency.Length == 9)
                        {
                            frequency = frequency.Insert(2, ",");
                        }
                        else if (frequency.Length == CodeLength)
                        {
                            // This branch runs only when the length equals CodeLength and is
                            // neither 8 nor 9, because the earlier tests come first; the comma
                            // then follows the first three digits.
                            frequency = frequency.Insert(3, ",");
                        }
                        // Character 21 is a single code that MapCodeToLabel turns into the label
                        // shown under "Mode".
                        string mode = response.Substring(21, 1);
                        mode = MapCodeToLabel(mode);
                        // The two characters are one code, translated as UpdateRow translates it.
                        string toneMode = response.Substring(19, 2);
                        toneMode = MapPairCodeToLabel(toneMode);
                        // Characters 14-18 are stored as received, with no trimming or formatting.
                        string clarifierOffset = response.Substring(14, 5);
                        string fmMode = response.Substring(22, 1);
                        // Any character other than "0" is shown as WFM; this value lands in the
                        // "DCS Mode" column.
                        if (fmMode == "0")
                        {
                            fmMode = "FM";
                        }
                        else
                        {
                            fmMode = "WFM";
                        }
                        string squelchType = response.Substring(23, 1);
                        // Codes 0 to 3 get fixed labels; in the default branch one embedded string
                        // is replaced by another, and any other value stays as the raw character.
                        // The result is stored under "CTCSS".
                        switch (squelchType)
                        {
                            case "0":
                                squelchType = "OPEN";
                                break;
                            case "1":
                                squelchType = "CLOSE";
                                break;
                            case "2":
                                squelchType = "ONLY";
                                break;
                            case "3":
                                squelchType = "PAG";
                                break;
                            default:
                                if (squelchType == EmbeddedStrings.ReadString(23810))
                                {
                                    squelchType = EmbeddedStrings.ReadString(53593);
                                }
                                break;
                        }
                        string shift = response.Substring(26, 1);
                        // A character other than 0, 1 or 2 matches no branch and is stored as it
                        // came.
                        if (shift == "0")
                        {
                            shift = "SIMP";
                        }
                        else if (shift == "1")
                        {
                            shift = "MINUS";
                        }
                        else if (shift == "2")
                        {
                            shift = "PLUS";
                        }
                        // Characters 28-39, twelve in all, form the tag, which is kept untrimmed.
                        memoryTag = response.Substring(28, 12);
                        // Each value goes into the column at the same position: the mode under
                        // "Mode", the translated code of characters 19-20 (toneMode) under
                        // "Clarifier" and the clarifier offset under "Offset". "0" fills the ninth
                        // column.
                        ChannelTable.Rows.Add(new object[]
                        {
                                            label, memoryTag, frequency, mode, toneMode, clarifierOffset, fmMode, squelchType, "0", shift
                        });
                    }
                    else
                    {
                        // An empty slot still gets a row that holds only its label, so the slots
                        // and rows stay in step; the other nine cells are DBNull.
                        label = Convert.ToString(channel).PadLeft(3, '0');
                        System.Data.DataRow emptyRow = ChannelTable.Rows.Add(new object[]
                        {
                                            label
                        });
                    }
                }

                // Each pass reads two slots, vfoChannel and vfoChannel + 1, and stops before 118.
                // Unlike the other loops, the slot number is sent without zero padding.
                for (int vfoChannel = HundredMultiplier; vfoChannel < 118; vfoChannel += 2)
                {
                    response = radioLink.SendCommand("^" + "MR" + Convert.ToString(vfoChannel) + ";", false);
                    if (response != "?")
                    {
                        // The first slot of each pair is labelled with the pair number alone, e.g.
                        // "VFO-A 1:".
                        label = "VFO-A " + Convert.ToString(vfoIndex) + ":";
                        string frequency = response.Substring(5, 9).TrimStart(new Char[] { '0' });
                        // The dot is placed as for regular memories, but only the 8- and
                        // 9-character cases get a comma, so a longer value is left without one.
                        frequency = frequency.Insert(frequency.Length - 3, ".");
                        if (frequency.Length == 8)
                        {
                            frequency = frequency.Insert(1, ",");
                        }
                        else if (frequency.Length == 9)
                        {
                            frequency = frequency.Insert(2, ",");
                        }
                        string mode = response.Substring(21, 1);
                        mode = MapCodeToLabel(mode);
                        string toneMode = response.Substring(19, 2);
                        toneMode = MapPairCodeToLabel(toneMode);
                        string clarifierOffset = response.Substring(14, 5);
                        string fmMode = response.Substring(22, 1);
                        if (fmMode == "0")
                        {
                            fmMode = "FM";
                        }
                        else
                        {
                            fmMode = "WFM";
                        }
                        string squelchType = response.Substring(23, 1);
                        switch (squelchType)
                        {
                            case "0":
                                squelchType = "OPEN";
                                break;
                            case "1":
                                squelchType = "CLOSE";
                                break;
                            case "2":
                                squelchType = "ONLY";
                                break;
                            case "3":
                                squelchType = "PAG";
                                break;
                            default:
                                if (squelchType == EmbeddedStrings.ReadString(23810))
                                {
                                    squelchType = EmbeddedStrings.ReadString(53593);
                                }
                                break;
                        }
                        // Only this first slot of each pair reads characters 24-25 and stores them
                        // in the ninth column; the second slot and the other loops put "0" there.
                        string dcsCode = response.Substring(24, 2);
                        string shift = response.Substring(26, 1);
                        if (shift == "0")
                        {
                            shift = "SIMP";
                        }
                        else if (shift == "1")
                        {
                            shift = "MINUS";
                        }
                        else if (shift == "2")
                        {
                            shift = "PLUS";
                        }
                        memoryTag = response.Substring(28, 12);
                        ChannelTable.Rows.Add(new object[]
                        {
                                            label, memoryTag, frequency, mode, toneMode, clarifierOffset, fmMode, squelchType, dcsCode, shift
                        });
                    }
                    else
                    {
                        label = "VFO-A " + Convert.ToString(vfoIndex) + ":";
                        System.Data.DataRow emptyRow = ChannelTable.Rows.Add(new object[]
                        {
                                       label
                        });
                    }
                    // The second slot of the pair uses the same pair number with " Tuned:" added,
                    // so the first pair yields "VFO-A 1:" and "VFO-A 1 Tuned:".
                    response = radioLink.SendCommand("^" + "MR" + Convert.ToString(vfoChannel + 1) + ";", false);
                    if (response != "?")
                    {
                        // Parsing repeats the first slot's steps field by field, except that
                        // characters 24-25 are not read.
                        label = "VFO-A " + Convert.ToString(vfoIndex) + " Tuned:";
                        string frequency = response.Substring(5, 9).TrimStart(new Char[] { '0' });
                        frequency = frequency.Insert(frequency.Length - 3, ".");
                        if (frequency.Length == 8)
                        {
                            frequency = frequency.Insert(1, ",");
                        }
                        else if (frequency.Length == 9)
                        {
                            frequency = frequency.Insert(2, ",");
                        }
                        string mode = response.Substring(21, 1);
                        mode = MapCodeToLabel(mode);
                        string toneMode = response.Substring(19, 2);
                        toneMode = MapPairCodeToLabel(toneMode);
                        string clarifierOffset = response.Substring(14, 5);
                        string fmMode = response.Substring(22, 1);
                        if (fmMode == "0")
                        {
                            fmMode = "FM";
                        }
                        else
                        {
                            fmMode = "WFM";
                        }
                        string squelchType = response.Substring(23, 1);
                        switch (squelchType)
                        {
                            case "0":
                                squelchType = "OPEN";
                                break;
                            case "1":
                                squelchType = "CLOSE";
                                break;
                            case "2":
                                squelchType = "ONLY";
                                break;
                            case "3":
                                squelchType = "PAG";
                                break;
                            default:
                                if (squelchType == EmbeddedStrings.ReadString(23810))
                                {
                                    squelchType = EmbeddedStrings.ReadString(53593);
                                }
                                break;
                        }
                        string shift = response.Substring(26, 1);
                        if (shift == "0")
                        {
                            shift = "SIMP";
                        }
                        else if (shift == "1")
                        {
                            shift = "MINUS";
                        }
                        else if (shift == "2")
                        {
                            shift = "PLUS";
                        }
                        memoryTag = response.Substring(28, 12);
                        ChannelTable.Rows.Add(new object[]
                        {
                                            label, memoryTag, frequency, mode, toneMode, clarifierOffset, fmMode, squelchType, "0" , shift
                        });

                    }
                    else
                    {
                        label = "VFO-A " + Convert.ToString(vfoIndex) + " Tuned:";
                        System.Data.DataRow emptyRow = ChannelTable.Rows.Add(new object[]
                        {
                                       label
                        });
                    }
                    // The counter rises only after both slots have been read, so the two rows of a
                    // pair share one number.
                    vfoIndex++;
                }
                lastChannel = 0;
                // CurrentMode is compared with four embedded strings; a match ends the last range
                // at 128, so slots 118-127 are read (ten rows), and any other mode ends it at 131,
                // so slots 118-130 are read (thirteen rows).
                if ((CurrentMode == EmbeddedStrings.ReadString(42139)) || (CurrentMode == EmbeddedStrings.ReadString(42068)) || (CurrentMode == EmbeddedStrings.ReadString(20266)) || (CurrentMode == EmbeddedStrings.ReadString(20245)))
                {
                    lastChannel = 128;
                }
                else
                {
                    lastChannel = 131;
                }
                // These numbers are padded to three digits like the first loop's, though each is
                // already three digits long.
                for (int channel = 118; channel < lastChannel; channel++)
                {
                    channelNumber = Convert.ToString(channel).PadLeft(3, '0');
                    response = radioLink.SendCommand("^" + "MR" + channelNumber + ";", false);
                    if (response != "?")
                    {
                        label = Convert.ToString(channel).PadLeft(3, '0');
                        // The frequency is handled as in the VFO loop: the dot comes before the
                        // last three digits, and a comma is added only for 8- or 9-character
                        // results.
                        string frequency = response.Substring(5, 9).TrimStart(new Char[] { '0' });
                        frequency = frequency.Insert(frequency.Length - 3, ".");

                        if (frequency.Length == 8)
                        {
                            frequency = frequency.Insert(1, ",");
                        }
                        else if (frequency.Length == 9)
                        {
                            frequency = frequency.Insert(2, ",");
                        }
                        string mode = response.Substring(21, 1);
                        mode = MapCodeToLabel(mode);
                        string toneMode = response.Substring(19, 2);
                        toneMode = MapPairCodeToLabel(toneMode);
                        string clarifierOffset = response.Substring(14, 5);
                        string fmMode = response.Substring(22, 1);
                        if (fmMode == "0")
                        {
                            fmMode = "FM";
                        }
                        else
                        {
                            fmMode = "WFM";
                        }
                        // This uses the same squelch codes and the same default-branch swap as the
                        // two loops above.
                        string squelchType = response.Substring(23, 1);
                        switch (squelchType)
                        {
                            case "0":
                                squelchType = "OPEN";
                                break;
                            case "1":
                                squelchType = "CLOSE";
                                break;
                            case "2":
                                squelchType = "ONLY";
                                break;
                            case "3":
                                squelchType = "PAG";
                                break;
                            default:
                                if (squelchType == EmbeddedStrings.ReadString(23810))
                                {
                                    squelchType = EmbeddedStrings.ReadString(53593);
                                }
                                break;
                        }
                        string shift = response.Substring(26, 1);
                        if (shift == "0")
                        {
                            shift = "SIMP";
                        }
                        else if (shift == "1")
                        {
                            shift = "MINUS";
                        }
                        else if (shift == "2")
                        {
                            shift = "PLUS";
                        }
                        memoryTag = response.Substring(28, 12);
                        // The ninth column gets "0" here as well, so no slot in this range carries
                        // a DCS code in the table.
                        ChannelTable.Rows.Add(new object[]
                        {
                                        label, memoryTag, frequency, mode, toneMode, clarifierOffset, fmMode, squelchType, "0" , shift
                        });

                    }
                    else
                    {
                        label = Convert.ToString(channel).PadLeft(3, '0');
                        System.Data.DataRow emptyRow = ChannelTable.Rows.Add(new object[]
                        {
                                        label
                        });
                    }

                }
            }
            catch (Exception)
            {
                // Any exception in the table phase returns at once: the columns and rows already
                // added stay in ChannelTable, and the later slots are never read.
                return;
            }
        }
    }
}

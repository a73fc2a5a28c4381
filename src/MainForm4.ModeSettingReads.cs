/*
 * Reads and writes a set of per-slot settings, either through the radio link or from the cached
 * DetailTable, depending on isConnected. The two setters send a command built from an embedded
 * prefix, the station name and an embedded terminator. When connected they also copy the name into
 * column 1 of a fixed row. Each getter picks a row from PollIntervalMs plus a per-setting offset,
 * with 9 added for the second memory group. Connected, it returns column 1 of that row;
 * disconnected, it builds a string from a 3-digit slot number plus column 9 and returns a short
 * substring. Some results pass through TranslateStatus, TranslateCode or TranslateCommand.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Which command is sent depends on isConnected, CurrentMode and MemoryType. Any MemoryType
        /// other than ReadString(75151), null included, takes the second-group branch.
        /// </summary>
        public void SetFooter(string StationName, string MemoryType)
        {
            if (isConnected == true)
            {
                // In the connected path, CurrentMode chooses between two command prefixes and two
                // sets of cached rows: rows 0 and 9 in this branch, rows 3 and 12 in the other.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    if (MemoryType == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231641) + StationName + EmbeddedStrings.ReadString(18086), true);
                        // Mirrors the sent name into the cache at a fixed row that does not shift
                        // with PollIntervalMs. With PollIntervalMs of 1, GetHeader later reads
                        // this same row 0, column 1.
                        DetailTable.Rows[0][1] = StationName;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231658) + StationName + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[9][1] = StationName;
                    }
                }
                else
                {
                    if (MemoryType == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75330) + StationName + EmbeddedStrings.ReadString(18086), true);
                        // Rows 3 and 12 are where GetFooter reads when PollIntervalMs is 1: 1 + 3
                        // - 1 = 3 and 1 + 12 - 1 = 12.
                        DetailTable.Rows[3][1] = StationName;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75347) + StationName + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[12][1] = StationName;
                    }
                }
            }
            else
            {
                // The disconnected path does not touch DetailTable; it only sends commands
                // addressed by a slot number.
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    // The slot number is PollIntervalMs + 3, zero-padded to three digits. For
                    // example, 1 gives "004" and 97 gives "100". A value over 999 keeps all its
                    // digits, because PadLeft never truncates.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 3).PadLeft(3, '0') + StationName + EmbeddedStrings.ReadString(18086), true);
                    // A second command with the same prefix and slot number but no station name
                    // follows the first. Both go out in this order, each with the flag set to
                    // true.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 3).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 12).PadLeft(3, '0') + StationName + EmbeddedStrings.ReadString(18086), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 12).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }
        /// <summary>
        /// Follows the same branching as SetFooter but uses its own command prefixes. Outside the
        /// CurrentMode branch it writes rows 6 and 15 rather than 3 and 12.
        /// </summary>
        public void SetTooltip(string StationName, string MemoryType)
        {
            if (isConnected == true)
            {
                // In this CurrentMode branch the cached rows are 0 and 9, the same rows SetFooter
                // writes in its matching branch.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    if (MemoryType == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231675) + StationName + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[0][1] = StationName;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231692) + StationName + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[9][1] = StationName;
                    }
                }
                else
                {
                    if (MemoryType == EmbeddedStrings.ReadString(75151))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75398) + StationName + EmbeddedStrings.ReadString(18086), true);
                        // With PollIntervalMs of 1, GetCaption reads row 6 (1 + 6 - 1) and row 15
                        // (1 + 15 - 1), so it sees the names written here.
                        DetailTable.Rows[6][1] = StationName;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75415) + StationName + EmbeddedStrings.ReadString(18086), true);
                        DetailTable.Rows[15][1] = StationName;
                    }
                }
            }
            else
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    // Slot numbers here are PollIntervalMs + 6 for the first group and
                    // PollIntervalMs + 15 for the second. These match the offsets GetCaption uses.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 6).PadLeft(3, '0') + StationName + EmbeddedStrings.ReadString(18086), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 6).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 15).PadLeft(3, '0') + StationName + EmbeddedStrings.ReadString(18086), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 15).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }
        }

        /// <summary>
        /// Uses offset 0, so the first group reads row PollIntervalMs - 1 and the second reads row
        /// PollIntervalMs + 8. Both the connected and disconnected results go through
        /// TranslateStatus.
        /// </summary>
        public string GetHeader(string MemoryType)
        {
            string Name = "";
            if (isConnected == true)
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    // PollIntervalMs is treated as a 1-based position: a value of 1 gives row 0. A
                    // value of 0 gives -1, which no row has.
                    int Index = PollIntervalMs - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                else
                {
                    // The second group sits 9 rows after the first. With PollIntervalMs of 1 the
                    // index is 1 + 9 - 1 = 9.
                    int Index = PollIntervalMs + 9 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                // Convert.ToString turns a null or DBNull cell into an empty string, so
                // TranslateStatus receives "" rather than null.
                return TranslateStatus(Name);
            }
            else
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs - 1;
                    // Column 9 is read only when disconnected; column 1 is read only when
                    // connected.
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    // The built string is the embedded prefix, then the slot number padded to
                    // three digits, then the column 9 text. With PollIntervalMs of 1 the middle
                    // part is "001".
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs).PadLeft(3, '0') + Frequency;
                }
                else
                {
                    int Index = PollIntervalMs + 9 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 9).PadLeft(3, '0') + Frequency;
                }
                // Takes two characters starting at index 5 of the built string. If the string is
                // shorter than 7 characters, Substring throws ArgumentOutOfRangeException.
                return TranslateStatus(Name.Substring(5, 2));
            }
        }

        /// <summary>
        /// Uses offset 1 and returns the value without translation. In the disconnected case it
        /// returns three characters instead of two.
        /// </summary>
        public string GetTooltip(string MemoryType)
        {
            string Name = "";
            if (isConnected == true)
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 1 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                else
                {
                    // The second group's offset here comes from ScaleFactor rather than a fixed
                    // number. The row read and the slot number written on the disconnected path
                    // both follow it, so they stay one apart.
                    int Index = PollIntervalMs + ScaleFactor - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                return Name;
            }
            else
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 1 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 1).PadLeft(3, '0') + Frequency;
                }
                else
                {
                    int Index = PollIntervalMs + ScaleFactor - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + ScaleFactor).PadLeft(3, '0') + Frequency;
                }
                // Needs a built string of at least 8 characters; a shorter one makes Substring
                // throw.
                return Name.Substring(5, 3);
            }
        }
        /// <summary>
        /// Uses offset 2. The first group reads row PollIntervalMs + 1 and the second reads row
        /// PollIntervalMs + 10; the result is returned untranslated.
        /// </summary>
        public string GetPrefix(string MemoryType)
        {
            string Name = "";
            if (isConnected == true)
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 2 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                else
                {
                    int Index = PollIntervalMs + 11 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                return Name;
            }
            else
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 2 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 2).PadLeft(3, '0') + Frequency;
                }
                else
                {
                    int Index = PollIntervalMs + 11 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 11).PadLeft(3, '0') + Frequency;
                }
                // Two characters from index 5, with the same length requirement as GetHeader.
                return Name.Substring(5, 2);
            }
        }

        /// <summary>
        /// Uses offset 3, matching the slot numbers SetFooter sends when disconnected, and passes
        /// its result through TranslateCode.
        /// </summary>
        public string GetFooter(string MemoryType)
        {
            string Name = "";
            if (isConnected == true)
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 3 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                else
                {
                    int Index = PollIntervalMs + 12 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                // With PollIntervalMs of 1 this reads rows 3 and 12, the rows SetFooter fills
                // outside its CurrentMode branch.
                return TranslateCode(Name);
            }
            else
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 3 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 3).PadLeft(3, '0') + Frequency;
                }
                else
                {
                    int Index = PollIntervalMs + 12 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 12).PadLeft(3, '0') + Frequency;
                }
                return TranslateCode(Name.Substring(5, 2));
            }
        }

        /// <summary>
        /// Uses offset 4. The second group reads row PollIntervalMs + 12, and the disconnected path
        /// returns three characters.
        /// </summary>
        public string GetHint(string MemoryType)
        {
            string Name = "";
            if (isConnected == true)
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 4 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                else
                {
                    int Index = PollIntervalMs + 13 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                return Name;
            }
            else
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 4 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 4).PadLeft(3, '0') + Frequency;
                }
                else
                {
                    int Index = PollIntervalMs + 13 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 13).PadLeft(3, '0') + Frequency;
                }
                // Needs at least 8 characters in the built string.
                return Name.Substring(5, 3);
            }
        }
        /// <summary>
        /// Uses offset 5: rows PollIntervalMs + 4 and PollIntervalMs + 13, with slot numbers one
        /// higher. The result is returned untranslated.
        /// </summary>
        public string GetSuffix(string MemoryType)
        {
            string Name = "";
            if (isConnected == true)
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 5 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                else
                {
                    int Index = PollIntervalMs + 14 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                return Name;
            }
            else
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 5 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 5).PadLeft(3, '0') + Frequency;
                }
                else
                {
                    int Index = PollIntervalMs + 14 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 14).PadLeft(3, '0') + Frequency;
                }
                return Name.Substring(5, 2);
            }
        }
        /// <summary>
        /// Uses offset 6, matching the slot numbers SetTooltip sends when disconnected, and passes
        /// the result through TranslateCommand.
        /// </summary>
        public string GetCaption(string MemoryType)
        {
            string Name = "";
            if (isConnected == true)
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 6 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                else
                {
                    int Index = PollIntervalMs + 15 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                // With PollIntervalMs of 1 this reads rows 6 and 15, where SetTooltip writes
                // outside its CurrentMode branch.
                return TranslateCommand(Name);
            }
            else
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    // When disconnected, the row read matches the slot number written into the
                    // string, one lower because rows are zero-based: row PollIntervalMs+5 against
                    // number PollIntervalMs+6 in the first group. Substring(5, 2) returns characters from
                    // the start of the built string, so the slot number can end up in the result,
                    // while the row only affects the text after it.
                    int Index = PollIntervalMs + 6 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 6).PadLeft(3, '0') + Frequency;
                }
                else
                {
                    int Index = PollIntervalMs + 15 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    // Second group: row PollIntervalMs + 14 and slot number PollIntervalMs + 15.
                    // With PollIntervalMs of 1 that is row 15 and "016".
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 15).PadLeft(3, '0') + Frequency;
                }
                return TranslateCommand(Name.Substring(5, 2));
            }
        }
        /// <summary>
        /// Uses offset 7, which puts the second group at row PollIntervalMs + 15. The disconnected
        /// path returns three characters and does no translation.
        /// </summary>
        public string GetAlias(string MemoryType)
        {
            string Name = "";
            if (isConnected == true)
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 7 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                else
                {
                    int Index = PollIntervalMs + 16 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                return Name;
            }
            else
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 7 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 7).PadLeft(3, '0') + Frequency;
                }
                else
                {
                    int Index = PollIntervalMs + 16 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 16).PadLeft(3, '0') + Frequency;
                }
                // As in GetTooltip and GetHint, three characters are taken, so a built string
                // under 8 characters throws.
                return Name.Substring(5, 3);
            }
        }
        /// <summary>
        /// Uses the last offset, 8, which puts the second group at row PollIntervalMs + 16. With
        /// PollIntervalMs of 1 the table needs at least 18 rows, or the second-group read fails.
        /// </summary>
        public string GetHelpText(string MemoryType)
        {
            string Name = "";
            if (isConnected == true)
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 8 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                else
                {
                    int Index = PollIntervalMs + 17 - 1;
                    Name = Convert.ToString(DetailTable.Rows[Index][1]);
                }
                return Name;
            }
            else
            {
                if (MemoryType == EmbeddedStrings.ReadString(75151))
                {
                    int Index = PollIntervalMs + 8 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 8).PadLeft(3, '0') + Frequency;
                }
                else
                {
                    int Index = PollIntervalMs + 17 - 1;
                    string Frequency = Convert.ToString(DetailTable.Rows[Index][9]);
                    Name = EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 17).PadLeft(3, '0') + Frequency;
                }
                // Two characters from index 5, returned as they are.
                return Name.Substring(5, 2);
            }
        }
    }
}

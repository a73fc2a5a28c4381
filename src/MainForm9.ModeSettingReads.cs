/*
 * Reads and writes per-channel settings on the radio, choosing a path from ActiveMode. When
 * ActiveMode is not the string read at 19780, each value goes to or comes from the radio through
 * radioLink.SendCommand. The command is the string at 51583, then Channel plus a per-setting
 * offset padded to three digits, then for writes the value, then the string at 18086. Writes pass
 * true as the second argument and reads pass false. When ActiveMode equals that string, setters
 * send a fixed command per setting and also store the value in column 1 of ChannelList, and
 * getters read ChannelList without contacting the radio.
 */
namespace RadioControl {
    using System;
    using System.Windows.Forms;

    public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore {
        /// <summary>
        /// Sends a header value for the chosen slot. The slot equal to the string at 75151 uses
        /// offset 0, and any other slot uses offset 9, so the two slots address separate blocks of
        /// nine settings.
        /// </summary>
        public void SetHeader(string value, string slot) {
            // Every method here branches on this same comparison, so both the radio path and the
            // ChannelList path must be kept in step when either changes.
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    // With Channel 7 the address is "7".PadLeft(3,'0') = "007". PadLeft only adds
                    // zeros, so an address above 999 stays four digits long and the command grows
                    // by one character.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
                else {
                    // The other slot shifts the address by 9, so with Channel 7 it becomes "016".
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 9).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
            } else {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    // In this mode the command carries no channel address. The slot alone picks
                    // the fixed command string, 75160 here or 75177 below.
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75160) + value + EmbeddedStrings.ReadString(18086), true);
                    // The cache row is fixed at 0 and does not depend on Channel. The stored value
                    // is the raw string passed in, before any mapping.
                    ChannelList.Rows[0][1] = value;
                }
                else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75177) + value + EmbeddedStrings.ReadString(18086), true);
                    ChannelList.Rows[9][1] = value;
                }
            }
        }

        /// <summary>
        /// Same layout as SetHeader with offset 3 for the first slot and 12 for the other. Cached
        /// writes go to rows 3 and 12.
        /// </summary>
        public void SetFooter(string value, string slot) {
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    // With Channel 1 this addresses "004". GetFooter reads from the same address,
                    // so a value written here can be read back through MapSecondaryKey.
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 3).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
                else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 12).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
            } else {
                // Fixed command 75194 for the first slot and 75211 for the other. Each is followed
                // by a write to the matching fixed row.
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75194) + value + EmbeddedStrings.ReadString(18086), true);
                    ChannelList.Rows[3][1] = value;
                }
                else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75211) + value + EmbeddedStrings.ReadString(18086), true);
                    ChannelList.Rows[12][1] = value;
                }
            }
        }

        /// <summary>
        /// Uses offsets 6 and 15 on the radio path, and fixed commands 75228 and 75245 with rows 6
        /// and 15 on the cached path.
        /// </summary>
        public void SetTooltip(string value, string slot) {
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 6).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
                else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 15).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
            } else {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    // The radio's reply is not kept in this branch. Only the ChannelList row on
                    // the next line records the value.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75228) + value + EmbeddedStrings.ReadString(18086), true);
                    ChannelList.Rows[6][1] = value;
                }
                else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75245) + value + EmbeddedStrings.ReadString(18086), true);
                    ChannelList.Rows[15][1] = value;
                }
            }
        }

        /// <summary>
        /// Reads the header for a slot from offset 0 or 9, and passes the two-character code
        /// through MapPrimaryKey on both paths.
        /// </summary>
        public string GetHeader(string slot) {
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                string response = "";
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    // A read sends the address with no value and false as the second argument. The
                    // reply is then parsed by position.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                else {
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 9).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                // Takes characters 5 and 6 of the reply. A reply shorter than 7 characters makes
                // Substring throw ArgumentOutOfRangeException.
                return MapPrimaryKey(response.Substring(5, 2));
            } else {
                string cached = "";
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    // Cached rows are found by Channel plus offset minus 1. With Channel 1 this is
                    // row 0, the row SetHeader writes.
                    int rowIndex = Channel - 1;
                    cached = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                else {
                    // With Channel 1 this gives 1 + 9 - 1 = 9, matching SetHeader's second-slot
                    // row. Other Channel values land on other rows.
                    int rowIndex = Channel + 9 - 1;
                    cached = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                // The cached value goes through the same MapPrimaryKey mapping as the radio reply,
                // so the row is expected to hold the raw code.
                return MapPrimaryKey(cached);
            }
        }

        /// <summary>
        /// Uses offset 1 for the first slot and DigitCount for the other, and returns three
        /// characters unmapped.
        /// </summary>
        public string GetTooltip(string slot)
        {
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                string response = "";
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 1).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                else {
                    // The second-slot address depends on the DigitCount member rather than a fixed
                    // number, so changing DigitCount moves which setting is read.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + DigitCount).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                // Three characters, at indexes 5 to 7, so the reply must be at least 8 characters
                // long.
                return response.Substring(5, 3);
            } else {
                string cached = "";
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = Channel + 1 - 1;
                    cached = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                else {
                    // Uses the same DigitCount offset for the row, so with Channel 1 the row index
                    // equals DigitCount.
                    int rowIndex = Channel + DigitCount - 1;
                    cached = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                // Convert.ToString on a DBNull or null cell yields an empty string, so an empty
                // row returns "" rather than throwing.
                return cached;
            }
        }

        /// <summary>
        /// Reads the setting at offset 2 or 11 and returns two characters unmapped.
        /// </summary>
        public string GetPrefix(string slot)
        {
            string result = "";
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 2).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                else {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 11).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                // Characters 5 and 6 only. The rest of the reply is discarded.
                return result.Substring(5, 2);
            } else {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    // Channel 1 gives row 2 for the first slot. The second slot gives row 11.
                    int rowIndex = Channel + 2 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = Channel + 11 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                return result;
            }
        }

        /// <summary>
        /// Reads offset 3 or 12, the addresses SetFooter writes, and maps the code through
        /// MapSecondaryKey.
        /// </summary>
        public string GetFooter(string slot) {
            string result = "";
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 3).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                else {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 12).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                // The mapping is applied after trimming the reply to two characters.
                return MapSecondaryKey(result.Substring(5, 2));
            } else {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = Channel + 3 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = Channel + 12 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                // The cached row holds what SetFooter stored, and it is mapped the same way as a
                // live reply.
                return MapSecondaryKey(result);
            }
        }

        /// <summary>
        /// Reads offset 4 or 13 and returns three unmapped characters, needing a reply of at least
        /// 8 characters.
        /// </summary>
        public string GetHint(string slot) {
            string result = "";
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 4).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                else {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 13).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                // Indexes 5 to 7 of the reply, as in GetTooltip and GetAlias.
                return result.Substring(5, 3);
            } else {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = Channel + 4 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                } else {
                    int rowIndex = Channel + 13 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                return result;
            }
        }

        /// <summary>
        /// Reads offset 5 or 14 and returns two unmapped characters.
        /// </summary>
        public string GetSuffix(string slot) {
            string result = "";
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 5).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                else {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 14).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                return result.Substring(5, 2);
            } else {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = Channel + 5 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = Channel + 14 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                return result;
            }
        }

        /// <summary>
        /// Reads offset 6 or 15, the addresses SetTooltip writes, and converts the code with
        /// TranslateCommand.
        /// </summary>
        public string GetCaption(string slot) {
            string result = "";
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 6).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                else {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 15).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                // Only the two characters at index 5 reach TranslateCommand.
                return TranslateCommand(result.Substring(5, 2));
            } else {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = Channel + 6 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = Channel + 15 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                // The cached path returns the same translated form as the radio path.
                return TranslateCommand(result);
            }
        }

        /// <summary>
        /// Reads offset 7 or 16 and returns three characters at index 5 unmapped.
        /// </summary>
        public string GetAlias(string slot)
        {
            string result = "";
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 7).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                else {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 16).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                // Needs a reply of at least 8 characters.
                return result.Substring(5, 3);
            } else {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = Channel + 7 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = Channel + 16 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                return result;
            }
        }


        /// <summary>
        /// Reads the last setting of each block, offset 8 or 17, returning two characters.
        /// </summary>
        public string GetHelpText(string slot)
        {
            string result = "";
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 8).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                else {
                    result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 17).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), false);
                }
                // Offset 17 is the highest used, so with Channel 1 the largest address is "018"
                // and the largest cached row is 17.
                return result.Substring(5, 2);
            } else {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = Channel + 8 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = Channel + 17 - 1;
                    result = Convert.ToString(ChannelList.Rows[rowIndex][1]);
                }
                return result;
            }
        }

        /// <summary>
        /// Sends exactly the same commands and updates the same rows as SetHeader. That means
        /// offset 0 or 9 on the radio path, commands 75160 or 75177, and rows 0 or 9 when cached.
        /// </summary>
        public void SetAlias(string value, string slot) {
            if (ActiveMode != EmbeddedStrings.ReadString(19780)) {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    // Unlike the getters, this write does not use GetAlias's offsets 7 or 16.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
                else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 9).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
            } else {
                if (slot == EmbeddedStrings.ReadString(75151)) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75160) + value + EmbeddedStrings.ReadString(18086), true);
                    // Overwrites row 0, the same cell SetHeader uses, so the later call of the two
                    // wins.
                    ChannelList.Rows[0][1] = value;
                }
                else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75177) + value + EmbeddedStrings.ReadString(18086), true);
                    ChannelList.Rows[9][1] = value;
                }
            }
        }
    }
}

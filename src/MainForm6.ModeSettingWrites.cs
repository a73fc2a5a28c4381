/*
 * Six public setters write one text value to the radio through radioLink.SendCommand, and two
 * private lookups turn a key string into a label string. Each setter checks CurrentMode first. In
 * one mode it builds an addressed command: a shared prefix, a three-digit slot number of bankIndex
 * plus a fixed offset, the value, and a shared terminator. In the other mode it sends a fixed
 * per-field command instead and then stores the value in ChannelNames. The target argument chooses
 * between two groups of slots: offsets 3–8 for the matched target and 12–17 for any other.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Writes the value to slot offset 3 for the matched target or offset 12 otherwise. In the
        /// fixed-command mode the same number is also the ChannelNames row that is updated.
        /// </summary>
        public void SetPrefixText(string value, string target)
        {
            // Any mode other than the compared one takes the addressed path, which leaves
            // ChannelNames untouched.
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                // Only an exact, case-sensitive match selects the first group. Every other target,
                // null included, falls to the second group.
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    // Example: with bankIndex 20, 20 + 3 = 23 pads to "023", giving prefix + "023"
                    // + value + terminator. PadLeft only adds digits, so a sum of 1000 or more is
                    // sent with four or more digits.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 3).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    // The second group sits nine slots above the first, so bankIndex 20 gives slot
                    // "032" here.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 12).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
            }
            else
            {
                // In this mode no bankIndex is used. The command text alone picks the field, and
                // the value is cached locally after it is sent.
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    // The send comes before the cache write. If SendCommand throws, row 3 keeps
                    // its old value.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75194) + value + EmbeddedStrings.ReadString(18086), true);
                    // Column 1 of row 3 holds the value. Rows 3–8 match the first target's
                    // offsets, and rows 12–17 match the second's.
                    ChannelNames.Rows[3][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75211) + value + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[12][1] = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as SetPrefixText, one slot higher: offset and row 4 for the matched target,
        /// 13 otherwise.
        /// </summary>
        public void AppendLine(string text, string target)
        {
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 4).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 13).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                }
            }
            else
            {
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    // Each field and target pair has its own fixed command string in this mode,
                    // while the addressed path shares one prefix.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75330) + text + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[4][1] = text;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75347) + text + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[13][1] = text;
                }
            }
        }

        /// <summary>
        /// Same pattern as the methods above, using offset and row 5 for the matched target and 14
        /// otherwise.
        /// </summary>
        public void InsertAfter(string entry, string target)
        {
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 5).PadLeft(3, '0') + entry + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 14).PadLeft(3, '0') + entry + EmbeddedStrings.ReadString(18086), true);
                }
            }
            else
            {
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75364) + entry + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[5][1] = entry;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75381) + entry + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[14][1] = entry;
                }
            }
        }

        /// <summary>
        /// Same pattern as the methods above, using offset and row 6 for the matched target and 15
        /// otherwise.
        /// </summary>
        public void SetSuffix(string value, string target)
        {
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 6).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 15).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                }
            }
            else
            {
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75228) + value + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[6][1] = value;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75245) + value + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[15][1] = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as the methods above, using offset and row 7 for the matched target and 16
        /// otherwise.
        /// </summary>
        public void AppendText(string text, string target)
        {
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 7).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 16).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                }
            }
            else
            {
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75398) + text + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[7][1] = text;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75415) + text + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[16][1] = text;
                }
            }
        }

        /// <summary>
        /// Same pattern as the methods above, using offset and row 8 for the matched target and 17
        /// otherwise. This is the last slot of each six-slot group.
        /// </summary>
        public void InsertValue(string entry, string target)
        {
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 8).PadLeft(3, '0') + entry + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(bankIndex + 17).PadLeft(3, '0') + entry + EmbeddedStrings.ReadString(18086), true);
                }
            }
            else
            {
                if (target == EmbeddedStrings.ReadString(75151))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75432) + entry + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[8][1] = entry;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75449) + entry + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[17][1] = entry;
                }
            }
        }

        /// <summary>
        /// Maps one of eight known keys to a label. Any other key returns the default assigned
        /// first.
        /// </summary>
        private string GetDisplayLabel(string value)
        {
            // The default is kept whenever no case matches or a hash matches but the string does
            // not.
            string label = EmbeddedStrings.ReadString(11053);

            string key = value;
            // Switching on the FNV-1a hash narrows the choice to one case. The string comparison
            // inside each case then confirms the key, so two keys with the same hash cannot pick
            // the wrong label.
            switch (Fnv1aHash.ComputeHash(key))
            {
                case 451766088u:
                    if (key == EmbeddedStrings.ReadString(23468))
                    {
                        label = EmbeddedStrings.ReadString(24880);
                    }
                    break;
                case 468543707u:
                    if (key == EmbeddedStrings.ReadString(23463))
                    {
                        label = EmbeddedStrings.ReadString(24845);
                    }
                    break;
                case 485321326u:
                    if (key == EmbeddedStrings.ReadString(23458))
                    {
                        label = EmbeddedStrings.ReadString(24810);
                    }
                    break;
                case 502098945u:
                    if (key == EmbeddedStrings.ReadString(23453))
                    {
                        label = EmbeddedStrings.ReadString(24775);
                    }
                    break;
                case 518876564u:
                    if (key == EmbeddedStrings.ReadString(23448))
                    {
                        label = EmbeddedStrings.ReadString(11177);
                    }
                    break;
                case 535654183u:
                    if (key == EmbeddedStrings.ReadString(23443))
                    {
                        label = EmbeddedStrings.ReadString(24631);
                    }
                    break;
                case 552431802u:
                    if (key == EmbeddedStrings.ReadString(23438))
                    {
                        label = EmbeddedStrings.ReadString(24200);
                    }
                    break;
                case 569209421u:
                    // This key maps to the same string as the default, so the result here equals
                    // the no-match result.
                    if (key == EmbeddedStrings.ReadString(53300))
                    {
                        label = EmbeddedStrings.ReadString(11053);
                    }
                    break;
            }

            return label;
        }

        /// <summary>
        /// Shares the eight keys of GetDisplayLabel, adds two more, and maps the shared keys to a
        /// different set of labels.
        /// </summary>
        private string GetAlternateLabel(string value)
        {
            string label = EmbeddedStrings.ReadString(11053);

            string key = value;
            switch (Fnv1aHash.ComputeHash(key))
            {
                // This case and the next handle keys that GetDisplayLabel does not know. There
                // those keys get the default label.
                case 418210850u:
                    if (key == EmbeddedStrings.ReadString(23478))
                    {
                        label = EmbeddedStrings.ReadString(25210);
                    }
                    break;
                case 434988469u:
                    if (key == EmbeddedStrings.ReadString(23473))
                    {
                        label = EmbeddedStrings.ReadString(25165);
                    }
                    break;
                // The same key gets a different label here than in GetDisplayLabel, so the two
                // lookups cannot be swapped.
                case 451766088u:
                    if (key == EmbeddedStrings.ReadString(23468))
                    {
                        label = EmbeddedStrings.ReadString(25120);
                    }
                    break;
                case 468543707u:
                    if (key == EmbeddedStrings.ReadString(23463))
                    {
                        label = EmbeddedStrings.ReadString(25075);
                    }
                    break;
                case 485321326u:
                    if (key == EmbeddedStrings.ReadString(23458))
                    {
                        label = EmbeddedStrings.ReadString(25030);
                    }
                    break;
                case 502098945u:
                    if (key == EmbeddedStrings.ReadString(23453))
                    {
                        label = EmbeddedStrings.ReadString(24985);
                    }
                    break;
                case 518876564u:
                    if (key == EmbeddedStrings.ReadString(23448))
                    {
                        label = EmbeddedStrings.ReadString(24950);
                    }
                    break;
                case 535654183u:
                    if (key == EmbeddedStrings.ReadString(23443))
                    {
                        label = EmbeddedStrings.ReadString(24915);
                    }
                    break;
                // This key's label here is the label GetDisplayLabel gives the key in the
                // 451766088 case, so the two tables overlap in values but not in pairing.
                case 552431802u:
                    if (key == EmbeddedStrings.ReadString(23438))
                    {
                        label = EmbeddedStrings.ReadString(24880);
                    }
                    break;
                case 569209421u:
                    if (key == EmbeddedStrings.ReadString(53300))
                    {
                        label = EmbeddedStrings.ReadString(11053);
                    }
                    break;
            }

            // The method never returns null from its own assignments. The result is either the
            // default or one of the case labels.
            return label;
        }
    }
}

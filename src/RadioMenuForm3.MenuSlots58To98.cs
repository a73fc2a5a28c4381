/*
 * Handles selection changes from a set of combo boxes. Each handler turns the new choice into text
 * and passes it to the shared connection object in two steps. Every handler returns early while
 * the suppressEvents flag is set, then casts the sender to ComboBox and takes either the selected
 * index or the selected item's text, sometimes left-padded with zeros. It joins a prefix field, an
 * embedded string chosen by id, the value and the common closing string with id 18086, and passes
 * the result to connection.ApplyFilter. It then calls connection.SetCellText with a fixed slot
 * number, so each handler is tied to one slot, and the second and fifth groups both write slots 73
 * through 76.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class RadioMenuForm3 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the zero-based position of the chosen entry rather than its text, so the first
        /// entry goes out as "0". If nothing is selected, SelectedIndex is -1 and the value becomes
        /// "-1".
        /// </summary>
        private void HandleFirstPrefixChanged58(object sender, EventArgs e)
        {
            // While suppressEvents is true the handler returns before any call on connection, so
            // selections made during that time send no command and change no slot.
            if (suppressEvents)
            {
                return;
            }
            // The cast throws InvalidCastException if the handler is attached to a control that is
            // not a ComboBox.
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // The four pieces are joined with no separators, so any spacing or delimiters must
            // come from the prefix and the embedded strings themselves.
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(17636) + text + EmbeddedStrings.ReadString(18086));
            // The slot receives the same unpadded index text that went into the command, so it
            // mirrors exactly what was sent.
            connection.SetCellText(58, text);
        }

        /// <summary>
        /// Uses the selected item's own text rather than its position, padded to three digits for
        /// both the command and slot 72: an item "7" becomes "007".
        /// </summary>
        private void HandleSecondPrefixChanged72(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            // SelectedItem is null when nothing is selected, and calling ToString on it then
            // throws NullReferenceException before anything is sent.
            string text = comboBox.SelectedItem.ToString();
            // PadLeft only adds zeros and never shortens, so an item "1234" is sent unchanged as
            // four characters.
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23438) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(72, text.PadLeft(3, '0'));
        }

        /// <summary>
        /// The fifth-group handler that uses channelPrefix also writes slot 73, so whichever of the
        /// two fires last determines that slot's text.
        /// </summary>
        private void HandleSecondPrefixChanged73(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23443) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(73, text.PadLeft(3, '0'));
        }

        /// <summary>
        /// Same three-digit item padding, here paired with embedded string 23448 for slot 74.
        /// </summary>
        private void HandleSecondPrefixChanged74(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23448) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(74, text.PadLeft(3, '0'));
        }

        /// <summary>
        /// From here through slot 77 the item text is padded to four digits: an item "42" is sent
        /// as "0042" and stored as the same text in slot 75.
        /// </summary>
        private void HandleSecondPrefixChanged75(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23453) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(75, text.PadLeft(4, '0'));
        }

        /// <summary>
        /// Pairs embedded string 23458 with slot 76 and uses the same four-digit padding as the
        /// slot 75 handler.
        /// </summary>
        private void HandleSecondPrefixChanged76(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23458) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(76, text.PadLeft(4, '0'));
        }

        private void HandleSecondPrefixChanged77(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23463) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(77, text.PadLeft(4, '0'));
        }

        /// <summary>
        /// Returns to using the selected index instead of the item text.
        /// </summary>
        private void HandleSecondPrefixChanged78(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // Pads the index to two digits in the command: index 5 gives "05", while index 10 and
            // above pass through unchanged.
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23468) + text.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(78, text);
        }

        /// <summary>
        /// Sends the bare index with no padding, so index 3 is sent and stored as "3".
        /// </summary>
        private void HandleSecondPrefixChanged79(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23473) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(79, text);
        }

        /// <summary>
        /// Pads the index to two digits for both the command and slot 80: index 9 becomes "09".
        /// </summary>
        private void HandleSecondPrefixChanged80(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23478) + text.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(80, text.PadLeft(2, '0'));
        }

        /// <summary>
        /// Slot 81 receives the bare index text, joined with embedded string 17646.
        /// </summary>
        private void HandleSecondPrefixChanged81(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(17646) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(81, text);
        }

        /// <summary>
        /// Pads the index to three digits: index 12 becomes "012" in both the command and slot 82.
        /// </summary>
        private void HandleSecondPrefixChanged82(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23483) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(82, text.PadLeft(3, '0'));
        }

        /// <summary>
        /// Bare index with embedded string 17641, stored unchanged in slot 83.
        /// </summary>
        private void HandleSecondPrefixChanged83(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(17641) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(83, text);
        }

        /// <summary>
        /// Bare index with embedded string 23493 for slot 84.
        /// </summary>
        private void HandleSecondPrefixChanged84(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(23493) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(84, text);
        }

        /// <summary>
        /// Combines resourceText5 with embedded string 17636, the same id the slot 58 handler pairs
        /// with firstPrefix, and stores the bare index in slot 86.
        /// </summary>
        private void HandleSecondPrefixChanged86(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText5 + EmbeddedStrings.ReadString(17636) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(86, text);
        }

        /// <summary>
        /// The third group uses resourceText6 with the same embedded ids 23438 to 23453 as the
        /// second group, but sends the bare index. The same id can therefore be followed by
        /// differently formatted values depending on the prefix.
        /// </summary>
        private void HandleThirdPrefixChanged88(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText6 + EmbeddedStrings.ReadString(23438) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(88, text);
        }

        private void HandleThirdPrefixChanged89(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText6 + EmbeddedStrings.ReadString(23443) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(89, text);
        }

        private void HandleThirdPrefixChanged90(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText6 + EmbeddedStrings.ReadString(23448) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(90, text);
        }

        private void HandleThirdPrefixChanged91(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText6 + EmbeddedStrings.ReadString(23453) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(91, text);
        }

        /// <summary>
        /// The only handler in the third group that takes the item text. It pads the text to three
        /// digits, so "45" becomes "045" for slot 92.
        /// </summary>
        private void HandleThirdPrefixChanged92(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            connection.ApplyFilter(resourceText6 + EmbeddedStrings.ReadString(23458) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(92, text.PadLeft(3, '0'));
        }

        /// <summary>
        /// The fourth group pairs fourthPrefix with embedded ids 23438 through 23463 in order for
        /// slots 93 to 98, each sending the bare selected index.
        /// </summary>
        private void HandleFourthPrefixChanged93(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(fourthPrefix + EmbeddedStrings.ReadString(23438) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(93, text);
        }

        private void HandleFourthPrefixChanged94(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(fourthPrefix + EmbeddedStrings.ReadString(23443) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(94, text);
        }

        private void HandleFourthPrefixChanged95(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(fourthPrefix + EmbeddedStrings.ReadString(23448) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(95, text);
        }

        private void HandleFourthPrefixChanged96(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(fourthPrefix + EmbeddedStrings.ReadString(23453) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(96, text);
        }

        private void HandleFourthPrefixChanged97(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(fourthPrefix + EmbeddedStrings.ReadString(23458) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(97, text);
        }

        /// <summary>
        /// The last handler of the fourth group: index 0 is sent and stored as "0".
        /// </summary>
        private void HandleFourthPrefixChanged98(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            connection.ApplyFilter(fourthPrefix + EmbeddedStrings.ReadString(23463) + text + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(98, text);
        }

        /// <summary>
        /// The fifth group uses channelPrefix with three-digit item text for slots 73 to 75. These
        /// slots are also written by the second-prefix handlers, but with a different prefix and
        /// embedded id for the same slot, such as 23438 here and 23443 there for slot 73.
        /// </summary>
        private void HandleFifthPrefixChanged73(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23438) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(73, text.PadLeft(3, '0'));
        }

        private void HandleFifthPrefixChanged74(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23443) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(74, text.PadLeft(3, '0'));
        }

        /// <summary>
        /// The second-group handler for slot 75 pads to four digits, while this one pads to three.
        /// The same item "42" is stored as "042" here and "0042" there.
        /// </summary>
        private void HandleFifthPrefixChanged75(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23448) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(75, text.PadLeft(3, '0'));
        }

        /// <summary>
        /// Pads to four digits, like the second-group handler for slot 76, so "8" becomes "0008" in
        /// both the command and the slot.
        /// </summary>
        private void HandleFifthPrefixChanged76(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23453) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(76, text.PadLeft(4, '0'));
        }
    }
}

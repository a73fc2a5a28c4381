/*
 * Event handlers for thirty combo boxes, each tied to one numbered slot from 90 to 119. While
 * suppressEvents is set, every handler does nothing. Otherwise it turns the selection into text,
 * either the selected position from SelectedIndex or the selected item's own text, sometimes
 * zero-padded. It passes client.ApplyFilter a string made of a group prefix field, a per-handler
 * embedded string, that text and a closing embedded string shared by all handlers, then stores the
 * same text in its slot with client.SetCellText. The prefixes commandTemplate5, commandTemplate6,
 * cellPrefix and commandTemplate8 split the handlers into four groups, and embedded-string keys
 * repeat across groups, so only the prefix and key together match a slot.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class RadioMenuForm : Form
    {
        /// <summary>
        /// Sends the selected position, not the item text, unpadded. Picking the third entry gives
        /// index 2, so the filter is commandTemplate5 + ReadString(23448) + "2" +
        /// ReadString(18086), and slot 90 is set to "2".
        /// </summary>
        private void OnLineIndexChanged1(object sender,
            EventArgs e)
        {
            // While suppressEvents is true the handler returns before any client call, so
            // selection changes made then neither reach ApplyFilter nor alter slot 90.
            if (suppressEvents) { return; }
            // The cast throws InvalidCastException if this handler is attached to anything other
            // than a ComboBox.
            ComboBox comboBox = (ComboBox)sender;
            // With nothing selected SelectedIndex is -1, and the text "-1" is sent and stored
            // unchanged.
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(commandTemplate5 + EmbeddedStrings.ReadString(23448) +
                value + EmbeddedStrings.ReadString(18086));

            // Slot 90 gets exactly the text placed in the filter, so the two stay matched.
            client.SetCellText(90, value);
        }

        /// <summary>
        /// Same steps as the slot 90 handler with key 23453 and slot 91. Index 4 sends "4" and
        /// stores "4".
        /// </summary>
        private void OnLineIndexChanged2(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(commandTemplate5 + EmbeddedStrings.ReadString(23453) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(91, value);
        }

        /// <summary>
        /// Uses the selected item's text padded to three characters with zeros. Item "7" becomes
        /// "007" and "45" becomes "045", while "1234" stays "1234" because PadLeft never shortens a
        /// string.
        /// </summary>
        private void OnLineItemChanged(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            // SelectedItem is null when nothing is selected, so ToString then throws
            // NullReferenceException. The index-based handlers instead send "-1".
            string value = comboBox.SelectedItem.ToString();

            client.ApplyFilter(commandTemplate5 + EmbeddedStrings.ReadString(23458) +
                value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));

            // Slot 92 receives the same padded text that went into the filter.
            client.SetCellText(92,
                value.PadLeft(3, '0'));
        }

        /// <summary>
        /// First of six handlers sharing the commandTemplate6 prefix, covering slots 93 to 98. Its
        /// key 23438 also appears with cellPrefix and commandTemplate8, so the prefix decides which
        /// command is built.
        /// </summary>
        private void OnZoneIndexChanged1(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(commandTemplate6 + EmbeddedStrings.ReadString(23438) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(93, value);
        }

        /// <summary>
        /// Position sent unpadded with key 23443, stored in slot 94.
        /// </summary>
        private void OnZoneIndexChanged2(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(commandTemplate6 + EmbeddedStrings.ReadString(23443) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(94, value);
        }

        /// <summary>
        /// Position sent unpadded with key 23448, stored in slot 95.
        /// </summary>
        private void OnZoneIndexChanged3(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(commandTemplate6 + EmbeddedStrings.ReadString(23448) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(95, value);
        }

        /// <summary>
        /// Position sent unpadded with key 23453, stored in slot 96.
        /// </summary>
        private void OnZoneIndexChanged4(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(commandTemplate6 + EmbeddedStrings.ReadString(23453) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(96, value);
        }

        /// <summary>
        /// Reads SelectedIndex, not SelectedItem, so slot 97 gets the position number unpadded,
        /// like the other commandTemplate6 handlers.
        /// </summary>
        private void OnZoneItemChanged(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(commandTemplate6 + EmbeddedStrings.ReadString(23458) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(97, value);
        }

        /// <summary>
        /// Last commandTemplate6 handler: key 23463, slot 98.
        /// </summary>
        private void OnZoneIndexChanged5(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(commandTemplate6 + EmbeddedStrings.ReadString(23463) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(98, value);
        }

        /// <summary>
        /// First of eighteen cellPrefix handlers, covering slots 99 to 116. This one pads the item
        /// text to three digits, so item "9" gives "009" in both the filter and slot 99.
        /// </summary>
        private void OnCellItemChanged1(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedItem.ToString();

            // The padded value sits between the per-handler key string and the shared closing
            // string, the same layout as every other handler here.
            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23438) +
                value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));

            client.SetCellText(99,
                value.PadLeft(3, '0'));
        }

        /// <summary>
        /// Item text padded to three digits with key 23443, stored in slot 100.
        /// </summary>
        private void OnCellItemChanged2(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedItem.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23443) +
                value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));

            client.SetCellText(100,
                value.PadLeft(3, '0'));
        }

        /// <summary>
        /// Item text padded to three digits with key 23448, stored in slot 101.
        /// </summary>
        private void OnCellItemChanged3(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedItem.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23448) +
                value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));

            client.SetCellText(101,
                value.PadLeft(3, '0'));
        }

        /// <summary>
        /// Pads to four digits instead of three: item "45" gives "0045" and "12345" stays as is.
        /// The result is stored in slot 102.
        /// </summary>
        private void OnCellItemChanged4(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedItem.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23453) +
                value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));

            client.SetCellText(102,
                value.PadLeft(4, '0'));
        }

        /// <summary>
        /// Four-digit padding with key 23458, slot 103.
        /// </summary>
        private void OnCellItemChanged5(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedItem.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23458) +
                value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));

            client.SetCellText(103,
                value.PadLeft(4, '0'));
        }

        /// <summary>
        /// Four-digit padding with key 23463, slot 104.
        /// </summary>
        private void OnCellItemChanged6(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedItem.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23463) +
                value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));

            client.SetCellText(104,
                value.PadLeft(4, '0'));
        }

        /// <summary>
        /// Pads the position to two digits: index 5 gives "05", index 12 stays "12", and an empty
        /// selection's "-1" is already two characters long and stays "-1".
        /// </summary>
        private void OnCellIndexChanged1(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23468) +
                value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));

            client.SetCellText(105,
                value.PadLeft(2, '0'));
        }

        /// <summary>
        /// Unlike its neighbours at slots 105 and 107, the position is not padded, so index 5 sends
        /// and stores "5".
        /// </summary>
        private void OnCellIndexChanged2(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23473) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(106, value);
        }

        /// <summary>
        /// Two-digit position padding with key 23478, stored in slot 107.
        /// </summary>
        private void OnCellIndexChanged3(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23478) +
                value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));

            client.SetCellText(107,
                value.PadLeft(2, '0'));
        }

        /// <summary>
        /// Unpadded position with key 17646, slot 108.
        /// </summary>
        private void OnCellIndexChanged4(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(17646) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(108, value);
        }

        /// <summary>
        /// Switches back to item text padded to three digits: item "60" gives "060" for slot 109.
        /// An empty selection throws as in the other SelectedItem handlers.
        /// </summary>
        private void OnCellItemChanged7(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedItem.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23483) +
                value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));

            client.SetCellText(109,
                value.PadLeft(3, '0'));
        }

        /// <summary>
        /// Unpadded position with key 17641, slot 110.
        /// </summary>
        private void OnCellIndexChanged5(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(17641) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(110, value);
        }

        /// <summary>
        /// Unpadded position with key 23488, slot 111.
        /// </summary>
        private void OnCellIndexChanged6(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23488) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(111, value);
        }

        /// <summary>
        /// Unpadded position with key 23493, slot 112.
        /// </summary>
        private void OnCellIndexChanged7(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23493) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(112, value);
        }

        /// <summary>
        /// Unpadded position with key 17636, slot 113.
        /// </summary>
        private void OnCellIndexChanged8(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(17636) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(113, value);
        }

        /// <summary>
        /// Unpadded position with key 23498, slot 114.
        /// </summary>
        private void OnCellIndexChanged9(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23498) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(114, value);
        }

        /// <summary>
        /// Unpadded position with key 17631, slot 115.
        /// </summary>
        private void OnCellIndexChanged10(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(17631) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(115, value);
        }

        /// <summary>
        /// Last cellPrefix handler: unpadded position with key 23508, slot 116.
        /// </summary>
        private void OnCellIndexChanged11(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(cellPrefix + EmbeddedStrings.ReadString(23508) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(116, value);
        }

        /// <summary>
        /// First of three commandTemplate8 handlers, covering slots 117 to 119. Each sends its
        /// position unpadded, starting with key 23438 here.
        /// </summary>
        private void OnRowIndexChanged1(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(commandTemplate8 + EmbeddedStrings.ReadString(23438) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(117, value);
        }

        /// <summary>
        /// Unpadded position with key 23443, slot 118.
        /// </summary>
        private void OnRowIndexChanged2(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            client.ApplyFilter(commandTemplate8 + EmbeddedStrings.ReadString(23443) +
                value + EmbeddedStrings.ReadString(18086));

            client.SetCellText(118, value);
        }

        /// <summary>
        /// Unpadded position with key 23448, slot 119.
        /// </summary>
        private void OnRowIndexChanged3(object sender,
            EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox comboBox = (ComboBox)sender;
            string value = comboBox.SelectedIndex.ToString();

            // Key 23448 was also used by the slot 90 and slot 95 handlers, and only
            // commandTemplate8 makes this command differ from theirs.
            client.ApplyFilter(commandTemplate8 + EmbeddedStrings.ReadString(23448) +
                value + EmbeddedStrings.ReadString(18086));

            // This setting number is 119, the one after OnRowIndexChanged2's. Each row handler
            // keeps its own stored value.
            client.SetCellText(119, value);
        }
    }
}

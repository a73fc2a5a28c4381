/*
 * Combo-box change handlers for one part of the menu form, each turning the current selection into
 * a command for client.ApplyFilter and a cell entry for client.SetCellText. Unless suppressEvents
 * is set, a handler reads the sender's SelectedIndex or SelectedItem as text and sometimes
 * left-pads it with zeros to two, three or four characters. It then concatenates a template field,
 * a string read from EmbeddedStrings with a per-handler key, that text and the string for key
 * 18086, in that order. The same text goes to a numbered cell from 60 to 89. commandTemplate3,
 * commandTemplate4 and commandTemplate5 split the handlers into three groups that reuse many of
 * the same keys.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class RadioMenuForm : Form
    {
        /// <summary>
        /// Sends the selected position unpadded, so index 7 yields "7" and an empty selection
        /// yields "-1"; the command and cell 60 get identical text.
        /// </summary>
        private void OnFirstIndexChanged(Object sender, EventArgs e)
        {
            // While suppressEvents is set, a programmatic change to the combo box sends no command
            // and overwrites no cell; every handler below begins with this guard.
            if (suppressEvents)
                return;
            // The cast is direct, so wiring this handler to a control that is not a ComboBox
            // throws InvalidCastException rather than being skipped.
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            // ApplyFilter runs before SetCellText, so if building or applying the command throws,
            // the cell keeps its previous text instead of showing a value that was never sent.
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23468) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(60, value);
        }

        /// <summary>
        /// Index-based like OnFirstIndexChanged but padded to two characters, under key 23478 and
        /// cell 62.
        /// </summary>
        private void OnFirstIndexPaddedChanged(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            // PadLeft only lengthens text, so index 5 becomes "05", 12 stays "12", and an empty
            // selection stays "-1" because it is already two characters long.
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23478) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(62, value.PadLeft(2, '0'));
        }

        /// <summary>
        /// Unpadded index under key 17646, written to cell 63; commandTemplate4 reuses the same key
        /// in OnSecondIndexChanged3.
        /// </summary>
        private void OnFirstIndexChanged2(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(17646) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(63, value);
        }

        /// <summary>
        /// Two-digit padded index under key 23483 and cell 64, following the same trace as
        /// OnFirstIndexPaddedChanged: index 3 becomes "03".
        /// </summary>
        private void OnFirstIndexPaddedChanged2(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23483) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(64, value.PadLeft(2, '0'));
        }

        /// <summary>
        /// Unpadded index under key 17641, written to cell 65.
        /// </summary>
        private void OnFirstIndexChanged3(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(17641) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(65, value);
        }

        /// <summary>
        /// Reads the selected item rather than its position, so the item's own ToString text is
        /// sent. With nothing selected, SelectedItem is null and the ToString call throws
        /// NullReferenceException.
        /// </summary>
        private void OnFirstItemChanged(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedItem.ToString();
            // Three-digit padding turns an item "7" into "007" and "42" into "042"; items already
            // three or more characters long pass through unchanged.
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23488) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(66, value.PadLeft(3, '0'));
        }

        /// <summary>
        /// Unpadded index under key 23493, written to cell 67.
        /// </summary>
        private void OnFirstIndexChanged4(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23493) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(67, value);
        }

        /// <summary>
        /// Unpadded index under key 17636, written to cell 68.
        /// </summary>
        private void OnFirstIndexChanged5(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(17636) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(68, value);
        }

        /// <summary>
        /// Unpadded index under key 23498, written to cell 69.
        /// </summary>
        private void OnFirstIndexChanged6(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23498) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(69, value);
        }

        /// <summary>
        /// Item-based with three-digit padding like OnFirstItemChanged, but under key 17631 and
        /// cell 70.
        /// </summary>
        private void OnFirstItemChanged2(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(17631) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(70, value.PadLeft(3, '0'));
        }

        /// <summary>
        /// Last of the commandTemplate3 group; it sends the unpadded index under key 23508 to cell
        /// 71.
        /// </summary>
        private void OnFirstIndexChanged7(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23508) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(71, value);
        }

        /// <summary>
        /// First commandTemplate4 handler. It pads the selected item to three characters under key
        /// 23438, which OnThirdIndexChanged reuses with commandTemplate5 and an unpadded index.
        /// </summary>
        private void OnSecondItemChanged(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23438) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(72, value.PadLeft(3, '0'));
        }

        /// <summary>
        /// Three-digit padded item under key 23443 and cell 73; OnThirdIndexChanged2 pairs the same
        /// key with commandTemplate5.
        /// </summary>
        private void OnSecondItemChanged2(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23443) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(73, value.PadLeft(3, '0'));
        }

        /// <summary>
        /// Three-digit padded item under key 23448, written to cell 74.
        /// </summary>
        private void OnSecondItemChanged3(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23448) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(74, value.PadLeft(3, '0'));
        }

        /// <summary>
        /// Pads the selected item to four characters, so "42" becomes "0042" and "7" becomes
        /// "0007", before sending it under key 23453 to cell 75.
        /// </summary>
        private void OnSecondItemPaddedChanged(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23453) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(75, value.PadLeft(4, '0'));
        }

        /// <summary>
        /// Four-digit padded item under key 23458 and cell 76; longer items are sent as they are.
        /// </summary>
        private void OnSecondItemPaddedChanged2(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23458) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(76, value.PadLeft(4, '0'));
        }

        /// <summary>
        /// Four-digit padded item under key 23463 and cell 77.
        /// </summary>
        private void OnSecondItemPaddedChanged3(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23463) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(77, value.PadLeft(4, '0'));
        }

        /// <summary>
        /// Uses the same key as OnFirstIndexChanged, and only the template field tells the two
        /// commands apart.
        /// </summary>
        private void OnSecondIndexChanged(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23468) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(78, value);
        }

        /// <summary>
        /// Unpadded index under key 23473, written to cell 79.
        /// </summary>
        private void OnSecondIndexChanged2(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23473) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(79, value);
        }

        /// <summary>
        /// Two-digit padded index under key 23478, the key OnFirstIndexPaddedChanged uses with
        /// commandTemplate3; it writes cell 80.
        /// </summary>
        private void OnSecondIndexPaddedChanged(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23478) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(80, value.PadLeft(2, '0'));
        }

        /// <summary>
        /// Unpadded index under key 17646, written to cell 81.
        /// </summary>
        private void OnSecondIndexChanged3(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(17646) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(81, value);
        }

        /// <summary>
        /// Two-digit padded index under key 23483, written to cell 82.
        /// </summary>
        private void OnSecondIndexPaddedChanged2(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23483) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(82, value.PadLeft(2, '0'));
        }

        /// <summary>
        /// Unpadded index under key 17641, written to cell 83.
        /// </summary>
        private void OnSecondIndexChanged4(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(17641) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(83, value);
        }

        /// <summary>
        /// Writes cell 84 with the unpadded index under key 23488. OnSecondItemChanged4 writes the
        /// same cell with the same key, so the cell shows whichever of the two ran last.
        /// </summary>
        private void OnSecondIndexChanged5(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23488) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(84, value);
        }

        /// <summary>
        /// Item-based counterpart to OnSecondIndexChanged5 with three-digit padding. It shares key
        /// 23488 and cell 84, so item "9" leaves "009" there until the other handler fires.
        /// </summary>
        private void OnSecondItemChanged4(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23488) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(84, value.PadLeft(3, '0'));
        }

        /// <summary>
        /// Unpadded index under key 23493, written to cell 85.
        /// </summary>
        private void OnSecondIndexChanged6(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23493) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(85, value);
        }

        /// <summary>
        /// Unpadded index under key 17636, written to cell 86.
        /// </summary>
        private void OnSecondIndexChanged7(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(17636) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(86, value);
        }

        /// <summary>
        /// Last commandTemplate4 handler, sending the unpadded index under key 23498 to cell 87.
        /// </summary>
        private void OnSecondIndexChanged8(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate4 + EmbeddedStrings.ReadString(23498) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(87, value);
        }

        /// <summary>
        /// First of the two commandTemplate5 handlers. It sends the unpadded index under key 23438
        /// to cell 88, so index 0 gives "0" and an empty selection "-1".
        /// </summary>
        private void OnThirdIndexChanged(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate5 + EmbeddedStrings.ReadString(23438) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(88, value);
        }

        /// <summary>
        /// Unpadded index under key 23443, written to cell 89, the highest cell this group of
        /// handlers touches.
        /// </summary>
        private void OnThirdIndexChanged2(Object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            String value = comboBox.SelectedIndex.ToString();
            client.ApplyFilter(commandTemplate5 + EmbeddedStrings.ReadString(23443) + value + EmbeddedStrings.ReadString(18086));
            client.SetCellText(89, value);
        }
    }
}

/*
 * Turns combo box selections into commands for the radio connection, and copies each chosen value
 * into a numbered cell. Every handler returns at once while suppressEvents is set and casts the
 * sender to a ComboBox. It then builds one string from a prefix, a middle part read from
 * EmbeddedStrings, the selected value and a shared closing part read with id 18086, and passes it
 * to connection.ApplyFilter before calling connection.SetCellText. Primary handlers use
 * primaryPrefix, secondary ones use firstPrefix, and most secondary handlers reuse a primary
 * handler's middle id. Handlers send either the selected item's text or the zero-based selected
 * index, often left-padded with zeros.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class RadioMenuForm3 : Form
    {
        /// <summary>
        /// Uses the item's displayed text, not its position. An item "7" becomes "007" in both the
        /// command and cell 30, while "1234" stays "1234" because PadLeft never shortens a string.
        /// </summary>
        private void OnPrimaryItemChanged30(object sender, EventArgs e)
        {
            // Returning first means a change made while suppressEvents is set neither sends a
            // command nor touches the cell.
            if (suppressEvents) return;
            // The cast throws InvalidCastException if this handler is attached to anything other
            // than a ComboBox.
            ComboBox combo = (ComboBox)sender;
            // SelectedItem is null when nothing is selected, and ToString on it then throws
            // NullReferenceException, so no command is sent.
            string m = combo.SelectedItem.ToString();
            // Middle id 23438 is shared with the secondary handler for cell 44, so only the prefix
            // tells the two commands apart.
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23438) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            // The cell is written after ApplyFilter returns, so if that call throws, the cell
            // keeps its previous text.
            connection.SetCellText(30, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Same shape as cell 30 with middle id 23443, which the secondary handler for cell 45 also
        /// uses.
        /// </summary>
        private void OnPrimaryItemChanged31(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23443) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(31, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Middle id 23448 pairs this setting with secondary cell 46.
        /// </summary>
        private void OnPrimaryItemChanged32(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23448) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(32, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Pads to four digits instead of three, so an item "25" becomes "0025".
        /// </summary>
        private void OnPrimaryItemPad4Changed33(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23453) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(33, m.PadLeft(4, '0'));
        }

        /// <summary>
        /// Four-digit item text with middle id 23458, shared with secondary cell 48.
        /// </summary>
        private void OnPrimaryItemPad4Changed34(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23458) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(34, m.PadLeft(4, '0'));
        }

        /// <summary>
        /// Four-digit item text with middle id 23463, shared with secondary cell 49.
        /// </summary>
        private void OnPrimaryItemPad4Changed35(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23463) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(35, m.PadLeft(4, '0'));
        }

        /// <summary>
        /// Reads the selected position instead of the text: the third entry, index 2, is sent and
        /// shown as "02".
        /// </summary>
        private void OnPrimaryIndexPad2Changed36(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            // SelectedIndex is -1 when nothing is selected, and "-1" is already two characters
            // long, so PadLeft leaves it unchanged.
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23468) + m.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(36, m.PadLeft(2, '0'));
        }

        /// <summary>
        /// The index is sent unpadded, so index 12 gives "12" and index 3 gives "3".
        /// </summary>
        private void OnPrimaryIndexChanged37(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23473) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(37, m);
        }

        /// <summary>
        /// Two-digit index with middle id 23478, which the secondary handler for cell 52 also uses.
        /// </summary>
        private void OnPrimaryIndexPad2Changed38(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23478) + m.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(38, m.PadLeft(2, '0'));
        }

        /// <summary>
        /// Middle id 17646 lies outside the 234xx run used by most neighbours, and secondary cell
        /// 53 uses it too.
        /// </summary>
        private void OnPrimaryIndexChanged39(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(17646) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(39, m);
        }

        /// <summary>
        /// This handler also skips while the form is filling itself, so no command reaches the
        /// radio during load.
        /// </summary>
        private void OnPrimaryItemChanged40(object sender, EventArgs e)
        {
            // Item text padded to three digits with middle id 23483; the secondary handler for
            // cell 54 uses the same id with a padded index.
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23483) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(40, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Unpadded index with middle id 17641; the secondary handler for cell 55 uses that id with
        /// padded item text.
        /// </summary>
        private void OnPrimaryIndexChanged41(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(17641) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(41, m);
        }

        private void OnPrimaryIndexPad3Changed42(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23488) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(42, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Unpadded index with middle id 23493, the same id used by secondary cell 57.
        /// </summary>
        private void OnPrimaryIndexChanged43(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23493) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(43, m);
        }

        /// <summary>
        /// Middle id 17636 appears only here among these handlers; the item text is padded to three
        /// digits, so "42" becomes "042".
        /// </summary>
        private void OnPrimaryItemChanged50(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(17636) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(50, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Middle id 23498 appears only here, and the index goes out without padding.
        /// </summary>
        private void OnPrimaryIndexChanged51(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix + EmbeddedStrings.ReadString(23498) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(51, m);
        }

        /// <summary>
        /// Secondary handlers follow the primary ones from cell 30 onward, with cell numbers 14
        /// higher, and build the command with firstPrefix instead of primaryPrefix.
        /// </summary>
        private void OnSecondaryItemChanged44(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            // With item "9", the command is firstPrefix, the part read with id 23438, "009" and
            // the closing part, in that order.
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23438) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(44, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Counterpart of primary cell 31 through middle id 23443.
        /// </summary>
        private void OnSecondaryItemChanged45(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23443) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(45, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Counterpart of primary cell 32 through middle id 23448.
        /// </summary>
        private void OnSecondaryItemChanged46(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23448) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(46, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Four-digit padding, as in primary cell 33: item "5" becomes "0005".
        /// </summary>
        private void OnSecondaryItemPad4Changed47(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23453) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(47, m.PadLeft(4, '0'));
        }

        /// <summary>
        /// Counterpart of primary cell 34 through middle id 23458, also padded to four digits.
        /// </summary>
        private void OnSecondaryItemPad4Changed48(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23458) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(48, m.PadLeft(4, '0'));
        }

        /// <summary>
        /// Counterpart of primary cell 35 through middle id 23463, also padded to four digits.
        /// </summary>
        private void OnSecondaryItemPad4Changed49(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23463) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(49, m.PadLeft(4, '0'));
        }

        /// <summary>
        /// Index-based, sharing middle id 23468 with primary cell 36.
        /// </summary>
        private void OnSecondaryIndexPad2Changed50(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23468) + m.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(50, m);
        }

        /// <summary>
        /// Unpadded index sharing middle id 23473 with primary cell 37; index 0 is sent as "0".
        /// </summary>
        private void OnSecondaryIndexChanged51(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23473) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(51, m);
        }

        /// <summary>
        /// Like its primary counterpart, this handler pads the index for this id to two digits.
        /// </summary>
        private void OnSecondaryIndexChanged52(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            // Padding is applied once when m is built, so the command and the cell get the same
            // text; index 7 becomes "07".
            string m = combo.SelectedIndex.ToString().PadLeft(2, '0');
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23478) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(52, m);
        }

        /// <summary>
        /// Unpadded index sharing middle id 17646 with primary cell 39.
        /// </summary>
        private void OnSecondaryIndexChanged53(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(17646) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(53, m);
        }

        /// <summary>
        /// Shares middle id 23483 with primary cell 40 but sends the padded selected index rather
        /// than item text, so index 5 becomes "005".
        /// </summary>
        private void OnSecondaryIndexPad3Changed54(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            // A -1 index from an empty selection pads to "0-1", because PadLeft only counts
            // characters.
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23483) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(54, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Sends item text padded to three digits, where primary cell 41, with the same middle id
        /// 17641, sends an unpadded index.
        /// </summary>
        private void OnSecondaryItemChanged55(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(17641) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(55, m.PadLeft(3, '0'));
        }

        /// <summary>
        /// Unpadded index sharing middle id 23488 with primary cell 42.
        /// </summary>
        private void OnSecondaryIndexChanged56(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedIndex.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23488) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(56, m);
        }

        /// <summary>
        /// Shares middle id 23493 with primary cell 43 but reads the item text, which is padded to
        /// three digits for the command.
        /// </summary>
        private void OnSecondaryItemChanged57(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox combo = (ComboBox)sender;
            string m = combo.SelectedItem.ToString();
            connection.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23493) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(57, m);
        }
    }
}

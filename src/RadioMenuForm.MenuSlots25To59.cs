/*
 * Handles selection changes in combo boxes by turning the chosen value into a command string and
 * recording the same value in a numbered cell. Each handler first returns when suppressEvents is
 * set. It then reads either the zero-based SelectedIndex or the SelectedItem text and, where the
 * handler asks for it, pads that with leading zeros to a fixed width. It joins a group prefix, a
 * middle piece from EmbeddedStrings, the value and the closing piece 18086, passes the result to
 * client.ApplyFilter, and then passes the value alone to client.SetCellText under the handler's
 * cell number. Cells 25 to 32 use firstPrefix, cells 33 to 48 use commandTemplate2 and cells 54 to
 * 59 use commandTemplate3, and every handler here shares the suppressEvents flag and client.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class RadioMenuForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the zero-based position of the selection, not its text, so the order of items in
        /// the list decides the value; choosing the first entry gives "0".
        /// </summary>
        private void OnFirstIndexChanged25(object sender, EventArgs e)
        {
            // While suppressEvents is true the handler returns before either call, so values set
            // by code reach neither ApplyFilter nor SetCellText.
            if (suppressEvents)
                return;

            // The cast requires this handler to be wired only to ComboBox controls; any other
            // sender throws InvalidCastException before anything is sent.
            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // The command is built as prefix, then middle piece, then value, then closing piece;
            // the closing piece 18086 ends every command in this file.
            client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(17646) + text + EmbeddedStrings.ReadString(18086));
            // Runs after ApplyFilter, so if that call throws, the cell keeps its old text; the
            // cell receives only the value, never the whole command.
            client.SetCellText(25, text);
        }

        private void OnFirstItemChanged26(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            // SelectedItem must be non-null, because ToString is called on it directly; with
            // nothing selected this line throws before any command is sent.
            string text = comboBox.SelectedItem.ToString();
            // PadLeft(3, '0') turns item "7" into "007"; it only widens, so an item "1234" is sent
            // unchanged at four characters.
            client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23483) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            // The same padding is repeated here so the cell always shows exactly the value part of
            // the command.
            client.SetCellText(26, text.PadLeft(3, '0'));
        }

        private void OnFirstIndexChanged27(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // The index is not padded, so index 11 goes out as "11" and index 2 as "2", and the
            // width varies with the position.
            client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(17641) + text + EmbeddedStrings.ReadString(18086));
            client.SetCellText(27, text);
        }

        private void OnFirstIndexChanged28(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // Middle piece 23488 carries a raw index here, while cell 45 pairs the same piece with
            // a four-digit item value; the value format is set per handler, not per piece.
            client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23488) + text + EmbeddedStrings.ReadString(18086));
            client.SetCellText(28, text);
        }

        private void OnFirstItemChanged29(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            // Four-digit width: item "25" becomes "0025" in both the command and cell 29.
            client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23493) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(29, text.PadLeft(4, '0'));
        }

        private void OnFirstIndexChanged30(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // Middle piece 17636 carries a raw index here, but cell 47 sends a three-digit item
            // with it.
            client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(17636) + text + EmbeddedStrings.ReadString(18086));
            client.SetCellText(30, text);
        }

        private void OnFirstItemChanged31(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            // Three-digit item width: item "5" is sent as "005".
            client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23498) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(31, text.PadLeft(3, '0'));
        }

        private void OnFirstIndexChanged32(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // Middle piece 17631 appears only in this handler.
            client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(17631) + text + EmbeddedStrings.ReadString(18086));
            client.SetCellText(32, text);
        }

        /// <summary>
        /// Cells 33 to 38 send the same middle pieces and widths as cells 54 to 59 and differ only
        /// in the prefix, commandTemplate2 against commandTemplate3.
        /// </summary>
        private void OnSecondItemChanged33(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            // From here to cell 48 the prefix is commandTemplate2 instead of firstPrefix, so a
            // value sent here goes out under the second group's prefix.
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23438) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(33, text.PadLeft(3, '0'));
        }

        private void OnSecondItemChanged34(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23443) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(34, text.PadLeft(3, '0'));
        }

        private void OnSecondItemChanged35(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23448) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(35, text.PadLeft(3, '0'));
        }

        private void OnSecondItemChanged36(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            // Four-digit width applies to cells 36, 37 and 38: item "9" is sent as "0009".
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23453) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(36, text.PadLeft(4, '0'));
        }

        private void OnSecondItemChanged37(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23458) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(37, text.PadLeft(4, '0'));
        }

        private void OnSecondItemChanged38(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23463) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(38, text.PadLeft(4, '0'));
        }

        private void OnSecondIndexChanged39(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // The index is padded to two digits, so index 3 becomes "03" and index 12 stays "12";
            // with no selection SelectedIndex is -1, and "-1" is already two characters, so it is
            // sent unchanged.
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23468) + text.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(39, text.PadLeft(2, '0'));
        }

        private void OnSecondIndexChanged40(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // Unlike cells 39 and 41 on either side, this index goes out unpadded.
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23473) + text + EmbeddedStrings.ReadString(18086));
            client.SetCellText(40, text);
        }

        private void OnSecondIndexChanged41(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // Same two-digit padding as cell 39: index 0 is sent and stored as "00".
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23478) + text.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(41, text.PadLeft(2, '0'));
        }

        private void OnSecondIndexChanged42(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // Middle piece 17646 is the one cell 25 uses; only the prefix tells the two commands
            // apart.
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(17646) + text + EmbeddedStrings.ReadString(18086));
            client.SetCellText(42, text);
        }

        /// <summary>
        /// Filling this list by code sends nothing to the radio and writes no cell.
        /// </summary>
        private void OnSecondItemChanged43(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            // Middle piece 23483 is shared with cell 26, with the same three-digit item width.
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23483) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(43, text.PadLeft(3, '0'));
        }

        private void OnSecondIndexChanged44(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // Middle piece 17641 is shared with cell 27, and both send an unpadded index.
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(17641) + text + EmbeddedStrings.ReadString(18086));
            client.SetCellText(44, text);
        }

        private void OnSecondItemChanged45(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            // Four-digit item width: item "12" is sent as "0012", while cell 28 uses this piece
            // with a raw index.
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23488) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(45, text.PadLeft(4, '0'));
        }

        private void OnSecondIndexChanged46(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // Middle piece 23493 carries a raw index here, while cell 29 sends a four-digit item
            // with it.
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23493) + text + EmbeddedStrings.ReadString(18086));
            client.SetCellText(46, text);
        }

        private void OnSecondItemChanged47(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            // Three-digit item width here, where cell 30 sends a raw index with the same middle
            // piece.
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(17636) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(47, text.PadLeft(3, '0'));
        }

        private void OnSecondIndexChanged48(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedIndex.ToString();
            // Middle piece 23498 with a raw index; cell 31 pads an item to three digits with the
            // same piece.
            client.ApplyFilter(commandTemplate2 + EmbeddedStrings.ReadString(23498) + text + EmbeddedStrings.ReadString(18086));
            client.SetCellText(48, text);
        }

        /// <summary>
        /// Cells 54 to 59 use commandTemplate3, and every handler in this group reads SelectedItem
        /// text rather than an index.
        /// </summary>
        private void OnThirdItemChanged54(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23438) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(54, text.PadLeft(3, '0'));
        }

        private void OnThirdItemChanged55(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            // Three-digit width as for cell 34: item "40" becomes "040".
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23443) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(55, text.PadLeft(3, '0'));
        }

        private void OnThirdItemChanged56(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23448) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(56, text.PadLeft(3, '0'));
        }

        private void OnThirdItemChanged57(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            // From here to cell 59 the width is four digits, matching cells 36 to 38.
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23453) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(57, text.PadLeft(4, '0'));
        }

        private void OnThirdItemChanged58(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23458) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(58, text.PadLeft(4, '0'));
        }

        private void OnThirdItemChanged59(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox comboBox = (ComboBox)sender;
            string text = comboBox.SelectedItem.ToString();
            // Item "100" is sent as "0100" and written to cell 59 the same way.
            client.ApplyFilter(commandTemplate3 + EmbeddedStrings.ReadString(23463) + text.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            client.SetCellText(59, text.PadLeft(4, '0'));
        }
    }
}

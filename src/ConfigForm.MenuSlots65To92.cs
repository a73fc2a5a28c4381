using System;

namespace RadioControl
{
    public partial class ConfigForm : System.Windows.Forms.Form
    {

        #region events

        /// <summary>
        /// Every handler here follows one pattern. It returns early while the form is filling
        /// itself in. Otherwise it sends the command (prefix, command string, value, then the
        /// shared closing string 18086) and stores the same value in the settings cell.
        /// </summary>
        private void OnSlotIndex65(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            // The sender is cast to ComboBox, so the handler may only be wired to ComboBox events.
            // Any other control would throw InvalidCastException here.
            var combobox = (System.Windows.Forms.ComboBox)sender;
            // SelectedIndex is zero-based. The first entry sends "0".
            string s = combobox.SelectedIndex.ToString();
            // The radio is sent the command before the cell is written. If ApplyFilter throws, the
            // stored setting keeps its old value.
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23478) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(65, s);
        }

        private void OnSlotIndex66(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(17646) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(66, s);
        }

        /// <summary>
        /// The value is the zero-based list position, widened to three digits. Position 7 gives
        /// "007" and position 12 gives "012".
        /// </summary>
        private void OnSlotIndexPadded67(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            // PadLeft only adds zeros and never cuts. A position of 1234 stays "1234", so the list
            // must hold at most 1000 entries to keep the field three digits wide.
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23483) + s.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(67, s.PadLeft(3, '0'));
        }

        /// <summary>
        /// This handler sends the item's own text, not its position. The list entries must
        /// therefore be the numbers the radio expects, and an item must be selected, because
        /// SelectedItem.ToString() needs a non-null item.
        /// </summary>
        private void OnSlotItemPadded68(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            // An item "5" becomes "005". Text already three or more characters long passes through
            // unchanged.
            string s = combobox.SelectedItem.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(17641) + s.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(68, s.PadLeft(3, '0'));
        }

        private void OnSlotIndex69(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23488) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(69, s);
        }

        private void OnSlotIndex68(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23493) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(68, s);
        }

        private void OnSlotItemPadded70(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(17636) + s.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(70, s.PadLeft(3, '0'));
        }

        private void OnSlotItemPadded71(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedItem.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23498) + s.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(71, s.PadLeft(3, '0'));
        }

        private void OnSlotIndex72(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(17631) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(72, s);
        }

        private void OnSlotIndex74(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23503) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(74, s);
        }

        /// <summary>
        /// Bay handlers build on bayPrefix instead of archiveRoot. Several command string ids (for
        /// example 23478, 17646, 23483) appear under both prefixes, so the prefix alone decides
        /// which group the radio applies the command to.
        /// </summary>
        private void OnBayItemPadded72(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedItem.ToString();
            // The padded item text is both sent and stored, so the settings cell and the radio
            // hold the identical string, such as "045".
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23438) + s.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(72, s.PadLeft(3, '0'));
        }

        private void OnBayItemPadded73(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedItem.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23443) + s.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(73, s.PadLeft(3, '0'));
        }

        private void OnBayItemPadded74(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedItem.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23448) + s.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(74, s.PadLeft(3, '0'));
        }

        /// <summary>
        /// This field is four digits wide. An item "50" becomes "0050" in both the command and the
        /// cell.
        /// </summary>
        private void OnBayItemPadded75(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedItem.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23453) + s.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(75, s.PadLeft(4, '0'));
        }

        /// <summary>
        /// Same four-digit width as cell 75. "7" gives "0007".
        /// </summary>
        private void OnBayItemPadded76(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedItem.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23458) + s.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(76, s.PadLeft(4, '0'));
        }

        /// <summary>
        /// Same four-digit width. "300" gives "0300".
        /// </summary>
        private void OnBayItemPadded77(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedItem.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23463) + s.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(77, s.PadLeft(4, '0'));
        }

        private void OnBayIndexPadded78(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23468) + s.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(78, s);
        }

        private void OnBayIndex79(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23473) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(79, s);
        }

        /// <summary>
        /// This field is two digits wide. Position 3 gives "03", while position 10 stays "10".
        /// </summary>
        private void OnBayIndexPadded80(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            // The two-digit value is used for both the command and the stored cell.
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23478) + s.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(80, s.PadLeft(2, '0'));
        }

        private void OnBayIndex81(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(17646) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(81, s);
        }

        /// <summary>
        /// The position is widened to three digits, so position 4 gives "004".
        /// </summary>
        private void OnBayIndexPadded82(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23483) + s.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(82, s.PadLeft(3, '0'));
        }

        /// <summary>
        /// Same three-digit form as cell 82. Position 25 gives "025".
        /// </summary>
        private void OnBayIndexPadded83(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(17641) + s.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(83, s.PadLeft(3, '0'));
        }

        private void OnBayIndex84(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23488) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(84, s);
        }

        private void OnBayIndex86(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(17636) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(86, s);
        }

        private void OnBayIndex87(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(bayPrefix + EmbeddedStrings.ReadString(23498) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(87, s);
        }

        /// <summary>
        /// Rack handlers share the command string ids used by the bay handlers (23438 through
        /// 23458) but use rackPrefix, so the same id reaches a different group of settings.
        /// </summary>
        private void OnRackIndex88(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            // The position is sent unpadded. Position 0 gives "0" and position 11 gives "11", so
            // the width varies with the selection.
            device.ApplyFilter(rackPrefix + EmbeddedStrings.ReadString(23438) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(88, s);
        }

        private void OnRackIndex89(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(rackPrefix + EmbeddedStrings.ReadString(23443) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(89, s);
        }

        private void OnRackIndex90(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(rackPrefix + EmbeddedStrings.ReadString(23448) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(90, s);
        }

        private void OnRackIndex91(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedIndex.ToString();
            device.ApplyFilter(rackPrefix + EmbeddedStrings.ReadString(23453) + s + EmbeddedStrings.ReadString(18086));
            device.SetCellText(91, s);
        }

        /// <summary>
        /// This rack handler sends the item text rather than the position, padded to three digits.
        /// An item "9" becomes "009". It needs a selected, non-null item.
        /// </summary>
        private void OnRackItemPadded92(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            var combobox = (System.Windows.Forms.ComboBox)sender;
            string s = combobox.SelectedItem.ToString();
            device.ApplyFilter(rackPrefix + EmbeddedStrings.ReadString(23458) + s.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(92, s.PadLeft(3, '0'));
        }

        #endregion
    }
}

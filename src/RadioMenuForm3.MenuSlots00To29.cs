/*
 * Thirty ComboBox change handlers pass the user's choice to the connection object. Each one,
 * unless suppressEvents is set, reads either the box's selected item text or its selected index.
 * It builds a filter string from a prefix field, a key string read from EmbeddedStrings, the
 * formatted value and a shared closing string, and hands that to connection.ApplyFilter. It then
 * writes the value into the cell whose number equals the slot number through SetCellText. Slots 0
 * to 14 build on primaryPrefix2 and slots 15 to 29 on resourceText2, and slot n+15 reuses the key,
 * value source and filter padding of slot n.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class RadioMenuForm3 : Form
    {
        /// <summary>
        /// Slot 0 sends the selected item's text padded to three characters in both the filter and
        /// the cell. An item "7" goes out as "007", while "1234" passes through unchanged because
        /// PadLeft only adds characters and never truncates.
        /// </summary>
        private void OnPrimaryOption0Changed(object sender, EventArgs eventArgs)
        {
            // While suppressEvents is true the handler returns before touching the connection, so
            // a selection change made while the flag is set is neither filtered nor written to a
            // cell; the same guard opens every handler below.
            if (suppressEvents) return;

            // The cast assumes the handler is wired only to a ComboBox; any other sender makes it
            // throw InvalidCastException.
            ComboBox e = (ComboBox)sender;
            // SelectedItem is null when nothing is selected, and ToString on it then throws
            // NullReferenceException, so every handler that reads the item text needs a selection
            // to exist when it fires.
            string m = e.SelectedItem.ToString();
            // The filter is the prefix, then this slot's key, then the padded value, then the
            // closing string that all thirty handlers share; from slot to slot only the key, the
            // value source and the padding width change.
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23438) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            // The cell number equals the slot number, and the cell receives the same padded text
            // that went into the filter.
            connection.SetCellText(0, m.PadLeft(3, '0'));
        }
        private void OnPrimaryOption1Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23443) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(1, m.PadLeft(3, '0'));
        }
        private void OnPrimaryOption2Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23448) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(2, m.PadLeft(3, '0'));
        }
        /// <summary>
        /// From slot 3 to slot 5 the width grows to four, so an item "12" becomes "0012" in both
        /// the filter and the cell.
        /// </summary>
        private void OnPrimaryOption3Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23453) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(3, m.PadLeft(4, '0'));
        }
        private void OnPrimaryOption4Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23458) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(4, m.PadLeft(4, '0'));
        }
        private void OnPrimaryOption5Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23463) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(5, m.PadLeft(4, '0'));
        }
        /// <summary>
        /// Slot 6 works from SelectedIndex rather than the item text, so the value sent is the
        /// item's position in the list, not what the list shows.
        /// </summary>
        private void OnPrimaryOption6Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            // Only the filter copy is padded to two digits: index 5 is filtered as "05" but stored
            // in the cell as "5". With no selection SelectedIndex is -1, which becomes "-1" and
            // stays "-1" after padding because it already has two characters.
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23468) + m.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(6, m);
        }
        /// <summary>
        /// Slots 7 and 8 send the index with no padding at all, so index 5 goes into both the
        /// filter and the cell as "5", and index 12 as "12".
        /// </summary>
        private void OnPrimaryOption7Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23473) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(7, m);
        }
        private void OnPrimaryOption8Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23478) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(8, m);
        }
        /// <summary>
        /// Slot 9 follows the unpadded index pattern of slots 7 and 8 with its own key.
        /// </summary>
        private void OnPrimaryOption9Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(17646) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(9, m);
        }
        /// <summary>
        /// Slot 10 goes back to the item text with three-character padding, the same treatment as
        /// slots 0 to 2.
        /// </summary>
        private void OnPrimaryOption10Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23483) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(10, m.PadLeft(3, '0'));
        }
        /// <summary>
        /// Slots 11 and 12 send the bare index, so an empty selection reaches both the filter and
        /// the cell as "-1".
        /// </summary>
        private void OnPrimaryOption11Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(17641) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(11, m);
        }
        private void OnPrimaryOption12Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23488) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(12, m);
        }
        /// <summary>
        /// Slot 13 reads the item text and pads it only for the filter.
        /// </summary>
        private void OnPrimaryOption13Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(23493) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            // The cell receives the item text as selected, so an item "7" filters as "007" but is
            // stored as "7".
            connection.SetCellText(13, m);
        }
        /// <summary>
        /// Slot 14, the last of the group built on primaryPrefix2, sends the bare index like slots
        /// 11 and 12.
        /// </summary>
        private void OnPrimaryOption14Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            connection.ApplyFilter(primaryPrefix2 + EmbeddedStrings.ReadString(17636) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(14, m);
        }
        /// <summary>
        /// Slot 15 opens the group built on resourceText2; each cell number here is the matching
        /// earlier slot's number plus 15, so this one writes cell 15.
        /// </summary>
        private void OnSecondaryOption15Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            // The key string is the same one slot 0 uses, so the two filters differ only in their
            // leading prefix field; with item "7" both end in that key, "007" and the closing
            // string.
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23438) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(15, m.PadLeft(3, '0'));
        }
        private void OnSecondaryOption16Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23443) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(16, m.PadLeft(3, '0'));
        }
        private void OnSecondaryOption17Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23448) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(17, m.PadLeft(3, '0'));
        }
        private void OnSecondaryOption18Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            // Slots 18 to 20 pad to four characters, so item "12" is filtered and stored as
            // "0012".
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23453) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(18, m.PadLeft(4, '0'));
        }
        private void OnSecondaryOption19Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23458) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(19, m.PadLeft(4, '0'));
        }
        private void OnSecondaryOption20Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23463) + m.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(20, m.PadLeft(4, '0'));
        }
        private void OnSecondaryOption21Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            // Slot 21 pads the index to two digits for the filter only: index 3 is filtered as
            // "03" and stored as "3".
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23468) + m.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(21, m);
        }
        private void OnSecondaryOption22Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23473) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(22, m);
        }
        private void OnSecondaryOption23Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            // The position is sent as is, as option 8 does, so index 5 goes as "5". The table stores
            // "5".
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23478) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(23, m);
        }
        private void OnSecondaryOption24Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            // Slot 24 sends the bare index with the same key as slot 9.
            string m = e.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(17646) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(24, m);
        }
        private void OnSecondaryOption25Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            // Slot 25 reads the item text and pads it to three characters for both the filter and
            // the cell.
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23483) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(25, m.PadLeft(3, '0'));
        }
        private void OnSecondaryOption26Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(17641) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(26, m);
        }
        private void OnSecondaryOption27Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23488) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(27, m);
        }
        private void OnSecondaryOption28Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedItem.ToString();
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(23493) + m.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            // Here the cell receives the same three-character form as the filter, so item "7" is
            // stored as "007".
            connection.SetCellText(28, m.PadLeft(3, '0'));
        }
        private void OnSecondaryOption29Changed(object sender, EventArgs eventArgs)
        {
            if (suppressEvents) return;

            ComboBox e = (ComboBox)sender;
            string m = e.SelectedIndex.ToString();
            // Slot 29, the last handler, sends the bare index with the same key as slot 14, so
            // index 0 reaches both the filter and cell 29 as "0".
            connection.ApplyFilter(resourceText2 + EmbeddedStrings.ReadString(17636) + m + EmbeddedStrings.ReadString(18086));
            connection.SetCellText(29, m);
        }
    }
}

/*
 * Each handler turns a selection in one of the form's combo boxes, or the value of one numeric
 * up-down, into a filter string. It sends that string through device.ApplyFilter and then copies
 * the same value into a numbered cell with device.SetCellText. Every handler returns at once while
 * suppressEvents is set, so nothing is sent or written at those times. The string is always a
 * prefix field, then a per-slot embedded string, then the value, then the embedded string read
 * with key 18086. Handlers differ only in the prefix (indexPrefix, itemPrefix or textResource09),
 * the slot key, the cell number, whether they read the index, the item text or the up-down value,
 * and the zero-padding width.
 */
#pragma warning disable CS1591
#pragma warning disable CS1587
using System;
using System.Windows.Forms;

namespace RadioControl {
    public partial class ConfigForm : Form {
        /// <summary>
        /// Sends the zero-based selected index without padding, so index 4 goes out as "4" and
        /// lands in cell 93. When the combo box has no selection, SelectedIndex is -1 and "-1" is
        /// sent.
        /// </summary>
        private void SendDeviceIndex93(object sender, EventArgs e) {
          // The flag is tested before the cast, so while it is set even a sender that is not a
          // ComboBox causes no exception.
          if (suppressEvents) return;

          // The handler must only be wired to a ComboBox, because any other sender makes this cast
          // throw InvalidCastException.
          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(indexPrefix + 
          EmbeddedStrings.ReadString(23438) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          // The cell is written only after ApplyFilter returns, so if that call throws, the cell
          // keeps its old text.
          device.SetCellText(93, index);
        }
        /// <summary>
        /// Follows the same steps as the slot 93 handler. Only the slot key and cell change, and
        /// the key rises by 5 per cell from 23438.
        /// </summary>
        private void SendDeviceIndex94(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(indexPrefix + 
          EmbeddedStrings.ReadString(23443) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(94, index);
        }
        private void SendDeviceIndex95(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(indexPrefix + 
          EmbeddedStrings.ReadString(23448) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(95, index);
        }
        /// <summary>
        /// Slot key 23453 pairs with cell 96 here, and the same key reappears with itemPrefix for
        /// cell 97 and with textResource09 for cell 117.
        /// </summary>
        private void SendDeviceIndex96(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(indexPrefix + 
          EmbeddedStrings.ReadString(23453) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(96, index);
        }
        private void SendDeviceIndex97(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(indexPrefix + 
          EmbeddedStrings.ReadString(23458) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(97, index);
        }
        /// <summary>
        /// Last of the unpadded index handlers under indexPrefix, with key 23463 and cell 98.
        /// </summary>
        private void SendDeviceIndex98(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(indexPrefix + 
          EmbeddedStrings.ReadString(23463) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(98, index);
        }
        /// <summary>
        /// Sends the selected item's text instead of its index, left-padded to three characters.
        /// For example "7" becomes "007", and text of three or more characters passes unchanged. It
        /// reuses the key of the slot 93 index handler, but under itemPrefix, and writes cell 94.
        /// So each item handler writes one cell higher than the index handler that shares its key.
        /// </summary>
        private void SendDeviceItem94(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          // ToString supplies the item's display text. Padding is applied at both uses, so the
          // sent value and the cell text stay identical.
          string item = combo.SelectedItem.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23438) + 
          item.PadLeft(3, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(94, item.PadLeft(3, '0'));
        }
        private void SendDeviceItem95(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string item = combo.SelectedItem.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23443) + 
          item.PadLeft(3, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(95, item.PadLeft(3, '0'));
        }
        private void SendDeviceItem96(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string item = combo.SelectedItem.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23448) + 
          item.PadLeft(3, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(96, item.PadLeft(3, '0'));
        }
        /// <summary>
        /// From this handler on, the padding width is four, so "12" goes out as "0012" and cell 97
        /// shows the same.
        /// </summary>
        private void SendDeviceItem97(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string item = combo.SelectedItem.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23453) + 
          item.PadLeft(4, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(97, item.PadLeft(4, '0'));
        }
        private void SendDeviceItem98(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string item = combo.SelectedItem.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23458) + 
          item.PadLeft(4, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(98, item.PadLeft(4, '0'));
        }
        /// <summary>
        /// Key 23463 here is the same key that cell 98 uses under indexPrefix, continuing the
        /// one-cell offset.
        /// </summary>
        private void SendDeviceItem99(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string item = combo.SelectedItem.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23463) + 
          item.PadLeft(4, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(99, item.PadLeft(4, '0'));
        }
        /// <summary>
        /// Switches back to the selected index, padded to two digits. Index 3 is sent as "03", and
        /// indices of 10 or more are unchanged.
        /// </summary>
        private void SendDeviceItem100(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23468) + 
          index.PadLeft(2, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(100, index.PadLeft(2, '0'));
        }
        /// <summary>
        /// Sends the unpadded index under itemPrefix with key 23473, which continues the step-of-5
        /// sequence, and writes cell 101.
        /// </summary>
        private void SendItemIndex101(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23473) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(101, index);
        }
        private void SendItemPadded102(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23478) + 
          index.PadLeft(2, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(102, index.PadLeft(2, '0'));
        }
        /// <summary>
        /// Keys for cells 103, 105, 108, 110 and 113 come from a lower range, stepping down by 5
        /// from 17646 to 17626. The other item slots use the 234xx keys.
        /// </summary>
        private void SendItemIndex103(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(17646) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(103, index);
        }
        /// <summary>
        /// Unlike its index-based neighbours, this handler sends item text padded to three
        /// characters, so "45" becomes "045".
        /// </summary>
        private void SendItemPadded104(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string item = combo.SelectedItem.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23483) + 
          item.PadLeft(3, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(104, item.PadLeft(3, '0'));
        }
        /// <summary>
        /// Index padded to three characters: index 5 is sent and stored as "005".
        /// </summary>
        private void SendItemIndex105(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(17641) + 
          index.PadLeft(3, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(105, index.PadLeft(3, '0'));
        }
        /// <summary>
        /// Sends the unpadded index with key 23488 and writes cell 106.
        /// </summary>
        private void SendItemIndex106(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23488) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(106, index);
        }
        private void SendItemIndex108(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(17636) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(108, index);
        }
        /// <summary>
        /// Sends the unpadded index with key 23498 and writes cell 109.
        /// </summary>
        private void SendItemIndex109(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23498) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(109, index);
        }
        private void SendItemIndex110(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(17631) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(110, index);
        }
        /// <summary>
        /// Key 23508 here and 23503 for cell 112 run in the reverse order of their cell numbers, so
        /// the key cannot be derived from the cell.
        /// </summary>
        private void SendItemIndex111(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23508) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(111, index);
        }
        private void SendItemIndex112(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(23503) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(112, index);
        }
        /// <summary>
        /// Last itemPrefix handler, with key 17626 and cell 113.
        /// </summary>
        private void SendItemIndex113(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(itemPrefix + 
          EmbeddedStrings.ReadString(17626) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(113, index);
        }
        /// <summary>
        /// The textResource09 group restarts its keys at 23438, so the same key appears with three
        /// different prefixes across these handlers. Only the prefix tells these strings apart from
        /// the index and item groups.
        /// </summary>
        private void SendValueIndex114(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(textResource09 + 
          EmbeddedStrings.ReadString(23438) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(114, index);
        }
        private void SendValueIndex115(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(textResource09 + 
          EmbeddedStrings.ReadString(23443) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(115, index);
        }
        /// <summary>
        /// Two-digit padding, so index 7 goes out as "07" and cell 116 receives "07".
        /// </summary>
        private void SendValuePadded116(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(textResource09 + 
          EmbeddedStrings.ReadString(23448) + 
          index.PadLeft(2, '0') + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(116, index.PadLeft(2, '0'));
        }
        /// <summary>
        /// Unpadded index with key 23453 for cell 117.
        /// </summary>
        private void SendValueIndex117(object sender, EventArgs e) {
          if (suppressEvents) return;

          var combo = (ComboBox)sender;
          string index = combo.SelectedIndex.ToString();
          device.ApplyFilter(textResource09 + 
          EmbeddedStrings.ReadString(23453) + 
          index + 
          EmbeddedStrings.ReadString(18086));
          device.SetCellText(117, index);
        }
        /// <summary>
        /// Reads a NumericUpDown instead of a combo box and pads its value to four characters. A
        /// value whose text is "25" becomes "0025". Casting any other control throws.
        /// </summary>
        private void SendValuePadded118(object sender, EventArgs e) {
          if (suppressEvents) return;

          var upDown = (NumericUpDown)sender;
          // Value is a decimal, so its text follows decimal formatting under the current culture.
          // PadLeft only adds leading zeros and never shortens longer text.
          string index = upDown.Value.ToString();
          device.ApplyFilter(textResource09 + 
          EmbeddedStrings.ReadString(23458) + 
          index.PadLeft(4, '0') + 
          EmbeddedStrings.ReadString(18086));
          // Cell 118 receives exactly the padded text that was passed to ApplyFilter.
          device.SetCellText(118, index.PadLeft(4, '0'));
        }
    }
}

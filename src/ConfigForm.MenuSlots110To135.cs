/*
 * Turns edits on this settings page into device commands and loads stored values back into the
 * page's combo boxes. Each handler builds a command from a group prefix field, a setting string
 * from EmbeddedStrings, the value and the closing string at 18086, and passes it to
 * device.ApplyFilter. It then stores the same value in a numbered cell through device.SetCellText.
 * Every handler returns at once while suppressEvents is set. The two loaders set that flag around
 * their bulk assignments, so filling the controls sends nothing back to the device.
 */
namespace RadioControl {
  using System;
  using System.Windows.Forms;
  using System.Collections.Generic;

  public partial class ConfigForm : Form {
    /// <summary>
    /// Only handler here built on codePrefixA, and it writes cell 110. It sends the zero-based
    /// index, so picking the third entry sends and stores "2".
    /// </summary>
    private void HandleSlotChanged01(object sender,
        EventArgs e) {
      // The loaders set this flag while they assign SelectedIndex. Without this check, each of
      // those assignments would send a command and rewrite a cell.
      if (suppressEvents) {
        return;
      }

      // The cast assumes the handler is wired only to ComboBox controls; any other sender throws
      // InvalidCastException.
      ComboBox comboBox = (ComboBox) sender;

      // With no selection SelectedIndex is -1, and that text is what gets sent and stored.
      string value = comboBox.SelectedIndex.ToString();
      device.ApplyFilter(codePrefixA +
          EmbeddedStrings.ReadString(23438) +
          value + EmbeddedStrings.ReadString(18086));
      // The command goes out first; if ApplyFilter throws, the cell keeps its earlier text.
      device.SetCellText(110, value);
    }

    /// <summary>
    /// Handlers 02 to 05 share codePrefixB and write cells 119 to 122.
    /// </summary>
    private void HandleSlotChanged02(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      string value = comboBox.SelectedIndex.ToString();
      // The setting string 23448 is also used by handler 08. Only the prefix tells the two
      // commands apart.
      device.ApplyFilter(codePrefixB +
          EmbeddedStrings.ReadString(23448) +
          value + EmbeddedStrings.ReadString(18086));
      device.SetCellText(119, value);
    }

    private void HandleSlotChanged03(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      string value = comboBox.SelectedIndex.ToString();
      device.ApplyFilter(codePrefixB +
          EmbeddedStrings.ReadString(23453) +
          value + EmbeddedStrings.ReadString(18086));
      device.SetCellText(120, value);
    }

    private void HandleSlotChanged04(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      string value = comboBox.SelectedIndex.ToString();
      device.ApplyFilter(codePrefixB +
          EmbeddedStrings.ReadString(23488) +
          value + EmbeddedStrings.ReadString(18086));
      device.SetCellText(121, value);
    }

    private void HandleSlotChanged05(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;
      // Unlike handlers 01 to 04, this one pads the index to two digits. Index 7 sends and stores
      // "07"; index 12 stays "12", because PadLeft never shortens a string.
      string value = comboBox.SelectedIndex.ToString();
      device.ApplyFilter(codePrefixB +
          EmbeddedStrings.ReadString(17636) +
          value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
      device.SetCellText(122, value.PadLeft(2, '0'));
    }

    private void HandleSlotChanged06(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      string value = comboBox.SelectedIndex.ToString();
      // Handlers 06 to 11 share codePrefixC and write cells 124 to 129, skipping 123. Setting
      // string 23438 also appears under codePrefixA in handler 01.
      device.ApplyFilter(codePrefixC +
          EmbeddedStrings.ReadString(23438) +
          value + EmbeddedStrings.ReadString(18086));
      device.SetCellText(124, value);
    }

    private void HandleSlotChanged07(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      string value = comboBox.SelectedIndex.ToString();
      device.ApplyFilter(codePrefixC +
          EmbeddedStrings.ReadString(23443) +
          value + EmbeddedStrings.ReadString(18086));
      device.SetCellText(125, value);
    }

    private void HandleSlotChanged08(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      string value = comboBox.SelectedIndex.ToString();
      device.ApplyFilter(codePrefixC +
          EmbeddedStrings.ReadString(23448) +
          value + EmbeddedStrings.ReadString(18086));
      device.SetCellText(126, value);
    }

    private void HandleSlotChanged09(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      string value = comboBox.SelectedIndex.ToString();
      device.ApplyFilter(codePrefixC +
          EmbeddedStrings.ReadString(23453) +
          value + EmbeddedStrings.ReadString(18086));
      device.SetCellText(127, value);
    }

    private void HandleSlotChanged10(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      // This reads the item's text, not its index, so the list items must be integer strings.
      // Otherwise Convert.ToInt32 throws FormatException, and a null SelectedItem fails on
      // ToString.
      string value = comboBox.SelectedItem.ToString();
      string sign;
      bool negative = Convert.ToInt32(value) < 0;
      if (negative) {
        sign = EmbeddedStrings.ReadString(23513);
        // The minus is dropped and replaced by the separate sign code, so -5 goes out as sign +
        // "05". The saved cell keeps the minus before the padded digits, so -5 saves "-05" and 5
        // saves "05".
        value = value.Remove(0, 1);
      } else {
        // Zero counts as non-negative, so 0 goes out with this sign string followed by "00".
        sign = EmbeddedStrings.ReadString(23516);
      }

      // A magnitude of three or more digits, such as 123, passes through PadLeft unchanged.
      device.ApplyFilter(codePrefixC +
          EmbeddedStrings.ReadString(23458) +
          sign +
          value.PadLeft(2, '0') +
          EmbeddedStrings.ReadString(18086));
      device.SetCellText(128, (negative ? "-" : "") + value.PadLeft(2, '0'));
    }

    private void HandleSlotChanged11(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      // Also uses the item text, padded to two digits with no sign handling: "3" sends and stores
      // "03".
      string value = comboBox.SelectedItem.ToString();

      device.ApplyFilter(codePrefixC +
          EmbeddedStrings.ReadString(23463) +
          value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
      device.SetCellText(129, value.PadLeft(2, '0'));
    }

    /// <summary>
    /// The four up-down handlers share codePrefixD, write cells 130 to 133 and pad to three digits,
    /// so 7 becomes "007" and 45 becomes "045".
    /// </summary>
    private void HandleValueChanged01(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      NumericUpDown upDown = (NumericUpDown) sender;

      // Value is a decimal, so any fraction digits it carries stay in the string and PadLeft
      // counts them.
      string value = upDown.Value.ToString();
      device.ApplyFilter(codePrefixD +
          EmbeddedStrings.ReadString(23438) +
          value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
      device.SetCellText(130, value.PadLeft(3, '0'));
    }

    private void HandleValueChanged02(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      NumericUpDown upDown = (NumericUpDown) sender;

      string value = upDown.Value.ToString();
      device.ApplyFilter(codePrefixD +
          EmbeddedStrings.ReadString(23443) +
          value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
      device.SetCellText(131, value.PadLeft(3, '0'));
    }

    private void HandleValueChanged03(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      NumericUpDown upDown = (NumericUpDown) sender;

      string value = upDown.Value.ToString();
      device.ApplyFilter(codePrefixD +
          EmbeddedStrings.ReadString(23448) +
          value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
      device.SetCellText(132, value.PadLeft(3, '0'));
    }

    private void HandleValueChanged04(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      NumericUpDown upDown = (NumericUpDown) sender;

      string value = upDown.Value.ToString();
      device.ApplyFilter(codePrefixD +
          EmbeddedStrings.ReadString(23453) +
          value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
      device.SetCellText(133, value.PadLeft(3, '0'));
    }

    /// <summary>
    /// Handlers 12 and 13 send the unpadded index under codePrefixD. They reuse the strings 23458
    /// and 23463 that handlers 10 and 11 pair with codePrefixC.
    /// </summary>
    private void HandleSlotChanged12(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      string value = comboBox.SelectedIndex.ToString();
      device.ApplyFilter(codePrefixD +
          EmbeddedStrings.ReadString(23458) + value +
          EmbeddedStrings.ReadString(18086));
      device.SetCellText(134, value);
    }

    private void HandleSlotChanged13(object sender,
        EventArgs e) {
      if (suppressEvents) {
        return;
      }

      ComboBox comboBox = (ComboBox) sender;

      string value = comboBox.SelectedIndex.ToString();
      device.ApplyFilter(codePrefixD +
          EmbeddedStrings.ReadString(23463) + value +
          EmbeddedStrings.ReadString(18086));
      device.SetCellText(135, value);
    }

    /// <summary>
    /// Fills this group's controls from one-character slices at positions 0 to 16, in a fixed
    /// order. Each position maps to one particular combo box.
    /// </summary>
    private void ApplyFirstDefaults() {
      // Set before any assignment, so handlers that fire during the load return without calling
      // the device.
      suppressEvents = true;
      try {
      // ResetText empties the box first, so setting SelectedText leaves exactly the one-character
      // slice as the box's text.
      comboBox084.ResetText();
      string text = device.GetSlice(0, 1);
      comboBox084.SelectedText = text;
      comboBox086.ResetText();
      text = device.GetSlice(1, 1);
      comboBox086.SelectedText = text;
      comboBox085.ResetText();
      text = device.GetSlice(2, 1);
      comboBox085.SelectedText = text;
      comboBox007.ResetText();
      text = device.GetSlice(3, 1);
      comboBox007.SelectedText = text;
      comboBox011.ResetText();
      text = device.GetSlice(4, 1);
      comboBox011.SelectedText = text;
      comboBox010.ResetText();
      text = device.GetSlice(5, 1);
      comboBox010.SelectedText = text;

      // From here on each slice is parsed as a list index, so one character limits the choice to 0
      // to 9. A non-digit throws FormatException, and a digit past the item count throws
      // ArgumentOutOfRangeException. Boxes after the failing one keep their earlier contents.
      text = device.GetSlice(6, 1);
      comboBox002.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(7, 1);
      comboBox008.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(8, 1);
      comboBox009.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(9, 1);
      comboBox001.SelectedIndex = Convert.ToInt32(text);
      // Text-style boxes and index-style boxes are mixed, so each position must match how its box
      // is filled.
      comboBox003.ResetText();
      text = device.GetSlice(10, 1);
      comboBox003.SelectedText = text;
      comboBox103.ResetText();
      text = device.GetSlice(11, 1);
      comboBox103.SelectedText = text;
      text = device.GetSlice(12, 1);
      comboBox004.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(13, 1);
      comboBox005.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(14, 1);
      comboBox102.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(15, 1);
      comboBox104.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(16, 1);
      comboBox006.SelectedIndex = Convert.ToInt32(text);
      // The finally below clears suppressEvents even when a Convert.ToInt32 or SelectedIndex
      // assignment above throws, so the handlers on the page keep working.
      } finally {
        suppressEvents = false;
      }
    }

    /// <summary>
    /// Same pattern as ApplyFirstDefaults for positions 19 to 35. Positions 17 and 18 are read by
    /// neither loader.
    /// </summary>
    private void ApplySecondDefaults() {
      suppressEvents = true;
      try {
      comboBox089.ResetText();
      string text = device.GetSlice(19, 1);
      comboBox089.SelectedText = text;
      comboBox088.ResetText();
      text = device.GetSlice(20, 1);
      comboBox088.SelectedText = text;
      comboBox087.ResetText();
      text = device.GetSlice(21, 1);
      comboBox087.SelectedText = text;
      comboBox019.ResetText();
      text = device.GetSlice(22, 1);
      comboBox019.SelectedText = text;
      comboBox016.ResetText();
      text = device.GetSlice(23, 1);
      comboBox016.SelectedText = text;
      comboBox015.ResetText();
      text = device.GetSlice(24, 1);
      comboBox015.SelectedText = text;

      // Digits from here on become SelectedIndex values, except position 29, which comboBox012
      // takes as text.
      text = device.GetSlice(25, 1);
      comboBox017.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(26, 1);
      comboBox020.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(27, 1);
      comboBox021.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(28, 1);
      comboBox022.SelectedIndex = Convert.ToInt32(text);
      comboBox012.ResetText();
      text = device.GetSlice(29, 1);
      comboBox012.SelectedText = text;
      text = device.GetSlice(30, 1);
      comboBox105.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(31, 1);
      comboBox117.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(32, 1);
      comboBox018.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(33, 1);
      comboBox023.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(34, 1);
      comboBox013.SelectedIndex = Convert.ToInt32(text);
      text = device.GetSlice(35, 1);
      comboBox014.SelectedIndex = Convert.ToInt32(text);
      // As in the first loader, suppressEvents is cleared even when a read above throws.
      } finally {
        suppressEvents = false;
      }
    }
  }
}

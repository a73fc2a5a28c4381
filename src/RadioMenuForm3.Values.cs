/*
 * Sends edits from six numeric fields and two drop-down lists through the connection, and loads
 * five blocks of combo boxes from slices the connection returns. Each change handler builds a
 * string from resourceText13, a per-field fragment from EmbeddedStrings.ReadString, the field's
 * value and a closing fragment shared by all eight handlers. It passes that string to
 * connection.ApplyFilter, then stores the value in a numbered cell with SetCellText. The Load
 * methods read slices 0 through 72, split into five blocks, and write them into the controls while
 * suppressEvents is raised. Any of these handlers that fires during a load returns at once, so the
 * flag is the state the two halves share.
 */
using System;
using System.Windows.Forms;

namespace RadioControl;

public partial class RadioMenuForm3 : Form
{
    private void OnFirstValueChanged(object sender, EventArgs e)
    {
        // While a Load method is writing controls this flag is true, so a value set by code is
        // neither passed to ApplyFilter nor written to a cell.
        if (suppressEvents)
        {
            return;
        }

        // The cast expects a NumericUpDown sender; any other control raises InvalidCastException.
        NumericUpDown edit = (NumericUpDown)sender;
        string text = edit.Value.ToString();
        // PadLeft widens the value to three characters with leading zeros: a value of 7 becomes
        // "007" and 45 becomes "045". A value of three or more characters, such as 120, passes
        // unchanged.
        connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(23453) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
        // The cell gets the same padded text that was sent. The six numeric handlers use cells 106
        // through 111 in order.
        connection.SetCellText(106, text.PadLeft(3, '0'));
    }

    private void OnSecondValueChanged(object sender, EventArgs e)
    {
        if (suppressEvents)
        {
            return;
        }

        NumericUpDown edit = (NumericUpDown)sender;
        string text = edit.Value.ToString();
        // This handler differs from the first only in its ReadString fragment and in cell 107.
        connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(23458) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
        connection.SetCellText(107, text.PadLeft(3, '0'));
    }

    private void OnThirdValueChanged(object sender, EventArgs e)
    {
        if (suppressEvents)
        {
            return;
        }

        NumericUpDown edit = (NumericUpDown)sender;
        string text = edit.Value.ToString();
        // The fragment changes again here, and the cell is 108.
        connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(23463) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
        connection.SetCellText(108, text.PadLeft(3, '0'));
    }

    private void OnFourthValueChanged(object sender, EventArgs e)
    {
        if (suppressEvents)
        {
            return;
        }

        NumericUpDown edit = (NumericUpDown)sender;
        string text = edit.Value.ToString();
        // Same pattern as above, with cell 109.
        connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(23468) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
        connection.SetCellText(109, text.PadLeft(3, '0'));
    }

    private void OnFifthValueChanged(object sender, EventArgs e)
    {
        if (suppressEvents)
        {
            return;
        }

        NumericUpDown edit = (NumericUpDown)sender;
        string text = edit.Value.ToString();
        // Same pattern as above, with cell 110.
        connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(23473) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
        connection.SetCellText(110, text.PadLeft(3, '0'));
    }

    private void OnSixthValueChanged(object sender, EventArgs e)
    {
        if (suppressEvents)
        {
            return;
        }

        NumericUpDown edit = (NumericUpDown)sender;
        string text = edit.Value.ToString();
        // This last numeric handler writes cell 111.
        connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(23478) + text.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
        connection.SetCellText(111, text.PadLeft(3, '0'));
    }

    private void OnFirstSelectionChanged(object sender, EventArgs e)
    {
        if (suppressEvents)
        {
            return;
        }

        ComboBox edit = (ComboBox)sender;
        // The position of the selected item is sent, not its text: choosing the third item sends
        // "2", and with nothing selected SelectedIndex is -1, so "-1" is sent.
        string text = edit.SelectedIndex.ToString();
        // No padding is added here, so an index of 12 goes out as "12", unlike the three-character
        // numeric values.
        connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(17646) + text + EmbeddedStrings.ReadString(18086));
        // The two selection handlers carry the cell numbering on after the numeric ones, with 112
        // here and 113 below.
        connection.SetCellText(112, text);
    }

    private void OnSecondSelectionChanged(object sender, EventArgs e)
    {
        if (suppressEvents)
        {
            return;
        }

        ComboBox edit = (ComboBox)sender;
        string text = edit.SelectedIndex.ToString();
        // Same as the first selection handler, with its own fragment and cell 113.
        connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(23483) + text + EmbeddedStrings.ReadString(18086));
        connection.SetCellText(113, text);
    }

    /// <summary>
    /// Fills the first block of fields from menu slots 0 through 14, one slot per field.
    /// suppressEvents is raised for the whole fill so that setting a field does not send a command
    /// back to the radio. If any Convert.ToInt32 or SelectedIndex assignment throws, the flag is
    /// still cleared.
    /// </summary>
    private void LoadFirstGroup()
    {
        suppressEvents = true;
        try
        {
        // ResetText clears the edit box first. Setting SelectedText replaces only the currently
        // selected part of the text, so without the reset the slice would be added to any text
        // already in the box.
        combo78.ResetText();
        string text = connection.GetSlice(0, 1);
        combo78.SelectedText = text;
        combo80.ResetText();
        text = connection.GetSlice(1, 1);
        combo80.SelectedText = text;
        combo79.ResetText();
        text = connection.GetSlice(2, 1);
        combo79.SelectedText = text;
        combo7.ResetText();
        text = connection.GetSlice(3, 1);
        combo7.SelectedText = text;
        combo11.ResetText();
        text = connection.GetSlice(4, 1);
        combo11.SelectedText = text;
        combo10.ResetText();
        text = connection.GetSlice(5, 1);
        combo10.SelectedText = text;
        text = connection.GetSlice(6, 1);
        // This field is set by position, so the slice must be numeric: "2" selects the third item.
        // A non-numeric slice throws FormatException, and an index beyond the item count throws
        // ArgumentOutOfRangeException. Either one ends the fill and leaves the remaining fields
        // unchanged.
        combo2.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(7, 1);
        combo8.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(8, 1);
        combo9.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(9, 1);
        combo1.SelectedIndex = Convert.ToInt32(text);
        // After the index fields, two text fields return, so this control is cleared before its
        // slice is set.
        combo3.ResetText();
        text = connection.GetSlice(10, 1);
        combo3.SelectedText = text;
        combo4.ResetText();
        text = connection.GetSlice(11, 1);
        combo4.SelectedText = text;
        text = connection.GetSlice(12, 1);
        combo5.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(13, 1);
        combo105.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(14, 1);
        combo6.SelectedIndex = Convert.ToInt32(text);
        }
        finally
        {
            // Clearing the flag in finally lets later user edits reach the handlers even after a
            // failed fill; the exception still reaches the caller.
            suppressEvents = false;
        }
    }

    /// <summary>
    /// Fills a second block from slices 15 through 29 under the same scheme as LoadFirstGroup,
    /// starting where that block ends. Six text fields come first, then four set by position. Next
    /// is combo12, cleared and set as text, and the last four are set by position. Failures behave
    /// as in the first group.
    /// </summary>
    private void LoadSecondGroup()
    {
        suppressEvents = true;
        try
        {
        combo83.ResetText();
        string text = connection.GetSlice(15, 1);
        combo83.SelectedText = text;
        combo82.ResetText();
        text = connection.GetSlice(16, 1);
        combo82.SelectedText = text;
        combo81.ResetText();
        text = connection.GetSlice(17, 1);
        combo81.SelectedText = text;
        combo18.ResetText();
        text = connection.GetSlice(18, 1);
        combo18.SelectedText = text;
        combo15.ResetText();
        text = connection.GetSlice(19, 1);
        combo15.SelectedText = text;
        combo14.ResetText();
        text = connection.GetSlice(20, 1);
        combo14.SelectedText = text;
        text = connection.GetSlice(21, 1);
        combo16.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(22, 1);
        combo19.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(23, 1);
        combo20.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(24, 1);
        combo21.SelectedIndex = Convert.ToInt32(text);
        combo12.ResetText();
        text = connection.GetSlice(25, 1);
        combo12.SelectedText = text;
        // From this point to the end of the block, every field is set by position and relies on
        // numeric slices.
        text = connection.GetSlice(26, 1);
        combo102.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(27, 1);
        combo17.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(28, 1);
        combo22.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(29, 1);
        combo13.SelectedIndex = Convert.ToInt32(text);
        }
        finally
        {
            // The flag is cleared on both success and failure.
            suppressEvents = false;
        }
    }

    /// <summary>
    /// Fills a third block from slices 30 through 43, which is 14 slices against 15 in the first
    /// two. The layout is six text fields, four set by position, the text field combo24, then three
    /// set by position.
    /// </summary>
    private void LoadThirdGroup()
    {
        suppressEvents = true;
        try
        {
        combo89.ResetText();
        string text = connection.GetSlice(30, 1);
        combo89.SelectedText = text;
        combo88.ResetText();
        text = connection.GetSlice(31, 1);
        combo88.SelectedText = text;
        combo87.ResetText();
        text = connection.GetSlice(32, 1);
        combo87.SelectedText = text;
        combo29.ResetText();
        text = connection.GetSlice(33, 1);
        combo29.SelectedText = text;
        combo27.ResetText();
        text = connection.GetSlice(34, 1);
        combo27.SelectedText = text;
        combo26.ResetText();
        text = connection.GetSlice(35, 1);
        combo26.SelectedText = text;
        text = connection.GetSlice(36, 1);
        combo28.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(37, 1);
        combo30.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(38, 1);
        combo31.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(39, 1);
        combo32.SelectedIndex = Convert.ToInt32(text);
        // This is the only text field after the index fields in this block, so it is reset before
        // its slice is written.
        combo24.ResetText();
        text = connection.GetSlice(40, 1);
        combo24.SelectedText = text;
        text = connection.GetSlice(41, 1);
        combo103.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(42, 1);
        combo23.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(43, 1);
        combo25.SelectedIndex = Convert.ToInt32(text);
        }
        finally
        {
            // The flag is cleared here as in the other groups, so a failure here does not keep the
            // change handlers silenced.
            suppressEvents = false;
        }
    }

    /// <summary>
    /// Fills a fourth block from slices 44 through 58. It has six text fields, then five set by
    /// position, then the text field combo96, then three set by position.
    /// </summary>
    private void LoadFourthGroup()
    {
        suppressEvents = true;
        try
        {
        combo86.ResetText();
        string text = connection.GetSlice(44, 1);
        combo86.SelectedText = text;
        combo85.ResetText();
        text = connection.GetSlice(45, 1);
        combo85.SelectedText = text;
        combo84.ResetText();
        text = connection.GetSlice(46, 1);
        combo84.SelectedText = text;
        combo40.ResetText();
        text = connection.GetSlice(47, 1);
        combo40.SelectedText = text;
        combo37.ResetText();
        text = connection.GetSlice(48, 1);
        combo37.SelectedText = text;
        combo36.ResetText();
        text = connection.GetSlice(49, 1);
        combo36.SelectedText = text;
        text = connection.GetSlice(50, 1);
        combo38.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(51, 1);
        combo41.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(52, 1);
        combo42.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(53, 1);
        combo43.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(54, 1);
        combo33.SelectedIndex = Convert.ToInt32(text);
        // This text field follows five index fields, one more than in the earlier blocks, which
        // moves every later slice one place on.
        combo96.ResetText();
        text = connection.GetSlice(55, 1);
        combo96.SelectedText = text;
        text = connection.GetSlice(56, 1);
        combo39.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(57, 1);
        combo34.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(58, 1);
        combo35.SelectedIndex = Convert.ToInt32(text);
        }
        finally
        {
            suppressEvents = false;
        }
    }

    /// <summary>
    /// Fills the last block from slices 59 through 72. After the usual six text fields it has eight
    /// fields set by position, with no text field among them.
    /// </summary>
    private void LoadFifthGroup()
    {
        suppressEvents = true;
        try
        {
        combo92.ResetText();
        string text = connection.GetSlice(59, 1);
        combo92.SelectedText = text;
        combo91.ResetText();
        text = connection.GetSlice(60, 1);
        combo91.SelectedText = text;
        combo90.ResetText();
        text = connection.GetSlice(61, 1);
        combo90.SelectedText = text;
        combo50.ResetText();
        text = connection.GetSlice(62, 1);
        combo50.SelectedText = text;
        combo47.ResetText();
        text = connection.GetSlice(63, 1);
        combo47.SelectedText = text;
        combo46.ResetText();
        text = connection.GetSlice(64, 1);
        combo46.SelectedText = text;
        // From this slice onward every field is set by position, so any non-numeric slice from 65
        // to 72 ends the fill.
        text = connection.GetSlice(65, 1);
        combo48.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(66, 1);
        combo51.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(67, 1);
        combo52.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(68, 1);
        combo53.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(69, 1);
        combo45.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(70, 1);
        combo97.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(71, 1);
        combo49.SelectedIndex = Convert.ToInt32(text);
        text = connection.GetSlice(72, 1);
        combo44.SelectedIndex = Convert.ToInt32(text);
        }
        finally
        {
            // The flag is reset here even when a conversion above throws.
            suppressEvents = false;
        }
    }
}

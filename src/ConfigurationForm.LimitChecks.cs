/*
 * Saves the form's data set to an XML file in the user's documents folder and closes the form, and
 * it checks numeric lower/upper limit pairs typed into a set of grids. Each grid's CellValidating
 * handler treats column 0 as the lower and column 1 as the upper limit of the same row. It parses
 * the typed text and the stored value of the partner column as doubles. On a conflict or on empty
 * input it shows a message from EmbeddedStrings and puts the stored value back into the editor. A
 * key filter lets only digits and backspace through, and the save handler records in
 * MainForm2.ReloadTables whether the write succeeded.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Writes dataSet out, then closes the form whether or not the write worked; the outcome is
        /// kept only in MainForm2.ReloadTables.
        /// </summary>
        private void SaveDataSet(object sender, EventArgs e)
        {
            try
            {
                // The file name from EmbeddedStrings is joined to the folder path by plain string
                // concatenation, not Path.Combine, so that string must begin with its own
                // separator for the file to land inside the folder.
                String docPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dataSet.WriteXml(docPath + EmbeddedStrings.ReadString(6852));
                // Reached only when WriteXml returned without throwing.
                MainForm2.ReloadTables = true;
            }
            catch (Exception ex)
            {
                // The exception's whole ToString text, stack trace included, is appended to the
                // message, and the flag is cleared so the failure is not taken for a good save.
                MessageBox.Show(EmbeddedStrings.ReadString(7732)+ex);
                MainForm2.ReloadTables = false;
            }
            // Runs after both the success path and the catch, so a failed save also closes the
            // form.
            this.Close();
        }

        /// <summary>
        /// Closes without writing anything and leaves ReloadTables as it was.
        /// </summary>
        private void OnCloseClicked(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets digits and backspace through and swallows every other typed character by setting
        /// Handled. A decimal point or a minus sign is swallowed too, so any control wired to this
        /// handler accepts only non-negative whole numbers from the keyboard.
        /// </summary>
        private void OnDigitKeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
            }
            else
            {
                // Char 8 is backspace; it must pass, or the user could not erase a digit.
                if (e.KeyChar == (char)8)
                    return;
                else
                    e.Handled = true; //not allowed other keys
            }
        }

        /// <summary>
        /// Validates one edited cell of dataGrid1, where column 0 holds the lower limit and column
        /// 1 the upper. The same rules are repeated in each ..._CellValidating handler below, each for
        /// its own grid.
        /// </summary>
        private void dataGrid1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {

                // The uncommitted new row is skipped, so a half-entered row is not checked against
                // a partner cell that has no value yet.
                if (dataGrid1.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                // FormattedValue is the text now in the editor, not yet stored in the cell; an
                // empty string means the user cleared the cell.
                if (e.FormattedValue.ToString() != "")
                {
                    // Upper limit edited: the typed value is compared with the stored lower limit.
                    // With a lower of 10, typing 5 gives 5 < 10 and is rejected, while typing 10
                    // passes because only a strictly smaller value fails.
                    if (e.ColumnIndex == 1)
                    {
                        // Read before the comparison; during CellValidating the cell's Value still
                        // holds the pre-edit value, which is what gets put back on rejection.
                        String OldValue = dataGrid1[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid1[0, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(7898));
                            // Rejection happens by rewriting the editor text to the previous
                            // value. e.Cancel is not set here, so the cell then leaves edit mode
                            // holding the old value.
                            dataGrid1.EditingControl.Text = OldValue;

                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        // Lower limit edited: with an upper of 15, typing 20 gives 20 > 15 and is
                        // rejected; typing 15 passes.
                        String OldValue = dataGrid1[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid1[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(8001));
                            dataGrid1.EditingControl.Text = OldValue;
                        }
                    }
                }
                else
                {
                    
                    // Empty input is refused in any column; the message shows first, then the
                    // editor is refilled below.
                    MessageBox.Show(EmbeddedStrings.ReadString(8102));

                    // Column 1 gets back its own stored value; every other column, not only column
                    // 0, is refilled from column 0's stored value.
                    if (e.ColumnIndex == 1)
                    {
                        dataGrid1.EditingControl.Text = dataGrid1[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        dataGrid1.EditingControl.Text = dataGrid1[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (FormatException)
            {
                double typed;
                // Cancel is true only when the typed text itself fails to parse, which keeps the
                // cell in edit mode. If the typed text parses and it was the stored partner value
                // that threw, the edit goes through unchecked.
                e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Validates dataGrid9 with the same rules as dataGrid1_CellValidating: column 0 is the lower
        /// limit, column 1 the upper, equal values pass, and empty input is refused.
        /// </summary>
        private void dataGrid9_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {

                // Same new-row skip as in dataGrid1; without it, Value.ToString on the partner
                // cell of that row would run against an empty cell.
                if (dataGrid9.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                if (e.FormattedValue.ToString() != "")
                {
                    if (e.ColumnIndex == 1)
                    {
                        String OldValue = dataGrid9[1, e.RowIndex].Value.ToString();
                        // Both values come from the same row, e.RowIndex, so each row is its own
                        // lower/upper pair with no check across rows.
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid9[0, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(7898));
                            dataGrid9.EditingControl.Text = OldValue;

                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        String OldValue = dataGrid9[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid9[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(8001));
                            dataGrid9.EditingControl.Text = OldValue;
                        }
                    }
                }
                else
                {
                    
                    MessageBox.Show(EmbeddedStrings.ReadString(8102));

                    // The restore reads the stored value, so a cleared cell goes back to whatever
                    // it held before the edit began.
                    if (e.ColumnIndex == 1)
                    {
                        dataGrid9.EditingControl.Text = dataGrid9[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        dataGrid9.EditingControl.Text = dataGrid9[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (FormatException)
            {
                double typed;
                // Text such as "abc" fails TryParse here, so Cancel is set and the user stays in
                // the cell until it is fixed or the edit is cancelled.
                e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks dataGrid8 with the same lower/upper rules. Any exception other than
        /// FormatException is swallowed by the empty catch, so the edit is then accepted as typed.
        /// One case is a null stored Value, whose ToString call throws NullReferenceException.
        /// </summary>
        private void dataGrid8_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {

                if(dataGrid8.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                if (e.FormattedValue.ToString() != "")
                {
                    if (e.ColumnIndex == 1)
                    {
                        String OldValue = dataGrid8[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid8[0, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(7898));
                            dataGrid8.EditingControl.Text = OldValue;

                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        String OldValue = dataGrid8[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid8[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(8001));
                            dataGrid8.EditingControl.Text = OldValue;
                        }
                    }
                }
                else
                {
                   
                    // MessageBox.Show is modal, so validation waits here until the user dismisses
                    // it and only then restores the text.
                    MessageBox.Show(EmbeddedStrings.ReadString(8102));

                    if (e.ColumnIndex == 1)
                    {
                        dataGrid8.EditingControl.Text = dataGrid8[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        dataGrid8.EditingControl.Text = dataGrid8[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (FormatException)
            {
                double typed;
                e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Validates dataGrid10 with the same rules: the lower limit may not exceed the upper, equal
        /// values pass, and empty input is refused.
        /// </summary>
        private void dataGrid10_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {

                if (dataGrid10.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                // Non-empty text in any column other than 0 or 1 matches neither branch below and
                // is accepted without a check.
                if (e.FormattedValue.ToString() != "")
                {
                    if (e.ColumnIndex == 1)
                    {
                        String OldValue = dataGrid10[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid10[0, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(7898));
                            dataGrid10.EditingControl.Text = OldValue;

                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        String OldValue = dataGrid10[0, e.RowIndex].Value.ToString();
                        // The partner value is the stored upper limit, not any text still pending
                        // in another editor; only one cell is in edit mode at a time.
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid10[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(8001));
                            dataGrid10.EditingControl.Text = OldValue;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8102));

                    if (e.ColumnIndex == 1)
                    {
                        dataGrid10.EditingControl.Text = dataGrid10[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        dataGrid10.EditingControl.Text = dataGrid10[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (FormatException)
            {
                double typed;
                e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks dataGrid12 with the same rules. It reports a conflict only through a message box
        /// and a restored editor, never through e.Cancel; Cancel is set only in the FormatException
        /// path.
        /// </summary>
        private void dataGrid12_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {

                if (dataGrid12.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                if (e.FormattedValue.ToString() != "")
                {
                    if (e.ColumnIndex == 1)
                    {
                        String OldValue = dataGrid12[1, e.RowIndex].Value.ToString();
                        // Equal limits, such as 7 and 7, pass both this check and the lower-column
                        // check.
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid12[0, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(7898));
                            dataGrid12.EditingControl.Text = OldValue;

                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        String OldValue = dataGrid12[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid12[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(8001));
                            dataGrid12.EditingControl.Text = OldValue;
                        }
                    }
                }
                else
                {
                    // Clearing a cell never stores an empty value, because the stored one is
                    // written back into the editor.
                    MessageBox.Show(EmbeddedStrings.ReadString(8102));

                    if (e.ColumnIndex == 1)
                    {
                        dataGrid12.EditingControl.Text = dataGrid12[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        dataGrid12.EditingControl.Text = dataGrid12[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (FormatException)
            {
                double typed;
                e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks dataGrid11 with the same rules: strict comparison against the stored partner
        /// column, refusal of empty input, and a cancel only for unparsable text.
        /// </summary>
        private void dataGrid11_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {

                if (dataGrid11.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                if (e.FormattedValue.ToString() != "")
                {
                    if (e.ColumnIndex == 1)
                    {
                        String OldValue = dataGrid11[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid11[0, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(7898));
                            dataGrid11.EditingControl.Text = OldValue;

                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        String OldValue = dataGrid11[0, e.RowIndex].Value.ToString();
                        // The rule is lower ≤ upper. A lower of 3.5 against an upper of 3 is
                        // rejected; 3 against 3 is kept.
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid11[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(8001));
                            dataGrid11.EditingControl.Text = OldValue;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8102));

                    if (e.ColumnIndex == 1)
                    {
                        dataGrid11.EditingControl.Text = dataGrid11[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        dataGrid11.EditingControl.Text = dataGrid11[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (FormatException)
            {
                double typed;
                // Reached also when the typed text parses but the stored upper limit doesn't, and
                // in that case the edit is accepted.
                e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks dataGrid6 with the same lower/upper rules as the handlers above.
        /// </summary>
        private void dataGrid6_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {

                if (dataGrid6.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                if (e.FormattedValue.ToString() != "")
                {
                    if (e.ColumnIndex == 1)
                    {
                        String OldValue = dataGrid6[1, e.RowIndex].Value.ToString();
                        // Typing 0 into the upper column against a stored lower of 1 gives 0 < 1,
                        // so the old upper value is put back.
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid6[0, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(7898));
                            dataGrid6.EditingControl.Text = OldValue;

                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        String OldValue = dataGrid6[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid6[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(8001));
                            dataGrid6.EditingControl.Text = OldValue;
                        }
                    }
                }
                else
                {
                    
                    MessageBox.Show(EmbeddedStrings.ReadString(8102));

                    if (e.ColumnIndex == 1)
                    {
                        dataGrid6.EditingControl.Text = dataGrid6[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        dataGrid6.EditingControl.Text = dataGrid6[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (FormatException)
            {
                double typed;
                e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks dataGrid5 with the same rules; which messages appear is set by the fixed
        /// EmbeddedStrings indexes shared by all these handlers.
        /// </summary>
        private void dataGrid5_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {

                if (dataGrid5.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                if (e.FormattedValue.ToString() != "")
                {
                    if (e.ColumnIndex == 1)
                    {
                        String OldValue = dataGrid5[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid5[0, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(7898));
                            dataGrid5.EditingControl.Text = OldValue;

                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        String OldValue = dataGrid5[0, e.RowIndex].Value.ToString();
                        // The comparison reads column 1 of the same row, so the stored upper limit
                        // must already be a number for this check to run.
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid5[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(8001));
                            dataGrid5.EditingControl.Text = OldValue;
                        }
                    }
                }
                else
                {
                    
                    MessageBox.Show(EmbeddedStrings.ReadString(8102));

                    if (e.ColumnIndex == 1)
                    {
                        dataGrid5.EditingControl.Text = dataGrid5[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        dataGrid5.EditingControl.Text = dataGrid5[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (FormatException)
            {
                double typed;
                e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks dataGrid3 with the same lower/upper rules, the same messages and the same
        /// exception handling as the other grids.
        /// </summary>
        private void dataGrid3_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {

                if (dataGrid3.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                if (e.FormattedValue.ToString() != "")
                {
                    if (e.ColumnIndex == 1)
                    {
                        String OldValue = dataGrid3[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid3[0, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(7898));
                            dataGrid3.EditingControl.Text = OldValue;

                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        String OldValue = dataGrid3[0, e.RowIndex].Value.ToString();
                        // A lower of 100 typed against a stored upper of 50 gives 100 > 50, so the
                        // message shows and the old lower value returns.
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid3[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(8001));
                            dataGrid3.EditingControl.Text = OldValue;
                        }
                    }
                }
                else
                {
                    
                    MessageBox.Show(EmbeddedStrings.ReadString(8102));

                    if (e.ColumnIndex == 1)
                    {
                        dataGrid3.EditingControl.Text = dataGrid3[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        dataGrid3.EditingControl.Text = dataGrid3[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (FormatException)
            {
                double typed;
                // Cancel stays false when the typed text parses, so a FormatException that came
                // from the stored partner value lets the edit through.
                e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
            }
            catch (Exception)
            { }
        }
    }
}

/*
 * Keeps a lower bound in column 0 no greater than an upper bound in column 1 while rows of
 * dataGrid4, dataGrid2 and dataGrid7 are edited, and removes selected rows from twelve grids while
 * each keeps more than two rows. The three validators differ only in the grid they read: each
 * compares the typed text with the other column of the same row, shows an embedded message on a
 * conflict and puts the prior value back in the editing control. The delete handlers all walk the
 * grid's selected cells and remove their rows. The remaining handlers open a report window behind
 * a flag, copy two colors from a palette, and release the designer components on disposal.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ConfigurationForm
    {
        /// <summary>
        /// Runs before a cell edit in dataGrid4 is committed, comparing both bounds as doubles
        /// parsed in the current culture. Example: with 10 and 20 in the row, typing 5 in column 1
        /// gives 5 &lt; 10, so the message is shown and 20 is put back; typing 15 in column 0
        /// passes, and so does a value equal to the other bound.
        /// </summary>
        private void dataGrid4_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
          // Any exception other than FormatException, such as one from a null cell value, reaches
          // the empty handler below, so the edit is not cancelled.
          try
          {
              // The add-row placeholder has no stored bounds to compare against, so it is not
              // checked.
              if (dataGrid4.Rows[e.RowIndex].IsNewRow) { return; }
            if (e.FormattedValue.ToString() != "")
            {
                if (e.ColumnIndex == 1)
                {
                    // Read before the comparison so the editing control can be reset to the value
                    // the cell held before this edit.
                    string previousUpper = dataGrid4[1, e.RowIndex].Value.ToString();
                    // The typed text is converted first, so text that is not a number raises
                    // FormatException before the lower bound is read.
                    if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid4[0, e.RowIndex].Value.ToString()))
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(7898));
                        // e.Cancel stays false on this path; only the editing control's text is
                        // changed back.
                        dataGrid4.EditingControl.Text = previousUpper;
                    }
                }
                else if (e.ColumnIndex == 0)
                {
                    // Mirror of the column 1 branch: the new lower bound may equal the upper bound
                    // but not exceed it.
                    string previousLower = dataGrid4[0, e.RowIndex].Value.ToString();
                    if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid4[1, e.RowIndex].Value.ToString()))
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(8001));
                        dataGrid4.EditingControl.Text = previousLower;
                    }
                }
            }
            else
            {
                // Clearing either bound is refused by message, and the editing control gets the
                // cell's stored value again.
                MessageBox.Show(EmbeddedStrings.ReadString(8102));
                if (e.ColumnIndex == 1)
                {
                    dataGrid4.EditingControl.Text = dataGrid4[1, e.RowIndex].Value.ToString();
                }
                else
                {
                    dataGrid4.EditingControl.Text = dataGrid4[0, e.RowIndex].Value.ToString();
                }
            }
          }
          catch (FormatException)
          {
              // Only typed text that is no number is refused; an empty other bound lets it pass.
              double typed;
              e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
          }
          catch (Exception)
          {
          }
        }
        /// <summary>
        /// Same bound check as dataGrid4_CellValidating, applied to dataGrid2.
        /// </summary>
        private void dataGrid2_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
          try
          {
              if (dataGrid2.Rows[e.RowIndex].IsNewRow) { return; }
            if (e.FormattedValue.ToString() != "")
            {
                if (e.ColumnIndex == 1)
                {
                    string previousUpper = dataGrid2[1, e.RowIndex].Value.ToString();
                    // Example: lower 2.5 and upper 7; typing 1 into column 1 gives 1 < 2.5, so 7
                    // is written back into the editing control.
                    if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid2[0, e.RowIndex].Value.ToString()))
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(7898));
                        dataGrid2.EditingControl.Text = previousUpper;
                    }
                }
                else if (e.ColumnIndex == 0)
                {
                    string previousLower = dataGrid2[0, e.RowIndex].Value.ToString();
                    if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid2[1, e.RowIndex].Value.ToString()))
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(8001));
                        dataGrid2.EditingControl.Text = previousLower;
                    }
                }
            }
            else
            {
                // An empty entry in either column is refused the same way as in dataGrid4.
                MessageBox.Show(EmbeddedStrings.ReadString(8102));
                if (e.ColumnIndex == 1)
                {
                    dataGrid2.EditingControl.Text = dataGrid2[1, e.RowIndex].Value.ToString();
                }
                else
                {
                    dataGrid2.EditingControl.Text = dataGrid2[0, e.RowIndex].Value.ToString();
                }
            }
          }
          catch (FormatException)
          {
              // Only typed text that is no number is refused; an empty other bound lets it pass.
              double typed;
              e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
          }
          catch (Exception)
          {
          }
        }
        /// <summary>
        /// Same bound check as dataGrid4_CellValidating, applied to dataGrid7.
        /// </summary>
        private void dataGrid7_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
          try
          {
              if (dataGrid7.Rows[e.RowIndex].IsNewRow) { return; }
            if (e.FormattedValue.ToString() != "")
            {
                if (e.ColumnIndex == 1)
                {
                    string previousUpper = dataGrid7[1, e.RowIndex].Value.ToString();
                    if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(dataGrid7[0, e.RowIndex].Value.ToString()))
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(7898));
                        dataGrid7.EditingControl.Text = previousUpper;
                    }
                }
                else if (e.ColumnIndex == 0)
                {
                    string previousLower = dataGrid7[0, e.RowIndex].Value.ToString();
                    // Example: upper 50; typing 60 in column 0 gives 60 > 50, so the previous
                    // lower value is restored.
                    if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(dataGrid7[1, e.RowIndex].Value.ToString()))
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(8001));
                        dataGrid7.EditingControl.Text = previousLower;
                    }
                }
            }
            else
            {
                MessageBox.Show(EmbeddedStrings.ReadString(8102));
                if (e.ColumnIndex == 1)
                {
                    dataGrid7.EditingControl.Text = dataGrid7[1, e.RowIndex].Value.ToString();
                }
                else
                {
                    dataGrid7.EditingControl.Text = dataGrid7[0, e.RowIndex].Value.ToString();
                }
            }
          }
          catch (FormatException)
          {
              // Only typed text that is no number is refused; an empty other bound lets it pass.
              double typed;
              e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out typed);
          }
          catch (Exception)
          {
          }
        }
        /// <summary>
        /// Removes the row of each selected cell in dataGrid1 while more than two rows remain.
        /// RowCount is checked again for every cell, so removal can stop partway: with four rows
        /// and three selected cells in different rows, two rows are removed and the third cell
        /// shows the embedded message instead.
        /// </summary>
        private void deleteDataGrid1Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid1.SelectedCells)
            {
                if (dataGrid1.RowCount > 2)
                {
                    // The add-row placeholder cannot be removed, and Selected is read again for
                    // each cell because earlier removals in this loop change the grid.
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    dataGrid1.Rows.RemoveAt(cell.RowIndex);
                }
                else
                {
                    // Shown once for every selected cell still met after the limit is reached, not
                    // once per click.
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid9.
        /// </summary>
        private void deleteDataGrid9Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid9.SelectedCells)
            {
                if (dataGrid9.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    dataGrid9.Rows.RemoveAt(cell.RowIndex);
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid8; with three rows and two selected
        /// rows, one is removed and the message appears once.
        /// </summary>
        private void deleteDataGrid8Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid8.SelectedCells)
            {
                if (dataGrid8.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    {
                        dataGrid8.Rows.RemoveAt(cell.RowIndex);
                    }
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid10.
        /// </summary>
        private void deleteDataGrid10Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid10.SelectedCells)
            {
                if (dataGrid10.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    {
                        dataGrid10.Rows.RemoveAt(cell.RowIndex);
                    }
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid12.
        /// </summary>
        private void deleteDataGrid12Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid12.SelectedCells)
            {
                if (dataGrid12.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    dataGrid12.Rows.RemoveAt(cell.RowIndex);
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid11.
        /// </summary>
        private void deleteDataGrid11Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid11.SelectedCells)
            {
                if (dataGrid11.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    dataGrid11.Rows.RemoveAt(cell.RowIndex);
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid6.
        /// </summary>
        private void deleteDataGrid6Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid6.SelectedCells)
            {
                if (dataGrid6.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    {
                        dataGrid6.Rows.RemoveAt(cell.RowIndex);
                    }
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid5.
        /// </summary>
        private void deleteDataGrid5Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid5.SelectedCells)
            {
                if (dataGrid5.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    {
                        dataGrid5.Rows.RemoveAt(cell.RowIndex);
                    }
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid3.
        /// </summary>
        private void deleteDataGrid3Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid3.SelectedCells)
            {
                if (dataGrid3.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    {
                        dataGrid3.Rows.RemoveAt(cell.RowIndex);
                    }
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid4, the grid whose bounds are checked
        /// above.
        /// </summary>
        private void deleteDataGrid4Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid4.SelectedCells)
            {
                if (dataGrid4.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    dataGrid4.Rows.RemoveAt(cell.RowIndex);
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid2.
        /// </summary>
        private void deleteDataGrid2Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid2.SelectedCells)
            {
                if (dataGrid2.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    dataGrid2.Rows.RemoveAt(cell.RowIndex);
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Same removal as for dataGrid1, applied to dataGrid7.
        /// </summary>
        private void deleteDataGrid7Row_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in dataGrid7.SelectedCells)
            {
                if (dataGrid7.RowCount > 2)
                {
                    if (cell.Selected && !cell.OwningRow.IsNewRow)
                    dataGrid7.Rows.RemoveAt(cell.RowIndex);
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(8163));
                }
            }
        }
        /// <summary>
        /// Opens a non-modal ReportForm only while HasUnsavedChanges is false and then sets the
        /// flag, so further clicks do nothing while it stays true.
        /// </summary>
        private void showReport_Click(object sender, System.EventArgs e)
        {
            if (!HasUnsavedChanges)
            {
                HasUnsavedChanges = true;
                ReportForm reportForm = new ReportForm();
                reportForm.Show();
            }
        }
        /// <summary>
        /// Takes the palette for colorPanel and stores the first entry as highlightColor and the
        /// second as baseColor; an array with fewer than two entries throws here, since nothing
        /// catches it.
        /// </summary>
        private void applySkinColors(object sender, System.EventArgs e)
        {
            // Only the first two entries of the returned array are read.
            Color[] colors = SkinPalette.GetSkinColors(colorPanel);
            highlightColor = colors[0];
            baseColor = colors[1];
        }
        /// <summary>
        /// The designer components are released only when disposing is true and they exist, while
        /// the base form is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
          if (disposing && components != null)
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }
    }
}

/*
 * Shows a radio's menu settings in a grid and lets the user edit, send, save and reload them. Load
 * restores the saved window bounds, reads the model name from the record store and binds the grid
 * to one of four static tables. Each grid row lines up by index with an item in the store, whose
 * columns hold the menu number, value, item type, limits and digit count. A cell click opens the
 * editor for the row's type, writes the new value into the store and calls SendMenuSetting, which
 * builds a command, passes it to the store and records the sent text in column 9. Save exports
 * number, name and sent value to XML, and Load reads such a file back and replays every row
 * through SendMenuSetting; closing commits the store and saves the window bounds.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Globalization;

namespace RadioControl
{
    public class RadioMenuForm2 : Form
    {
        IRecordStore radio = null;  //  Radio object for this menu.
        /// <summary>
        /// Public so other code can read it; each cell click overwrites it with column 0 of the
        /// clicked row, before any dialog opens.
        /// </summary>
        public String selectedChannel = EmbeddedStrings.ReadString(53736);
        String decimalSeparator;
        /// <summary>
        /// Set to true here and not changed in this class, so Shown always hides grid columns 4 to
        /// 8.
        /// </summary>
        bool hideDetailColumns = true;
        /// <summary>
        /// Filled in Load from radio.GetSource(); every model-specific branch in the editors,
        /// SendMenuSetting, Save and Load compares against this value.
        /// </summary>
        public String radioModel = "";
        
        /// <summary>
        /// Rebuilt on each Save; its table name tags the file with the model so Load can reject
        /// files from another model.
        /// </summary>
        DataTable exportTable;
        DataSet exportDataSet;
        DataTable importTable;
        DataSet importDataSet;
        /// <summary>
        /// Kept as a field rather than a local so the catch in LoadButton_Click can still close it
        /// after an exception during the replay loop.
        /// </summary>
        Form progressForm;
        Color skinBackColor;
        Color skinForeColor;

        public RadioMenuForm2(IRecordStore radioStore)
        {
            InitializeComponent();
            this.radio = radioStore;
            // Without this handler, a cell value that cannot be shown in its column would raise
            // the grid's default error dialog.
            menuGrid.DataError += new DataGridViewDataErrorEventHandler(MenuGrid_DataError);
            decimalSeparator = Convert.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        void MenuGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Uses strict comparisons, so a point lying exactly on a screen's left or top edge counts
        /// as off that screen; for example (0, 0) on a screen whose bounds start at the origin
        /// returns false unless another screen contains it.
        /// </summary>
        Boolean IsOnScreen(System.Drawing.Point location)
        {
            foreach (Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                if ((location.X < screen.Bounds.Right) && (location.X > screen.Bounds.Left) && (location.Y > screen.Bounds.Top) && (location.Y < screen.Bounds.Bottom))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Runs before the form is first shown, so the grid is bound here and Shown can then size
        /// the columns the binding created.
        /// </summary>
        void RadioMenuForm2_Load(object sender, EventArgs e)
        {
            int x, y;
            x = ElmeLix.Properties.Settings.Default.YaesuRadioMenuXPosition;
            y = ElmeLix.Properties.Settings.Default.YaesuRadioMenuYPosition;
            // If either saved coordinate equals -32000, both fall back to (20, 20) before the
            // on-screen check runs.
            if (x == -32000 | y == -32000)
            {
                x = 20;
                y = 20;
            }
            Point location = new Point(x, y);
            Boolean onScreen = IsOnScreen(location);
            // A saved position that is on no current screen, for example after a monitor was
            // removed, is replaced with (100, 100).
            if (onScreen)
            {
                this.Location = location;
            }
            else
            {
                x = 100;
                y = 100;
                location = new Point(x, y);
                this.Location = location;
            }
            
            this.Width = ElmeLix.Properties.Settings.Default.YaesuRadioMenuWidth;
            this.Height = ElmeLix.Properties.Settings.Default.YaesuRadioMenuHeight;
            radioModel = radio.GetSource();
            // The model name and the snapshot string together pick one of four static tables as
            // the grid's data source.
            if (radioModel == EmbeddedStrings.ReadString(20266) || radioModel == EmbeddedStrings.ReadString(20245))
            {
                // This handler runs on the grid's own thread, so Invoke runs the binding method at
                // once and returns only after DataSource is set.
                if (radio.GetSnapshot() == EmbeddedStrings.ReadString(135769))
                    this.menuGrid.Invoke(new MethodInvoker(ShowChannelList));
                else
                    this.menuGrid.Invoke(new MethodInvoker(ShowChannelNames));
            }
            else
            {
                if (radio.GetSnapshot() == EmbeddedStrings.ReadString(135769))
                {
                    menuGrid.Invoke(new MethodInvoker(ShowStatusTable));
                }
                else
                    this.menuGrid.Invoke(new MethodInvoker(ShowDetailTable));
            }
            // Sorting is turned off because handlers index the store and the grid by row position,
            // so a re-sorted grid would send one menu's value under another menu's number.
            foreach (DataGridViewColumn column in menuGrid.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void HeaderButton_Click(object sender, EventArgs e)
        {
            HeaderForm headerForm = new HeaderForm();
            headerForm.Show();
        }

        /// <summary>
        /// Column 4 of the clicked row selects the editor; on OK the new value goes into column 3
        /// of the store and then out through SendMenuSetting, while Cancel changes nothing.
        /// </summary>
        void MenuGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            String itemType = "";
            Double newValue = 0;
            int valueDigits = 4;
            int indexDigits = 3;
            try
            {
                // Header clicks pass a row index of -1 straight to GetSlice; any exception from
                // here down is discarded by the empty catch at the end.
                selectedChannel = Convert.ToString(radio.GetSlice(e.RowIndex, 0));
                DialogResult numericResult;
                NumericEntryForm numericForm;
                PageSelectDialog pageDialog;
                DialogResult pageResult;
                DataGridView grid = sender as DataGridView;
                if (grid == null) return;
                // Rows at or beyond the store's item count are ignored, so only rows backed by a
                // store item can be edited.
                if (grid.CurrentCell.RowIndex < radio.CountItems())
                {
                    itemType = Convert.ToString(radio.GetSlice(e.RowIndex, 4));
                    if (itemType == EmbeddedStrings.ReadString(11060))
                    {
                        pageDialog = new PageSelectDialog(this);
                        pageDialog.StartPosition = FormStartPosition.CenterParent;
                        pageResult = pageDialog.ShowDialog();
                        if (pageResult == DialogResult.OK)
                        {
                            radio.SetSlice(e.RowIndex, 3, Convert.ToString(pageDialog.resultText));
                            // The first two list types send the dialog's resultIndex exactly as
                            // returned, while the display keeps resultText.
                            SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), pageDialog.resultIndex);
                        }
                    }
                    else if (itemType == EmbeddedStrings.ReadString(11075))
                    {
                        pageDialog = new PageSelectDialog(this);
                        pageDialog.StartPosition = FormStartPosition.CenterParent;
                        pageResult = pageDialog.ShowDialog();
                        if (pageResult == DialogResult.OK)
                        {
                            radio.SetSlice(e.RowIndex, 3, Convert.ToString(pageDialog.resultText));
                            SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), pageDialog.resultIndex);
                        }
                    }
                    else if (itemType == EmbeddedStrings.ReadString(11096))
                    {
                        pageDialog = new PageSelectDialog(this);
                        pageDialog.StartPosition = FormStartPosition.CenterParent;
                        pageResult = pageDialog.ShowDialog();
                        if (pageResult == DialogResult.OK)
                        {
                            // This list type sends the one-based position as two digits: a
                            // resultIndex of "0" becomes 1 and is sent as "01".
                            int selection = Convert.ToInt32(pageDialog.resultIndex) + 1;
                            radio.SetSlice(e.RowIndex, 3, Convert.ToString(selection).PadLeft(2, '0'));
                            SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), (Convert.ToString(selection).PadLeft(2, '0')));
                        }
                    }
                    else if (itemType == EmbeddedStrings.ReadString(54859))
                    {
                        EntryDialog entryDialog = new EntryDialog(this);
                        entryDialog.StartPosition = FormStartPosition.CenterParent;
                        // For text rows column 7 holds the maximum length, where numeric rows use
                        // it as the increment.
                        int maxLength = Convert.ToInt32(radio.GetSlice(e.RowIndex, 7));
                        entryDialog.EntryTextBox.MaxLength = maxLength;
                        DialogResult entryResult = entryDialog.ShowDialog();
                        if (entryResult == DialogResult.OK)
                        {
                            radio.SetSlice(e.RowIndex, 3, Convert.ToString(entryDialog.result));
                            // The stored value is the bare text, but the sent value is padded on
                            // the right to the full length; "AB" with a maximum of 4 is sent as
                            // "AB" followed by two spaces.
                            SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), Convert.ToString(entryDialog.result.PadRight(maxLength, ' ')));
                        }
                    }
                    else if (itemType == EmbeddedStrings.ReadString(54844))
                    {
                        numericForm = new NumericEntryForm(this);
                        numericForm.StartPosition = FormStartPosition.CenterParent;
                        numericForm.valueInput.Minimum = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 5));
                        numericForm.valueInput.Maximum = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 6));
                        numericForm.valueInput.Increment = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 7));
                        // NumericUpDown rejects a Value outside Minimum to Maximum with an
                        // exception, so the stored value must lie within columns 5 and 6 for the
                        // dialog to open.
                        numericForm.valueInput.Value = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 3));
                        indexDigits = Convert.ToInt32(radio.GetSlice(e.RowIndex, 8));
                        DialogResult valueResult = numericForm.ShowDialog();
                        if (valueResult == DialogResult.OK)
                        {
                            int menuNumber = Convert.ToInt32(radio.GetSlice(e.RowIndex, 0));
                            // For this one model, menu 6 is sent with a single digit; every other
                            // menu of this type uses column 8. With 3 digits, 7 is sent as "007".
                            if (radioModel == EmbeddedStrings.ReadString(42068) && menuNumber == 6)
                                valueDigits = 1;
                            else
                                valueDigits = Convert.ToInt32(radio.GetSlice(e.RowIndex, 8));
                            newValue = numericForm.result;
                            radio.SetSlice(e.RowIndex, 3, Convert.ToString(newValue));
                            SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), Convert.ToString(newValue).PadLeft(valueDigits, '0'));
                        }
                    }
                    else if (itemType == EmbeddedStrings.ReadString(209055))
                    {
                        numericForm = new NumericEntryForm(this);
                        numericForm.StartPosition = FormStartPosition.CenterParent;
                        numericForm.valueInput.Minimum = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 5));
                        numericForm.valueInput.Maximum = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 6));
                        numericForm.valueInput.Increment = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 7));
                        numericForm.valueLabel.Text = EmbeddedStrings.ReadString(209109);
                        // A stored value equal to this special text is shown in the spinner as 0.
                        if (Convert.ToString(radio.GetSlice(e.RowIndex, 3)) == EmbeddedStrings.ReadString(209150))
                            numericForm.valueInput.Value = 0;
                        else
                            numericForm.valueInput.Value = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 3));
                        numericResult = numericForm.ShowDialog();
                        if (numericResult == DialogResult.OK)
                        {
                            valueDigits = Convert.ToInt32(radio.GetSlice(e.RowIndex, 8));
                            newValue = numericForm.result;
                            // Zero is not sent as 0: it is sent as 1000 padded to column 8's
                            // width, and the store gets the special text back so the row shows it
                            // again. Any other value is stored and sent as entered.
                            if (newValue == 0)
                            {
                                newValue = 1000;
                                radio.SetSlice(e.RowIndex, 3, EmbeddedStrings.ReadString(209150));
                                SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), Convert.ToString(newValue).PadLeft(valueDigits, '0'));
                            }
                            else
                            {
                                radio.SetSlice(e.RowIndex, 3, Convert.ToString(newValue));
                                SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), Convert.ToString(newValue).PadLeft(valueDigits, '0'));
                            }
                        }
                    }
                    else if (itemType == EmbeddedStrings.ReadString(11125))
                    {
                        pageDialog = new PageSelectDialog(this);
                        pageDialog.StartPosition = FormStartPosition.CenterParent;
                        // Column 8 sets the width used to pad the sent index.
                        indexDigits = Convert.ToInt32(radio.GetSlice(e.RowIndex, 8));
                        pageResult = pageDialog.ShowDialog();
                        if (pageResult == DialogResult.OK)
                        {
                            // Picking this entry stores 0 and sends a fixed value padded to the
                            // index width instead of the dialog's own index.
                            if (pageDialog.resultText == EmbeddedStrings.ReadString(11053))
                            {
                                radio.SetSlice(e.RowIndex, 3, Convert.ToString(0));
                                String offValue = EmbeddedStrings.ReadString(23807);
                                SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), offValue.PadLeft(indexDigits, '0'));
                            }
                            else
                            {
                                radio.SetSlice(e.RowIndex, 3, Convert.ToString(pageDialog.resultText));
                                SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), pageDialog.resultIndex.PadLeft(indexDigits, '0'));
                            }
                        }
                    }
                    else if (itemType == EmbeddedStrings.ReadString(54901))
                    {
                        numericForm = new NumericEntryForm(this);
                        numericForm.StartPosition = FormStartPosition.CenterParent;
                        numericForm.valueInput.Minimum = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 5));
                        numericForm.valueInput.Maximum = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 6));
                        numericForm.valueInput.Increment = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 7));
                        numericForm.valueInput.Value = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 3));
                        // One decimal place is allowed; the store keeps the decimal value but the
                        // radio receives it scaled by ten, so 2.5 is stored as "2.5" and sent as
                        // "25", or "025" with 3 digits.
                        numericForm.valueInput.DecimalPlaces = 1;
                        numericResult = numericForm.ShowDialog();
                        if (numericResult == DialogResult.OK)
                        {
                            valueDigits = Convert.ToInt32(radio.GetSlice(e.RowIndex, 8));
                            newValue = numericForm.result;
                            radio.SetSlice(e.RowIndex, 3, Convert.ToString(newValue));
                            newValue = newValue * 10;
                            SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), Convert.ToString(newValue).PadLeft(valueDigits, '0'));
                        }
                    }
                    else if (itemType == EmbeddedStrings.ReadString(54872))
                    {
                        String signedValue = "";
                        numericForm = new NumericEntryForm(this);
                        numericForm.StartPosition = FormStartPosition.CenterParent;
                        numericForm.valueInput.Minimum = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 5));
                        numericForm.valueInput.Maximum = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 6));
                        numericForm.valueInput.Increment = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 7));
                        numericForm.valueInput.Value = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 3));
                        numericForm.valueInput.DecimalPlaces = 1;
                        numericResult = numericForm.ShowDialog();
                        if (numericResult == DialogResult.OK)
                        {
                            valueDigits = Convert.ToInt32(radio.GetSlice(e.RowIndex, 8));
                            newValue = numericForm.result;
                            radio.SetSlice(e.RowIndex, 3, Convert.ToString(newValue));
                            // The sign is sent as a separate leading string and the digits as the
                            // padded absolute value: with 2 digits, -3 becomes the minus prefix
                            // followed by "03", and 3 the plus prefix followed by "03".
                            if (newValue < 0)
                            {
                                newValue = Math.Abs(newValue);
                                signedValue = EmbeddedStrings.ReadString(23513) + Convert.ToString(newValue).PadLeft(valueDigits, '0');
                            }
                            else
                            {
                                signedValue = EmbeddedStrings.ReadString(23516) + Convert.ToString(newValue).PadLeft(valueDigits, '0');
                            }
                            SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), signedValue);
                        }
                    }
                    else if (itemType == EmbeddedStrings.ReadString(209080))
                    {
                        numericForm = new NumericEntryForm(this);
                        numericForm.StartPosition = FormStartPosition.CenterParent;
                        numericForm.valueInput.Minimum = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 5));
                        numericForm.valueInput.Maximum = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 6));
                        numericForm.valueInput.Increment = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 7));
                        numericForm.valueInput.Value = Convert.ToDecimal(radio.GetSlice(e.RowIndex, 3));
                        numericForm.valueInput.DecimalPlaces = 1;
                        numericResult = numericForm.ShowDialog();
                        if (numericResult == DialogResult.OK)
                        {
                            valueDigits = Convert.ToInt32(radio.GetSlice(e.RowIndex, 8));
                            newValue = numericForm.result;
                            radio.SetSlice(e.RowIndex, 3, Convert.ToString(newValue));
                            // The radio receives the negated value. A negative result keeps one
                            // padding position for the minus sign, so 4 with 3 digits is sent as
                            // "-04", while -4 flips to 4 and is sent as "004".
                            newValue = newValue * -1;
                            SendMenuSetting(Convert.ToString(radio.GetSlice(e.RowIndex, 0)), newValue < 0 ? "-" + Convert.ToString(-newValue).PadLeft(Math.Max(valueDigits - 1, 0), '0') : Convert.ToString(newValue).PadLeft(valueDigits, '0'));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The menu number is padded to three digits between a fixed prefix and suffix; for menu
        /// "5" with value "1" the command is prefix + "005" + "1" + suffix.
        /// </summary>
        void SendMenuSetting(String menuNumber, String menuValue)
        {
            String command;
            command = EmbeddedStrings.ReadString(51583) + menuNumber.PadLeft(3, '0') + menuValue + EmbeddedStrings.ReadString(18086);
            radio.ApplyFilter(command);
            // For four model and command-prefix pairs a second fixed command follows the first.
            // The first five characters of the command decide, so the check relies on the prefix
            // plus padded number being at least that long.
            if (radioModel == EmbeddedStrings.ReadString(42041) && command.Substring(0, 5) == EmbeddedStrings.ReadString(76356))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(67766));
            }
            else if (radioModel == EmbeddedStrings.ReadString(42112) && command.Substring(0, 5) == EmbeddedStrings.ReadString(209159))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(209170));
            }
            else if (radioModel == EmbeddedStrings.ReadString(42068) && command.Substring(0, 5) == EmbeddedStrings.ReadString(209183))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(209194));
            }
            else if (radioModel == EmbeddedStrings.ReadString(42139) && command.Substring(0, 5) == EmbeddedStrings.ReadString(209183))
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(209194));
            }
            // Menu numbers start at 1 and store rows at 0, so menu 5 records its sent value in row
            // 4; column 9 is what Save exports.
            int rowIndex = Convert.ToInt32(menuNumber) - 1;
            radio.SetSlice(rowIndex, 9, menuValue);
        }

        void RadioMenuForm2_Shown(object sender, EventArgs e)
        {
            // Runs after Load has bound the grid, so the columns indexed below exist here.
            Color[] skinColors = SkinPalette.GetSkinColors(backgroundPanel);
            skinBackColor = skinColors[0];
            skinForeColor = skinColors[1];
            menuGrid.Columns[0].Width = 80;
            menuGrid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            menuGrid.Columns[1].Width = 250;
            menuGrid.Columns[2].Width = 250;
            menuGrid.Columns[3].Width = 150;
            
            // Columns 4 to 8 hold the type, minimum, maximum, increment or length, and digit count
            // the editors read; they are hidden from view but stay in the data.
            if (hideDetailColumns)
            {
                menuGrid.Columns[4].Visible = false;
                menuGrid.Columns[5].Visible = false;
                menuGrid.Columns[6].Visible = false;
                menuGrid.Columns[7].Visible = false;
                menuGrid.Columns[8].Visible = false;
            }
        }

        void RadioMenuForm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits the store before the window settings are written, so store changes are
            // committed even if saving the settings fails.
            radio.Commit();
            // A minimized form is restored first so the saved location and size are those of the
            // normal window.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuXPosition = Location.X;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuYPosition = Location.Y;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuWidth = this.Width;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuHeight = this.Height;
            ElmeLix.Properties.Settings.Default.Save();
        }

        void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // If radioModel matches none of these five names, exportTable keeps its previous
                // value, which is null before the first save, and the Columns.Add below throws
                // into the catch.
                if (radioModel == EmbeddedStrings.ReadString(42068))
                {
                    exportTable = new DataTable(EmbeddedStrings.ReadString(209207));
                }
                else if (radioModel == EmbeddedStrings.ReadString(42139))
                {
                    exportTable = new DataTable(EmbeddedStrings.ReadString(209254));
                }
                else if (radioModel == EmbeddedStrings.ReadString(42041))
                {
                    exportTable = new DataTable(EmbeddedStrings.ReadString(209301));
                }
                else if (radioModel == EmbeddedStrings.ReadString(20245))
                {
                    exportTable = new DataTable(EmbeddedStrings.ReadString(209348));
                }
                else if (radioModel == EmbeddedStrings.ReadString(20266))
                {
                    exportTable = new DataTable(EmbeddedStrings.ReadString(209389));
                }
                String menuNumber = "";
                String menuName = "";
                String menuValue = "";
                exportTable.Columns.Add(EmbeddedStrings.ReadString(153474), typeof(string));
                exportTable.Columns.Add(EmbeddedStrings.ReadString(209432), typeof(string));
                exportTable.Columns.Add(EmbeddedStrings.ReadString(153497), typeof(string));
                // Rows are read from the grid by the same index as the store items, taking column
                // 0 as the number, column 1 as the name and column 9 as the last sent value.
                for (int i = 0; i < radio.CountItems(); i++)
                {
                    menuNumber = menuGrid.Rows[i].Cells[0].Value.ToString();
                    menuName = menuGrid.Rows[i].Cells[1].Value.ToString();
                    menuValue = menuGrid.Rows[i].Cells[9].Value.ToString();
                    if (menuValue == EmbeddedStrings.ReadString(11053))
                    {
                        menuValue = EmbeddedStrings.ReadString(23807);
                    }
                    // For this model one menu's value is padded to two digits in the file;
                    // LoadButton_Click reverses this by taking the second character.
                    if (radioModel == EmbeddedStrings.ReadString(42068))
                    {
                        if (menuNumber == EmbeddedStrings.ReadString(55087))
                        {
                            menuValue = menuValue.PadLeft(2, '0');
                        }
                    }
                    exportTable.Rows.Add(new object[] { menuNumber, menuName, menuValue });
                }
                DataSet menuDataSet = new DataSet(EmbeddedStrings.ReadString(209455));
                menuDataSet.Tables.Add(exportTable);
                // Files go to a fixed folder under the user's documents folder, which is created
                // first if missing so the dialog can start there.
                String documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                String menuFolder = System.IO.Path.Combine(documentsFolder, EmbeddedStrings.ReadString(222));
                System.IO.Directory.CreateDirectory(menuFolder);
                this.saveFileDialog.InitialDirectory = menuFolder;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    menuDataSet.WriteXml(saveFileDialog.FileName);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(153944) + ex);
            }
        }

        /// <summary>
        /// Reads straight from the radio store, not the grid, so it returns the stored value even
        /// for columns hidden in the grid.
        /// </summary>
        public String GetCellValue(int row, int column)
        {
            return radio.GetSlice(row, column);
        }

        void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The message is shown before any file is picked and the import starts only after
                // it is closed.
                MessageBox.Show(EmbeddedStrings.ReadString(209492));
                importDataSet = new DataSet();
                String fileName;
                String menuNumber = "";
                String menuValue = "";
                String documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                String menuFolder = System.IO.Path.Combine(documentsFolder, EmbeddedStrings.ReadString(222));
                System.IO.Directory.CreateDirectory(menuFolder);
                openFileDialog.FileName = menuFolder + EmbeddedStrings.ReadString(53743);
                DialogResult openResult = openFileDialog.ShowDialog();
                if (openResult == DialogResult.OK)
                {
                    fileName = openFileDialog.FileName;
                    importDataSet.ReadXml(fileName);
                    // Only the first table in the file is checked and imported.
                    String tableName = importDataSet.Tables[0].TableName;
                    if (radioModel == EmbeddedStrings.ReadString(42068))
                    {
                        if (tableName != EmbeddedStrings.ReadString(209207))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(152836));
                            return;
                        }
                    }
                    else if (radioModel == EmbeddedStrings.ReadString(42139))
                    {
                        if (tableName != EmbeddedStrings.ReadString(209254))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(152970));
                            return;
                        }
                    }
                    else if (radioModel == EmbeddedStrings.ReadString(42041))
                    {
                        if (tableName != EmbeddedStrings.ReadString(209301))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(153104));
                            return;
                        }
                    }
                    else if (radioModel.Contains(EmbeddedStrings.ReadString(148056)))
                    {
                        if (!tableName.Contains(EmbeddedStrings.ReadString(148056)))
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(210066));
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(210135));
                        return;
                    }
                    
                    importTable = importDataSet.Tables[0];
                    // Menus are replayed in file order, so the file must hold exactly one row per
                    // store item; a mismatch stops before anything is sent.
                    if (radio.CountItems() != importTable.Rows.Count)
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(210533));
                        //  The number of channels in the file is not equal to the number 
                        //  of channels available in the radio.
                        return;
                    }
                    progressForm = new ProgressForm();
                    progressForm.Show();
                    // DoEvents lets the progress form paint before the loop blocks the UI thread.
                    System.Windows.Forms.Application.DoEvents();
                    for (int i = 0; i < importTable.Rows.Count; i++)
                    {
                        // Column 0 is the menu number and column 2 the value, matching the
                        // three-column layout Save writes.
                        menuNumber = importTable.Rows[i][0].ToString();
                        menuValue = importTable.Rows[i][2].ToString();
                        if (radioModel == EmbeddedStrings.ReadString(42068))
                        {
                            if (menuNumber == EmbeddedStrings.ReadString(55087))
                            {
                                menuValue = menuValue.PadLeft(2, '0');
                                // Reverses the padding Save applied: "3" becomes "03" and then
                                // "3", and a stored "03" also yields "3".
                                menuValue = menuValue.Substring(1, 1);
                            }
                        }

                        SendMenuSetting(menuNumber, menuValue);
                        // Each setting is followed by a 50 ms pause, so a file of 100 menus takes
                        // at least five seconds.
                        System.Threading.Thread.Sleep(50);
                    }
                   
                    progressForm.Close();
                }
                else
                {
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(53967) + ex);
                // Closes the progress form if one was created; an error before the loop leaves it
                // null and the call is skipped.
                progressForm?.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid is read-only, so every value change goes through the dialogs opened in
        /// MenuGrid_CellClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadioMenuForm2));
            this.titleLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.headerButton = new System.Windows.Forms.Button();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.loadButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.menuGrid = new System.Windows.Forms.DataGridView();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.backgroundPanel = new System.Windows.Forms.Panel();
            this.headerPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuGrid)).BeginInit();
            this.backgroundPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.Gold;
            this.titleLabel.Location = new System.Drawing.Point(22, 16);
            this.titleLabel.Name = EmbeddedStrings.ReadString(13843);
            this.titleLabel.Size = new System.Drawing.Size(181, 20);
            this.titleLabel.TabIndex = 296;
            this.titleLabel.Tag = EmbeddedStrings.ReadString(8351);
            this.titleLabel.Text = EmbeddedStrings.ReadString(210827);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Gainsboro;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.closeButton.Location = new System.Drawing.Point(27, 17);
            this.closeButton.Name = EmbeddedStrings.ReadString(4908);
            this.closeButton.Size = new System.Drawing.Size(75, 25);
            this.closeButton.TabIndex = 297;
            this.closeButton.Text = EmbeddedStrings.ReadString(11184);
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // headerPanel
            // 
            this.headerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.headerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.headerButton);
            this.headerPanel.Location = new System.Drawing.Point(6, 8);
            this.headerPanel.Name = EmbeddedStrings.ReadString(873);
            this.headerPanel.Size = new System.Drawing.Size(803, 54);
            this.headerPanel.TabIndex = 303;
            // 
            // headerButton
            // 
            this.headerButton.BackColor = System.Drawing.Color.Gainsboro;
            this.headerButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.headerButton.Location = new System.Drawing.Point(608, 14);
            this.headerButton.Name = "headerButton";
            this.headerButton.Size = new System.Drawing.Size(75, 25);
            this.headerButton.TabIndex = 298;
            this.headerButton.UseVisualStyleBackColor = false;
            this.headerButton.Click += new System.EventHandler(this.HeaderButton_Click);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonPanel.Controls.Add(this.loadButton);
            this.buttonPanel.Controls.Add(this.saveButton);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Location = new System.Drawing.Point(6, 462);
            this.buttonPanel.Name = EmbeddedStrings.ReadString(4338);
            this.buttonPanel.Size = new System.Drawing.Size(803, 61);
            this.buttonPanel.TabIndex = 305;
            // 
            // loadButton
            // 
            this.loadButton.BackColor = System.Drawing.Color.Gainsboro;
            this.loadButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.loadButton.Location = new System.Drawing.Point(608, 17);
            this.loadButton.Name = EmbeddedStrings.ReadString(110140);
            this.loadButton.Size = new System.Drawing.Size(75, 25);
            this.loadButton.TabIndex = 304;
            this.loadButton.Text = EmbeddedStrings.ReadString(110159);
            this.loadButton.UseVisualStyleBackColor = false;
            this.loadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.Gainsboro;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.saveButton.Location = new System.Drawing.Point(698, 17);
            this.saveButton.Name = EmbeddedStrings.ReadString(110108);
            this.saveButton.Size = new System.Drawing.Size(75, 25);
            this.saveButton.TabIndex = 303;
            this.saveButton.Text = EmbeddedStrings.ReadString(110127);
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // gridPanel
            // 
            this.gridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridPanel.Controls.Add(this.menuGrid);
            this.gridPanel.Location = new System.Drawing.Point(6, 68);
            this.gridPanel.Name = EmbeddedStrings.ReadString(2260);
            this.gridPanel.Size = new System.Drawing.Size(804, 388);
            this.gridPanel.TabIndex = 349;
            // 
            // menuGrid
            // 
            this.menuGrid.AllowUserToAddRows = false;
            this.menuGrid.AllowUserToDeleteRows = false;
            this.menuGrid.AllowUserToResizeRows = false;
            this.menuGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Gold;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.menuGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.menuGrid.Location = new System.Drawing.Point(6, 6);
            this.menuGrid.Name = EmbeddedStrings.ReadString(19637);
            this.menuGrid.ReadOnly = true;
            this.menuGrid.Size = new System.Drawing.Size(790, 374);
            this.menuGrid.TabIndex = 0;
            this.menuGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MenuGrid_CellClick);
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 250;
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 250;
            this.toolTip.ReshowDelay = 50;
            // 
            // openFileDialog
            // 
            this.openFileDialog.RestoreDirectory = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = EmbeddedStrings.ReadString(50836);
            this.saveFileDialog.Filter = EmbeddedStrings.ReadString(150170);
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // backgroundPanel
            // 
            this.backgroundPanel.Controls.Add(this.headerPanel);
            this.backgroundPanel.Controls.Add(this.gridPanel);
            this.backgroundPanel.Controls.Add(this.buttonPanel);
            this.backgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgroundPanel.Location = new System.Drawing.Point(0, 0);
            this.backgroundPanel.Name = EmbeddedStrings.ReadString(3071);
            this.backgroundPanel.Size = new System.Drawing.Size(817, 531);
            this.backgroundPanel.TabIndex = 350;
            // 
            // RadioMenuForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(817, 531);
            this.Controls.Add(this.backgroundPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(EmbeddedStrings.ReadString(3797))));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(833, 1024);
            this.MinimumSize = new System.Drawing.Size(833, 280);
            this.Name = EmbeddedStrings.ReadString(210866);
            this.Text = EmbeddedStrings.ReadString(210827);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RadioMenuForm2_FormClosing);
            this.Load += new System.EventHandler(this.RadioMenuForm2_Load);
            this.Shown += new System.EventHandler(this.RadioMenuForm2_Shown);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.gridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuGrid)).EndInit();
            this.backgroundPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Controls

        System.Windows.Forms.Label titleLabel;
        System.Windows.Forms.Button closeButton;
        System.Windows.Forms.Button headerButton;
        System.Windows.Forms.Panel headerPanel;
        System.Windows.Forms.Panel buttonPanel;
        System.Windows.Forms.Panel gridPanel;
        System.Windows.Forms.ToolTip toolTip;
        System.Windows.Forms.OpenFileDialog openFileDialog;
        System.Windows.Forms.SaveFileDialog saveFileDialog;
        System.Windows.Forms.DataGridView menuGrid;
        System.Windows.Forms.Button saveButton;
        System.Windows.Forms.Button loadButton;
        System.Windows.Forms.Panel backgroundPanel;
        
        #endregion
        /// <summary>
        /// Each of the four binding methods sets the grid to a static table held by another form;
        /// Load calls exactly one of them.
        /// </summary>
        void ShowChannelList()
        {
            this.menuGrid.DataSource = MainForm9.ChannelList;
        }

        void ShowChannelNames()
        {
            this.menuGrid.DataSource = MainForm6.ChannelNames;
        }

        void ShowStatusTable()
        {
            this.menuGrid.DataSource = MainForm8.StatusTable;
        }

        void ShowDetailTable()
        {
            this.menuGrid.DataSource = MainForm4.DetailTable;
        }
    }
}

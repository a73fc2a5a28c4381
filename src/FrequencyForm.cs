/*
 * Shows a table of rig memory channels in a DataGridView and passes the user's actions on it to an
 * IRecordStore. Load binds the grid to one of four static tables, chosen from the strings that
 * radio.GetSource and radio.GetSnapshot return. Shown then reads the skin colours and, unless the
 * source string is in a fixed list, copies back the names saved by the last close. Buttons, the
 * context menu and keys send command strings to radio. Save reads a chosen XML file into the grid
 * and pushes it to radio, and Export writes the grid to a chosen XML file. Closing writes six
 * columns of the first 117 rows to a fixed XML file and stores that path and the window bounds in
 * Settings, which the next Load and Shown read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Xml;
using System.Linq;
using ElmeLix.Properties;

namespace RadioControl
{
    /// <summary>
    /// Every row of memoryGrid is one memory channel, and radio is the form's only link to the
    /// device. The handlers index rows directly, so they rely on Load having bound a table with
    /// enough rows.
    /// </summary>
    public class FrequencyForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Read once in the constructor from the current culture's NumberFormat.
        /// </summary>
        private string decimalSeparator;
        /// <summary>
        /// Replaced with a new DataSet on each Save; the chosen XML file is read into it.
        /// </summary>
        private DataSet importSet;
        /// <summary>
        /// Holds the first table of the file that Save read. Save copies it into the grid and then
        /// hands the same table to radio.LoadTable.
        /// </summary>
        public DataTable FrequencyTable;
        /// <summary>
        /// The progress window shown while Save pushes rows to radio. It is closed at the end of
        /// the import, or in the catch block, and only when it was actually shown.
        /// </summary>
        private Form progressForm;
        /// <summary>
        /// Parsed in the constructor from the ButtonOnColor setting string by
        /// ColorTranslator.FromHtml.
        /// </summary>
        private Color buttonOnColor;
        public Color ButtonOffColor;
        /// <summary>
        /// Set from the skin palette in Shown. Before Shown runs, this and inactiveColor hold
        /// default(Color), and the ATT buttons would be coloured with that value.
        /// </summary>
        private Color activeColor;
        private Color inactiveColor;
        private Label titleLabel;
        private Button importButton;
        private Button attOnButton;
        private Button preButton;
        /// <summary>
        /// Columns are addressed both by index and by Name. Index 0 is the button column, index 1
        /// the name column, and so on in the order of the designer's AddRange.
        /// </summary>
        private DataGridView memoryGrid;
        private Panel gridPanel;
        private Panel buttonPanel;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem writeMemoryMenuItem;
        private Button exitButton;
        private Button attOffButton;
        private Button exportButton;
        private Button saveButton;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private Panel titlePanel;
        private Panel mainPanel;
        private DataGridViewButtonColumn channelColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn frequencyColumn;
        private DataGridViewTextBoxColumn modeColumn;
        private DataGridViewTextBoxColumn filterColumn;
        private DataGridViewTextBoxColumn memoryNameColumn;
        private DataGridViewTextBoxColumn dataModeColumn;
        private DataGridViewTextBoxColumn toneColumn;
        private DataGridViewTextBoxColumn rxStatusColumn;
        private DataGridViewTextBoxColumn callSignColumn;
        /// <summary>
        /// Filled from Settings.FrequencyFile by LoadFrequencyFile; an empty setting means nothing
        /// is read.
        /// </summary>
        private string frequencyFile = "";
        private IRecordStore radio = null;
        /// <summary>
        /// LoadFrequencyFile reads into this set, which makes ReadXml merge into any tables already
        /// present. FormClosing replaces the whole set with a new one.
        /// </summary>
        public DataSet FrequencySet = new DataSet();
        /// <summary>
        /// Points at the "Table1" table after LoadFrequencyFile. It stays null if the file had no
        /// such table.
        /// </summary>
        public DataTable LoadedTable = new DataTable();
        /// <summary>
        /// Only BindIcomTable gives this a DataSource. ResetGridSource binds the grid to it and
        /// ResetBindings refreshes it, whatever table Load chose.
        /// </summary>
        private BindingSource bindingSource = new BindingSource();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent must run first, because it creates memoryGrid, and the next lines
        /// attach the DataError handler to that grid.
        /// </summary>
        public FrequencyForm(IRecordStore radioLink)
        {
            InitializeComponent();
            this.radio = radioLink;
            // Without this handler, grid data errors, such as a value the bound column cannot
            // convert, would surface to the user; Grid_DataError suppresses them.
            this.memoryGrid.DataError += new DataGridViewDataErrorEventHandler(this.Grid_DataError);
            this.decimalSeparator = Convert.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            System.String buttonOnHtml = ElmeLix.Properties.Settings.Default.ButtonOnColor;
            // FromHtml accepts strings such as "#RRGGBB" or a known colour name; anything it
            // cannot parse throws here, inside the constructor.
            this.buttonOnColor = System.Drawing.ColorTranslator.FromHtml(buttonOnHtml);
        }

        private static DataTable EmptyTable = new DataTable();
        /// <summary>
        /// Leaving ThrowException false tells the grid not to rethrow the data error. The offending
        /// value is dropped and editing carries on.
        /// </summary>
        private void Grid_DataError( object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
        /// <summary>
        /// Returns true only when the point lies strictly inside some screen's Bounds. Because the
        /// comparisons are strict, a point exactly on an edge counts as off-screen. For a screen at
        /// (0,0,1920,1080), the point (0,0) fails 0 &gt; 0, so Load moves the form to (100,100).
        /// </summary>
        private bool IsOnScreen(System.Drawing.Point point)
        {
            foreach (Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
                {
                    return true;
                }
            }
           return false;
        }

        /// <summary>
        /// Restores the saved window bounds, binds the grid to the table that fits the device, and
        /// announces the first row when speech is on.
        /// </summary>
        private void FrequencyForm_Load( object sender, System.EventArgs e)
        {
            var positionX = ElmeLix.Properties.Settings.Default.FreqFormStartPositionX;
            var positionY = ElmeLix.Properties.Settings.Default.FreqFormStartPositionY;
            System.Drawing.Point startPoint = new System.Drawing.Point(positionX, positionY);
            // A saved position that no longer lies on a screen, for example after a monitor was
            // removed, is replaced by the fixed point (100,100).
            var onScreen = IsOnScreen(startPoint);
            if (onScreen == true)
            {
                this.Location = startPoint;
            }
            else
            {
                positionX = 100;
                positionY = 100;
                startPoint = new System.Drawing.Point(positionX, positionY);
                this.Location = startPoint;
            }
            // The form's MinimumSize and MaximumSize clamp whatever size the settings hold.
            this.Size = new System.Drawing.Size(ElmeLix.Properties.Settings.Default.FreqFormXSize, ElmeLix.Properties.Settings.Default.FreqFormYSize);
            // Two checks choose among the four Bind methods. One asks whether GetSource contains
            // either of two substrings, and the other compares GetSnapshot with a single literal.
            // Control.Invoke runs the chosen method on the grid's UI thread and waits for it to
            // finish.
            if (radio.GetSource().Contains("IC-7100") || radio.GetSource().Contains("IC-7200"))
            {
                if (radio.GetSnapshot() == "Icom")
                {
                    this.memoryGrid.Invoke(new System.Windows.Forms.MethodInvoker(BindIcomSmallTable));
                }
                else
                {
                    this.memoryGrid.Invoke(new System.Windows.Forms.MethodInvoker(BindSmallTable));
                }
            }
            else
            {
                if (radio.GetSnapshot() == "Icom")
                {
                    this.memoryGrid.Invoke(new System.Windows.Forms.MethodInvoker(BindIcomTable));
                }
                else
                {
                    this.memoryGrid.Invoke(new System.Windows.Forms.MethodInvoker(BindDefaultTable));
                }
            }
            // Shown later sets this same column to centred and then left again, so this alignment
            // holds only until Shown runs.
            memoryGrid.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("Frequency Memory Editor");
                // Reads row 0 by column Name, so the bound table must already have at least one
                // row; with an empty table this line throws out of Load.
                SpeechAnnouncer.Speak("Memory, " + memoryGrid.Rows[0].Cells["cBnEpWISyIWJhpMFFR"].Value);
            }
        }

        /// <summary>
        /// Runs after Load, once the form is visible. It selects the first cell, repeats the spoken
        /// announcement, applies the skin colours and column alignments, and for most sources
        /// reloads the saved names.
        /// </summary>
        private void FrequencyForm_Shown( object sender, System.EventArgs e)
        {
            try
            {
                // An empty grid makes Rows[0] throw. The empty catch lets Shown go on with no
                // current cell.
                memoryGrid.CurrentCell = memoryGrid.Rows[0].Cells[0];
            }
            catch (Exception)
            {
            }
            if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("Frequency Memory Editor");
                SpeechAnnouncer.Speak("Memory, " + memoryGrid.Rows[0].Cells["cBnEpWISyIWJhpMFFR"].Value);
            }
            // The new array is replaced at once by the palette's array. Only index 0 (active) and
            // index 1 (inactive) are used.
            Color[] skinColors = new Color[4];
            skinColors = SkinPalette.GetSkinColors(mainPanel);
            activeColor = skinColors[0];
            inactiveColor = skinColors[1];
            // Index 1 is the designer's name column, whose Name is "cBnEpWISyIWJhpMFFR". The next
            // line's left alignment therefore overrides this centring for that column.
            memoryGrid.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            memoryGrid.Columns["cBnEpWISyIWJhpMFFR"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            memoryGrid.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            memoryGrid.Columns[3].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            memoryGrid.Columns[4].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            memoryGrid.Columns[5].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // For the listed source strings the saved names are not copied back, and the grid
            // keeps exactly what its bound table holds.
            if (radio.GetSource() == "TS-590S" || radio.GetSource() == "TS-890S" || radio.GetSource() == "FT-891" || radio.GetSource() == "FT-991" || radio.GetSource() == "FT-991A" || radio.GetSource() == "IC-9700" || radio.GetSource() == "IC-705")
            {
            }
            else
            {
                this.LoadFrequencyFile();
            }
        }

        /// <summary>
        /// Copies only column 1, the names, from the XML file named in Settings into the grid, row
        /// by row. FormClosing writes that file, with a "Table1" table, so the names a user typed
        /// reappear on the next open. Any failure (missing file, no "Table1", fewer grid rows than
        /// file rows) is swallowed. Rows copied before the failure stay changed.
        /// </summary>
        public void LoadFrequencyFile()
        {
            frequencyFile = Settings.Default.FrequencyFile;
            if (string.IsNullOrEmpty(frequencyFile) == false)
            {
                try
                {
                    // The using block closes the file as soon as ReadXml returns, before the table
                    // is read.
                    using (XmlReader reader = XmlReader.Create(frequencyFile, new XmlReaderSettings()))
                    {
                        var readMode = FrequencySet.ReadXml(reader);
                    }
                    LoadedTable = FrequencySet.Tables["Table1"];
                    // The row count comes from the file, not the grid. If the file has 120 rows
                    // and the grid 117, rows 0 to 116 are copied and index 117 throws into the
                    // catch.
                    for (Int32 rowIndex = 0; rowIndex < LoadedTable.Rows.Count; rowIndex++)
                    {
                        memoryGrid.Rows[rowIndex].Cells[1].Value = LoadedTable.Rows[rowIndex]["cBnEpWISyIWJhpMFFR"]; 
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Responds only to clicks on a button cell below the header. The channel cell's text is
        /// passed to radio.SetPrefix, and a set of fixed texts containing an uppercase 'P' is first
        /// turned into the command names in the switch. A null channel value makes ToString throw,
        /// and then nothing is sent.
        /// </summary>
        private void Grid_CellContentClick( object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if(IsButtonCell(e))
            {
                var memoryText = "";
                try
                {
                    memoryText = memoryGrid.Rows[e.RowIndex].Cells["cYjhWeebKdWKFMMohJ"].Value.ToString();
                    // A case-sensitive test for the character 'P'. Text without it, such as a
                    // plain channel number, skips the switch and goes out unchanged.
                    if (memoryText.Contains('P'))
                    {
                        // Text that contains 'P' but matches none of the cases also keeps its
                        // original value.
                        switch (memoryText)
                        {
                            case "VWLQzKNYNyasUpyEKB":
                                memoryText = "MAIN-VFO";
                                break;
                            case "WQflOsfPGGUFxONncB":
                                memoryText = "SKYWAVE-VFO";
                                break;
                            case "FfQkxjsmScKDcgOAGO":
                                memoryText = "MAIN-MEMORY_MODE";
                                break;
                            case "kWKnyFYtQqIlftlJyJ":
                                memoryText = "SKYWAVE-MEMORY_MODE";
                                break;
                            case "ydoESoHYXvgEOKQcrB":
                                memoryText = "MAIN-CALL_CHANNEL";
                                break;
                            case "FWBFCTIfxVpwwyZKkO":
                                memoryText = "SKYWAVE-CALL_CHANNEL";
                                break;
                            case "YBxBHeriJIJrXftAdK":
                                memoryText = "MAIN-WX1_CHANNEL";
                                break;
                            case "kQgLnvygkhNofxIvAQ":
                                memoryText = "SKYWAVE-WX1_CHANNEL";
                                break;
                            case "eEHxXFFcANvoYqYhEa":
                                memoryText = "MAIN-WX2_CHANNEL";
                                break;
                            case "kwFwahTHEsqeSltkVS":
                                memoryText = "SKYWAVE-WX2_CHANNEL";
                                break;
                            case "PrUqWNWkuvTVkYrwdc":
                                memoryText = "MAIN-WX3_CHANNEL";
                                break;
                            case "ePEYdSchNIgCXKzcqG":
                                memoryText = "SKYWAVE-WX3_CHANNEL";
                                break;
                            case "MYemWjQOlBdpmNDyZs":
                                memoryText = "MAIN-VFO_A_B_SWAP";
                                break;
                            case "zKisEqrnRMrIFwkrKP":
                                memoryText = "SKYWAVE-VFO_A_B_SWAP";
                                break;
                            case "nAIozfJbHzZlyGDNlN":
                                memoryText = "MAIN-VFO_A_B_EQUAL";
                                break;
                            case "KQqebqBYGOkvFIRplU":
                                memoryText = "SKYWAVE-VFO_A_B_EQUAL";
                                break;
                            case "yqOlUjIxRiRMXbxgrW":
                                memoryText = "MAIN-VFO_SWITCH";
                                break;
                            case "CWYHGpIbMENhDMvULr":
                                memoryText = "SKYWAVE-VFO_SWITCH";
                                break;
                        }
                    }
                    // Receives either the mapped command name or the raw channel text.
                    radio.SetPrefix(memoryText);
                }
                catch(Exception)
                {
                }
            }
        }
        /// <summary>
        /// Public entry point that rebinds the grid to bindingSource through Invoke. It therefore
        /// works when called from a thread other than the grid's, provided the grid's handle has
        /// been created.
        /// </summary>
        public void RebindGrid()
        {
            this.memoryGrid.Invoke(new System.Windows.Forms.MethodInvoker(ResetGridSource));
        }

        /// <summary>
        /// Sends the selected row to radio.LogMessage. A selection in column 0 shows a message
        /// instead, and the last grid row is skipped silently. Numeric channels 118 to 127 only
        /// show the explanation box. Other numeric channels send their channel text, and channels
        /// whose text contains 'P' send the 1-based row number. Non-numeric text without 'P' makes
        /// Convert.ToInt32 throw, and the catch ends the action.
        /// </summary>
        private void WriteMemoryMenuItem_Click( object sender, System.EventArgs e)
        {
            var memoryText = "";
            try
            {
                if (memoryGrid.CurrentCell.ColumnIndex != 0)
                {
                     // AllowUserToAddRows is false, so Rows.Count - 1 is the last data row, not a
                     // new-row placeholder.
                     if (memoryGrid.CurrentRow.Index != (memoryGrid.Rows.Count - 1))
                    {
                        memoryText = memoryGrid.Rows[memoryGrid.CurrentRow.Index].Cells["cYjhWeebKdWKFMMohJ"].Value.ToString();
                        if (memoryText.Contains('P') == false)
                        {
                            // The range is inclusive: 118 and 127 both show the message, while 117
                            // and 128 are sent.
                            if (Convert.ToInt32(memoryText) >= 118 && Convert.ToInt32(memoryText) <= 127)
                            {
                                DialogResult result = MessageBox.Show("Memory Locations 118-127 are reserved for the Memory Scan\nEdge Settings.  For example, P-MEM 118 = L1, P-MEM 119\n= U1, P-MEM 120 = L2, P-MEM 121 = U2, P-MEM 122 = \nL3, P-MEM 123 = U3, P-MEM 124 = L4, P-MEM 125 = U4\nand so on for P-MEM ch. 118-127.");
                            }
                            else
                            {
                                // Row headers are hidden for the length of the LogMessage call and
                                // shown again after it returns. The binding reset and the Refresh
                                // then redraw the grid from its current source.
                                memoryGrid.RowHeadersVisible = false;
                                radio.LogMessage(memoryText);
                                memoryGrid.RowHeadersVisible = true;
                                this.memoryGrid.Invoke(new System.Windows.Forms.MethodInvoker(ResetBindings));
                                memoryGrid.Refresh();
                            }
                        }
                        else
                        {
                            // Zero-based row 4 becomes "5". Applying Convert.ToString to a string
                            // again leaves it unchanged.
                            var rowNumber = Convert.ToString(memoryGrid.CurrentCell.RowIndex + 1);
                            radio.LogMessage(Convert.ToString(rowNumber));
                        }
                    }
                }
                else
                {
                    MessageBox.Show("L/O Frequencies are Not Supported in Memory Writes.");
                }
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// RowIndex -1 is the column header row, so clicks on headers are excluded. A cell counts
        /// as a button only because its column is a DataGridViewButtonColumn, which in this grid is
        /// column 0 only.
        /// </summary>
        public bool IsButtonCell(System.Windows.Forms.DataGridViewCellEventArgs cellArgs)
        {
            if (memoryGrid.Columns[cellArgs.ColumnIndex] is System.Windows.Forms.DataGridViewButtonColumn && cellArgs.RowIndex != -1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Shows a fixed notice and nothing else; no data is read.
        /// </summary>
        private void ImportButton_Click( object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Freqs in RED are OUTSIDE of COM-2 Amateur RX Range.");
        }
        /// <summary>
        /// Sends the attenuator-on command. The pair of ATT buttons then shows the choice: the
        /// active one gets activeColor with Standard style, and the other gets inactiveColor with
        /// Popup.
        /// </summary>
        private void AttOnButton_Click( object sender, System.EventArgs e)
        {
            radio.ApplyFilter("MAIN_ATT_ON");
            attOffButton.ForeColor = inactiveColor;
            attOffButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            attOnButton.ForeColor = activeColor;
            attOnButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }

        /// <summary>
        /// Mirror of AttOnButton_Click: sends the off command and swaps which ATT button looks
        /// active.
        /// </summary>
        private void AttOffButton_Click( object sender, System.EventArgs e)
        {
            radio.ApplyFilter("MAIN_ATT_OFF");
            attOffButton.ForeColor = activeColor;
            attOffButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            attOnButton.ForeColor = inactiveColor;
            attOnButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// Sends the preamp command and shows both ATT buttons as inactive. The PRE button's own
        /// look is not changed.
        /// </summary>
        private void PreButton_Click( object sender, System.EventArgs e)
        {
            radio.ApplyFilter("MAIN_PRE_ON");
            attOffButton.ForeColor = inactiveColor;
            attOffButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            attOnButton.ForeColor = inactiveColor;
            attOnButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
        /// <summary>
        /// KeyPreview is true, so the form sees keys before the grid does. F1 to F8 send their
        /// macro setting to radio.SetFormat, but only when the macro ends in ';'. Up and Down
        /// announce the neighbouring row when speech is on, Ctrl+X closes the form, and Space
        /// either keys transmit or selects the current row's channel.
        /// </summary>
        private void FrequencyForm_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                try
                {
                    var macro = Settings.Default.F1Macro;
                    // The last character must be ';', or the macro is ignored. A null or empty
                    // macro makes this expression throw, and the catch absorbs it.
                    if (macro.Substring(macro.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                try
                {
                    var macro = Settings.Default.F2Macro;
                    if (macro.Substring(macro.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                try
                {
                    var macro = Settings.Default.F3Macro;
                    if (macro.Substring(macro.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F4)
            {
                try
                {
                    var macro = Settings.Default.F4Macro;
                    if (macro.Substring(macro.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                try
                {
                    var macro = Settings.Default.F5Macro;
                    if (macro.Substring(macro.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F6)
            {
                try
                {
                    var macro = Settings.Default.F6Macro;
                    if (macro.Substring(macro.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                try
                {
                    var macro = Settings.Default.F7Macro;
                    if (macro.Substring(macro.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F8)
            {
                try
                {
                    var macro = Settings.Default.F8Macro;
                    if (macro.Substring(macro.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
                return;
            }
            // Reads CurrentCell as it is when the key is reported and speaks the row below it,
            // labelled with that row's 1-based number (rowIndex + 2). From row 0 it announces
            // label 2 with row 1's contents. Rows below index 98 get an announcement, so the last
            // row announced is index 98, the 99th.
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    Int32 rowIndex = memoryGrid.CurrentCell.RowIndex;
                    if (rowIndex < 98)
                    {
                        var nameText = memoryGrid.Rows[rowIndex + 1].Cells[1].Value.ToString();
                        // An empty name falls back to the frequency cell. A frequency of
                        // "14,074,000" loses its commas to give 14074000, and dividing by 1000
                        // gives the spoken value 14074. Both name and frequency empty are
                        // announced as not active.
                        if (nameText == "")
                        {
                            if (memoryGrid.Rows[rowIndex + 1].Cells[2].Value.ToString() == "")
                            {
                                SpeechAnnouncer.Speak("L U R" + (rowIndex + 2).ToString() + " Not Active.");
                            }
                            else
                            {
                                var frequencyText = memoryGrid.Rows[rowIndex + 1].Cells[2].Value.ToString();
                                frequencyText = frequencyText.Replace(",", "");
                                Double frequency = Convert.ToDouble(frequencyText);
                                nameText = Convert.ToString(frequency / 1000);
                                SpeechAnnouncer.Speak("L U R" + (rowIndex + 2).ToString() + ", Frequency Not Assigned" + nameText);
                            }
                        }
                        else
                        {
                            SpeechAnnouncer.Speak("L U R" + (rowIndex + 2).ToString() + nameText);
                        }
                    }
                }
                // Return stops the key from reaching the Ctrl+X and Space checks further down.
                return;
            }
            // Announces the row above. Its 1-based label equals the current zero-based index, so
            // from row 5 the spoken label is 5 and the contents come from row 4. Row 0 has no row
            // above and says nothing.
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    Int32 rowIndex = memoryGrid.CurrentCell.RowIndex;
                    if (rowIndex != 0)
                    {
                        var nameText = memoryGrid.Rows[rowIndex - 1].Cells[1].Value.ToString();
                        if (nameText == "")
                        {
                            if (memoryGrid.Rows[rowIndex - 1].Cells[2].Value.ToString() == "")
                            {
                                SpeechAnnouncer.Speak("L U R" + rowIndex.ToString() + " Not Active.");
                            }
                            else
                            {
                                var frequencyText = memoryGrid.Rows[rowIndex - 1].Cells[2].Value.ToString();
                                frequencyText = frequencyText.Replace(",", "");
                                Double frequency = Convert.ToDouble(frequencyText);
                                nameText = Convert.ToString(frequency / 1000);
                                SpeechAnnouncer.Speak("L U R" + rowIndex.ToString() + ", Frequency Not Assigned" + nameText);
                            }
                        }
                        else
                        {
                            SpeechAnnouncer.Speak("L U R" + rowIndex.ToString() + nameText);
                        }
                    }
                }
                return;
            }
            if (e.Control == true)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.X)
                {
                    // Close raises FormClosing, which saves the grid and the window settings.
                    this.Close();
                    return;
                }
            }
            // When space-to-transmit is on, KeyDown sends PTT_ON and FrequencyForm_KeyUp sends
            // PTT_OFF. Keyboard auto-repeat raises KeyDown again while the key is held. Handled
            // keeps the space from reaching the grid.
            if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit == true)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Space)
                {
                    radio.ApplyFilter("PTT_ON");
                    e.Handled = true;
                    return;
                }
            }
            // With space-to-transmit off, Space selects the current row's channel by its 1-based
            // row number. Handled is not set, so the grid also receives the key.
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                radio.SetPrefix(Convert.ToString(memoryGrid.CurrentCell.RowIndex + 1));
                return;
            }
        }

        /// <summary>
        /// Goes through FormClosing like every other close, so the save happens there.
        /// </summary>
        private void ExitButton_Click( object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Called only from SaveButton_Click, for one specific source string.
        /// </summary>
        private void InitializeRadio()
        {
            radio.Initialize();
        }
        /// <summary>
        /// Despite the button's label, this imports. The user picks an XML file whose first table
        /// must be named "Table1". Nine columns of its first 117 rows are copied into the grid, the
        /// table goes to radio.LoadTable, and radio.ShowMessage then receives the channel texts. On
        /// any error the exception text is shown and the progress window is closed. Rows already
        /// copied stay in the grid.
        /// </summary>
        private void SaveButton_Click( object sender, System.EventArgs e)
        {
            if (radio.GetSource() == "IC-9700")
            {
                InitializeRadio();
            }
            else
            {
                // Lets the catch close progressForm only if it was opened before the failure.
                bool progressShown = false;
                try
                {
                    importSet = new DataSet();
                    string fileName;
                    string memoryText = "";
                    var documentsPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    var dataFolder = Path.Combine(documentsPath, "WinDRMTNR");
                    System.IO.Directory.CreateDirectory(dataFolder);
                    // Setting FileName to the folder plus "\*.xml" makes the dialog open in that
                    // folder, filtered to XML files.
                    openFileDialog.FileName = dataFolder + "\\*.xml";
                    DialogResult result = openFileDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        fileName = openFileDialog.FileName;
                        DialogResult warningResult;
                        // ReadXml infers a schema when the file has none. A file with no tables
                        // makes Tables[0] throw into the catch.
                        var readMode = importSet.ReadXml(fileName);
                        var tableName = importSet.Tables[0].TableName;
                        // Cancel the import if the file does not hold this program's memory data.
                        if (tableName != "Table1")
                        {
                            warningResult = MessageBox.Show("You may be importing WinDIGRIG Memory Data.\nThis will not work correctly.  Please check the *.xml data\nand make sure you are importing ElmeLix Memory Data.\nResetting WinDRMTNR Memory Import.");
                            return;
                        }
                        FrequencyTable = importSet.Tables[0];
                        progressForm = new ProgressForm();
                        progressForm.Show();
                        progressShown = true;
                        // DoEvents lets the progress window paint before the UI thread blocks in
                        // the loops and sleeps below.
                        System.Windows.Forms.Application.DoEvents();
                        Thread.Sleep(500);
                        // The loop needs at least 117 rows in both the file and the grid; a
                        // shorter file throws at its first missing row. Grid index 5 is the column
                        // named "cyqhnvuQLGHBoNVGnJ". Export and FormClosing write it back under
                        // "FNVsCcjiwiaiInZwiy", so the pairing holds across a round trip.
                        for (Int32 rowIndex = 0; rowIndex < 117; rowIndex++)
                        {
                            memoryGrid.Rows[rowIndex].Cells[1].Value = FrequencyTable.Rows[rowIndex]["cBnEpWISyIWJhpMFFR"];
                            memoryGrid.Rows[rowIndex].Cells[2].Value = FrequencyTable.Rows[rowIndex]["cfnIHtOXjLivkVbyQK"];
                            memoryGrid.Rows[rowIndex].Cells[3].Value = FrequencyTable.Rows[rowIndex]["MODE"];
                            memoryGrid.Rows[rowIndex].Cells[4].Value = FrequencyTable.Rows[rowIndex]["kULKBKLXyYbzaseCJA"];
                            memoryGrid.Rows[rowIndex].Cells[5].Value = FrequencyTable.Rows[rowIndex]["FNVsCcjiwiaiInZwiy"];
                            memoryGrid.Rows[rowIndex].Cells[6].Value = FrequencyTable.Rows[rowIndex]["cBSqezcXohQBKSEWps"];
                            memoryGrid.Rows[rowIndex].Cells[7].Value = FrequencyTable.Rows[rowIndex]["cHLccZJorvJuCKLNvJ"];
                            memoryGrid.Rows[rowIndex].Cells[8].Value = FrequencyTable.Rows[rowIndex]["cYatMTCibYLpxnTuEQ"];
                            memoryGrid.Rows[rowIndex].Cells[9].Value = FrequencyTable.Rows[rowIndex]["VwWVxmrPUagLdsFjTs"];
                        }
                        // Receives the table read from the file, not the grid's copy.
                        radio.LoadTable(FrequencyTable);
                        // Sends only rows 0 to 98, 99 channels. At 50 ms each this adds at least
                        // 4950 ms during which the UI does not respond.
                        for (Int32 rowIndex = 0; rowIndex < 99; rowIndex++)
                        {
                            memoryText = memoryGrid.Rows[rowIndex].Cells["cYjhWeebKdWKFMMohJ"].Value.ToString();
                            radio.ShowMessage(memoryText);
                            Thread.Sleep(50);
                        }
                        // Sends the numbers 100 to 117 as text, 18 values at 10 ms apiece.
                        for (Int32 channel = 100; channel < 118; channel++)
                        {
                            radio.ShowMessage(Convert.ToString(channel));
                            Thread.Sleep(10);
                        }
                        progressForm.Close();
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // The message includes the full exception text. The progress window is closed
                    // only when progressShown says it was opened.
                    var errorResult = MessageBox.Show("Import Error at Exit.  Data Not Saved.\nRestoring Memory Data to Original State.\n" + ex);
                    if (progressShown == true)
                    {
                        progressForm.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a "Table1" table from the grid and writes it to a file the user chooses. For the
        /// source strings in the first list, names are padded to 12 characters, and for one of
        /// those sources only 99 rows are taken. Every other source gets 117 unpadded rows. A null
        /// cell or a grid that is too short ends the export in the empty catch, and no file is
        /// written.
        /// </summary>
        private void ExportButton_Click( object sender, System.EventArgs e)
        {
            if (radio.GetSource() == "TS-590S" || radio.GetSource() == "TS-890S" || radio.GetSource() == "FT-891" || radio.GetSource() == "FT-991" || radio.GetSource() == "IC-9700")
            {
                try
                {
                    DataTable memoryTable = new DataTable("Table1");
                    string channel = "";
                    string name = "";
                    string frequency = "";
                    string mode = "";
                    string filter = "";
                    string memoryName = "";
                    string dataMode = "";
                    string tone = "";
                    string rxStatus = "";
                    string callSign = "";
                    // Values are added to each row by position, so this column order must match
                    // the order of the object array in Rows.Add.
                    memoryTable.Columns.Add("cYjhWeebKdWKFMMohJ", typeof(System.String));
                    memoryTable.Columns.Add("cBnEpWISyIWJhpMFFR", typeof(System.String));
                    memoryTable.Columns.Add("cfnIHtOXjLivkVbyQK", typeof(System.String));
                    memoryTable.Columns.Add("MODE", typeof(System.String));
                    memoryTable.Columns.Add("kULKBKLXyYbzaseCJA", typeof(System.String));
                    memoryTable.Columns.Add("FNVsCcjiwiaiInZwiy", typeof(System.String));
                    memoryTable.Columns.Add("cBSqezcXohQBKSEWps", typeof(System.String));
                    memoryTable.Columns.Add("cHLccZJorvJuCKLNvJ", typeof(System.String));
                    memoryTable.Columns.Add("cYatMTCibYLpxnTuEQ", typeof(System.String));
                    memoryTable.Columns.Add("VwWVxmrPUagLdsFjTs", typeof(System.String));
                    Int32 rowCount = 0;
                    if (radio.GetSource() == "IC-9700")
                    {
                        rowCount = 99;
                    }
                    else
                    {
                        rowCount = 117;
                    }
                    for (Int32 rowIndex = 0; rowIndex < rowCount; rowIndex++)
                    {
                        channel = memoryGrid.Rows[rowIndex].Cells["cYjhWeebKdWKFMMohJ"].Value.ToString();
                        // PadRight fills names to width 12, matching the name column's
                        // MaxInputLength: "CQ" becomes "CQ" followed by ten spaces. Longer values
                        // are left as they are.
                        name = memoryGrid.Rows[rowIndex].Cells["cBnEpWISyIWJhpMFFR"].Value.ToString().PadRight(12, ' ');
                        frequency = memoryGrid.Rows[rowIndex].Cells["cfnIHtOXjLivkVbyQK"].Value.ToString();
                        mode = memoryGrid.Rows[rowIndex].Cells["MODE"].Value.ToString();
                        filter = memoryGrid.Rows[rowIndex].Cells["kULKBKLXyYbzaseCJA"].Value.ToString();
                        // Comes from the grid column named "cyqhnvuQLGHBoNVGnJ" and lands in the
                        // sixth table column, "FNVsCcjiwiaiInZwiy".
                        memoryName = memoryGrid.Rows[rowIndex].Cells["cyqhnvuQLGHBoNVGnJ"].Value.ToString();
                        dataMode = memoryGrid.Rows[rowIndex].Cells["cBSqezcXohQBKSEWps"].Value.ToString();
                        tone = memoryGrid.Rows[rowIndex].Cells["cHLccZJorvJuCKLNvJ"].Value.ToString();
                        rxStatus = memoryGrid.Rows[rowIndex].Cells["cYatMTCibYLpxnTuEQ"].Value.ToString();
                        callSign = memoryGrid.Rows[rowIndex].Cells["VwWVxmrPUagLdsFjTs"].Value.ToString();
                        DataRow row = memoryTable.Rows.Add(new object[] { channel, name, frequency, mode, filter, memoryName, dataMode, tone, rxStatus, callSign });
                    }
                    // The DataSet name becomes the XML root element. The table name "Table1" is
                    // what Save checks for and what LoadFrequencyFile looks up.
                    var exportSet = new DataSet("DRMTNR_Rig_Memory");
                    exportSet.Tables.Add(memoryTable);
                    var documentsPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    var dataFolder = Path.Combine(documentsPath, "WinDRMTNR");
                    System.IO.Directory.CreateDirectory(dataFolder);
                    // RestoreDirectory is true, so the process's current directory is put back
                    // after the dialog closes.
                    saveFileDialog.InitialDirectory = dataFolder;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // WriteXml writes data only, with no schema, and replaces any existing
                        // file at that path.
                        exportSet.WriteXml(saveFileDialog.FileName);
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    DataTable memoryTable = new DataTable("Table1");
                    string channel = "";
                    string name = "";
                    string frequency = "";
                    string mode = "";
                    string filter = "";
                    string memoryName = "";
                    string dataMode = "";
                    string tone = "";
                    string rxStatus = "";
                    string callSign = "";
                    memoryTable.Columns.Add("cYjhWeebKdWKFMMohJ", typeof(System.String));
                    memoryTable.Columns.Add("cBnEpWISyIWJhpMFFR", typeof(System.String));
                    memoryTable.Columns.Add("cfnIHtOXjLivkVbyQK", typeof(System.String));
                    memoryTable.Columns.Add("MODE", typeof(System.String));
                    memoryTable.Columns.Add("kULKBKLXyYbzaseCJA", typeof(System.String));
                    memoryTable.Columns.Add("FNVsCcjiwiaiInZwiy", typeof(System.String));
                    memoryTable.Columns.Add("cBSqezcXohQBKSEWps", typeof(System.String));
                    memoryTable.Columns.Add("cHLccZJorvJuCKLNvJ", typeof(System.String));
                    memoryTable.Columns.Add("cYatMTCibYLpxnTuEQ", typeof(System.String));
                    memoryTable.Columns.Add("VwWVxmrPUagLdsFjTs", typeof(System.String));
                    // This branch always takes 117 rows and keeps names as typed, without padding.
                    for (Int32 rowIndex = 0; rowIndex < 117; rowIndex++)
                    {
                        channel = memoryGrid.Rows[rowIndex].Cells["cYjhWeebKdWKFMMohJ"].Value.ToString();
                        name = memoryGrid.Rows[rowIndex].Cells["cBnEpWISyIWJhpMFFR"].Value.ToString();
                        frequency = memoryGrid.Rows[rowIndex].Cells["cfnIHtOXjLivkVbyQK"].Value.ToString();
                        mode = memoryGrid.Rows[rowIndex].Cells["MODE"].Value.ToString();
                        filter = memoryGrid.Rows[rowIndex].Cells["kULKBKLXyYbzaseCJA"].Value.ToString();
                        memoryName = memoryGrid.Rows[rowIndex].Cells["cyqhnvuQLGHBoNVGnJ"].Value.ToString();
                        dataMode = memoryGrid.Rows[rowIndex].Cells["cBSqezcXohQBKSEWps"].Value.ToString();
                        tone = memoryGrid.Rows[rowIndex].Cells["cHLccZJorvJuCKLNvJ"].Value.ToString();
                        rxStatus = memoryGrid.Rows[rowIndex].Cells["cYatMTCibYLpxnTuEQ"].Value.ToString();
                        callSign = memoryGrid.Rows[rowIndex].Cells["VwWVxmrPUagLdsFjTs"].Value.ToString();
                        memoryTable.Rows.Add(new object[] { channel, name, frequency, mode, filter, memoryName, dataMode, tone, rxStatus, callSign });
                    }
                    var exportSet = new DataSet("DRMTNR_Rig_Memory");
                    exportSet.Tables.Add(memoryTable);
                    var documentsPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    var dataFolder = Path.Combine(documentsPath, "WinDRMTNR");
                    System.IO.Directory.CreateDirectory(dataFolder);
                    saveFileDialog.InitialDirectory = dataFolder;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        exportSet.WriteXml(saveFileDialog.FileName);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Saves the grid and the window bounds when the form closes for any reason. Only six
        /// columns are written: channel, name, frequency, mode, filter and the column at grid index
        /// 5. An exception anywhere, for example fewer than 117 rows, skips both the file and the
        /// Settings save. The close itself is not cancelled.
        /// </summary>
        private void FrequencyForm_FormClosing( object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("Saving Rig Frequency Memory Data.");
            }
            try
            {
                // radio is hidden before any data is gathered.
                radio.SetVisible(false);
                DataTable memoryTable = new DataTable("Table1");
                string channel = "";
                string name = "";
                string frequency = "";
                string mode = "";
                string filter = "";
                string memoryName = "";
                memoryTable.Columns.Add("cYjhWeebKdWKFMMohJ", typeof(System.String));
                memoryTable.Columns.Add("cBnEpWISyIWJhpMFFR", typeof(System.String));
                memoryTable.Columns.Add("cfnIHtOXjLivkVbyQK", typeof(System.String));
                memoryTable.Columns.Add("MODE", typeof(System.String));
                memoryTable.Columns.Add("kULKBKLXyYbzaseCJA", typeof(System.String));
                memoryTable.Columns.Add("FNVsCcjiwiaiInZwiy", typeof(System.String));
                for (Int32 rowIndex = 0; rowIndex < 117; rowIndex++)
                {
                    channel = memoryGrid.Rows[rowIndex].Cells["cYjhWeebKdWKFMMohJ"].Value.ToString();
                    name = memoryGrid.Rows[rowIndex].Cells["cBnEpWISyIWJhpMFFR"].Value.ToString();
                    frequency = memoryGrid.Rows[rowIndex].Cells["cfnIHtOXjLivkVbyQK"].Value.ToString();
                    mode = memoryGrid.Rows[rowIndex].Cells["MODE"].Value.ToString();
                    filter = memoryGrid.Rows[rowIndex].Cells["kULKBKLXyYbzaseCJA"].Value.ToString();
                    memoryName = memoryGrid.Rows[rowIndex].Cells["cyqhnvuQLGHBoNVGnJ"].Value.ToString();
                    DataRow row = memoryTable.Rows.Add(new object[] { channel, name, frequency, mode, filter, memoryName });
                }
                // Replacing FrequencySet leaves LoadedTable pointing at the table from the earlier
                // load.
                FrequencySet = new DataSet("DRMTNR_Rig_Memory");
                FrequencySet.Tables.Add(memoryTable);
                var documentsPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                var dataFolder = Path.Combine(documentsPath, "WinDRMTNR");
                System.IO.Directory.CreateDirectory(dataFolder);
                // The file goes directly into documentsPath, not into the subfolder created just
                // above. Settings.FrequencyFile records that same path, so the next
                // LoadFrequencyFile finds it.
                FrequencySet.WriteXml(documentsPath + @"\FrequencyMemoryData.xml");
                Settings.Default.FrequencyFile = documentsPath + @"\FrequencyMemoryData.xml";
                // A minimized window reports a position far off every screen, such as
                // (-32000,-32000). Restoring it first keeps that value out of the settings, where
                // IsOnScreen would reject it on the next Load.
                if (WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                Settings.Default.FreqFormStartPositionX = Location.X;
                Settings.Default.FreqFormStartPositionY = Location.Y;
                Settings.Default.FreqFormXSize = this.Width;
                Settings.Default.FreqFormYSize = this.Height;
                Settings.Default.Save();
            }
            catch(Exception)
            {
            }
        }
        private void FrequencyForm_FormClosed( object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// The counterpart of the space-to-transmit branch in KeyDown. PTT_OFF is sent only when
        /// the same setting is on.
        /// </summary>
        private void FrequencyForm_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit == true)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Space)
                {
                    radio.ApplyFilter("PTT_OFF");
                }
            }
        }
        private void GridContextMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        /// <summary>
        /// Attached to DataSourceChanged, so every Bind method and ResetGridSource ends with a
        /// repaint.
        /// </summary>
        private void Grid_Refresh( object sender, System.EventArgs e)
        {
            memoryGrid.Refresh();
        }
        /// <summary>
        /// The components container owns the context menu. Child controls are disposed by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose( disposing );
        }
        /// <summary>
        /// Designer layout. Cell lookups by string match a column's Name, while data binding uses
        /// its DataPropertyName, and the two differ for the filter and index-5 columns. As a
        /// result, "kULKBKLXyYbzaseCJA" finds the column bound to "V_FILTER_NAME". Only the button
        /// column raises the clicks that Grid_CellContentClick handles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle nameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.titleLabel = new System.Windows.Forms.Label();
            this.importButton = new System.Windows.Forms.Button();
            this.attOnButton = new System.Windows.Forms.Button();
            this.preButton = new System.Windows.Forms.Button();
            this.memoryGrid = new System.Windows.Forms.DataGridView();
            this.channelColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frequencyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memoryNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataModeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rxStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callSignColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.writeMemoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.exportButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.attOffButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.mainPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.memoryGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.gridPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.titlePanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.titleLabel.ForeColor = System.Drawing.Color.Gold;
            this.titleLabel.Location = new System.Drawing.Point( 16, 8 );
            this.titleLabel.Name = "cEHKVdRzywgMGJHqWglfVQOritA";
            this.titleLabel.Size = new System.Drawing.Size( 153, 16 );
            this.titleLabel.TabIndex = 5;
            this.titleLabel.Text = "Frequency Memory Editor";
            // 
            // importButton
            // 
            this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.importButton.BackColor = System.Drawing.Color.Gainsboro;
            this.importButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.importButton.Location = new System.Drawing.Point( 541, 18 );
            this.importButton.Name = "pghGcemuUgfCUhPDXORlKB";
            this.importButton.Size = new System.Drawing.Size( 61, 28 );
            this.importButton.TabIndex = 6;
            this.importButton.Text = "Import";
            this.importButton.UseVisualStyleBackColor = false;
            this.importButton.Click += new System.EventHandler( this.ImportButton_Click );
            // 
            // attOnButton
            // 
            this.attOnButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.attOnButton.BackColor = System.Drawing.Color.Gainsboro;
            this.attOnButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.attOnButton.Location = new System.Drawing.Point( 46, 18 );
            this.attOnButton.Name = "tygpuANWWRNnaNAHIALrGz";
            this.attOnButton.Size = new System.Drawing.Size( 54, 28 );
            this.attOnButton.TabIndex = 1;
            this.attOnButton.Text = "ATT";
            this.attOnButton.UseVisualStyleBackColor = false;
            this.attOnButton.Click += new System.EventHandler( this.AttOnButton_Click );
            // 
            // preButton
            // 
            this.preButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.preButton.BackColor = System.Drawing.Color.Gainsboro;
            this.preButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.preButton.Location = new System.Drawing.Point( 166, 18 );
            this.preButton.Name = "mKJHIRIuDGKLhMXUdlsIeLr";
            this.preButton.Size = new System.Drawing.Size( 54, 28 );
            this.preButton.TabIndex = 3;
            this.preButton.Text = "PRE";
            this.preButton.UseVisualStyleBackColor = false;
            this.preButton.Click += new System.EventHandler( this.PreButton_Click );
            // 
            // memoryGrid
            // 
            this.memoryGrid.AllowUserToAddRows = false;
            this.memoryGrid.AllowUserToDeleteRows = false;
            this.memoryGrid.AllowUserToResizeRows = false;
            this.memoryGrid.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoryGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.memoryGrid.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.channelColumn,
            this.nameColumn,
            this.frequencyColumn,
            this.modeColumn,
            this.filterColumn,
            this.memoryNameColumn,
            this.dataModeColumn,
            this.toneColumn,
            this.rxStatusColumn,
            this.callSignColumn} );
            this.memoryGrid.ContextMenuStrip = this.gridContextMenu;
            gridCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = System.Drawing.Color.Black;
            gridCellStyle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            gridCellStyle.ForeColor = System.Drawing.Color.Gold;
            gridCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.memoryGrid.DefaultCellStyle = gridCellStyle;
            this.memoryGrid.Location = new System.Drawing.Point( 9, 3 );
            this.memoryGrid.Name = "gSvTckadQmeviHNrUAN";
            this.memoryGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.memoryGrid.Size = new System.Drawing.Size( 601, 610 );
            this.memoryGrid.TabIndex = 0;
            this.memoryGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.Grid_CellContentClick );
            this.memoryGrid.DataSourceChanged += new System.EventHandler( this.Grid_Refresh );
            // 
            // channelColumn
            // 
            this.channelColumn.DataPropertyName = "cYjhWeebKdWKFMMohJ";
            this.channelColumn.HeaderText = "cYjhWeebKdWKFMMohJ";
            this.channelColumn.Name = "cYjhWeebKdWKFMMohJ";
            this.channelColumn.ReadOnly = true;
            this.channelColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.channelColumn.Width = 75;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "cBnEpWISyIWJhpMFFR";
            nameCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.nameColumn.DefaultCellStyle = nameCellStyle;
            this.nameColumn.HeaderText = "cBnEpWISyIWJhpMFFR";
            this.nameColumn.MaxInputLength = 12;
            this.nameColumn.Name = "cBnEpWISyIWJhpMFFR";
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frequencyColumn
            // 
            this.frequencyColumn.DataPropertyName = "cfnIHtOXjLivkVbyQK";
            this.frequencyColumn.HeaderText = "cfnIHtOXjLivkVbyQK";
            this.frequencyColumn.Name = "cfnIHtOXjLivkVbyQK";
            this.frequencyColumn.ReadOnly = true;
            this.frequencyColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.frequencyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.frequencyColumn.Width = 90;
            // 
            // modeColumn
            // 
            this.modeColumn.DataPropertyName = "MODE";
            this.modeColumn.HeaderText = "MODE";
            this.modeColumn.Name = "MODE";
            this.modeColumn.ReadOnly = true;
            this.modeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.modeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.modeColumn.Width = 60;
            // 
            // filterColumn
            // 
            this.filterColumn.DataPropertyName = "V_FILTER_NAME";
            this.filterColumn.HeaderText = "V_FILTER_NAME";
            this.filterColumn.Name = "kULKBKLXyYbzaseCJA";
            this.filterColumn.ReadOnly = true;
            this.filterColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.filterColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.filterColumn.Width = 150;
            // 
            // memoryNameColumn
            // 
            this.memoryNameColumn.DataPropertyName = "cXxCtUveddkUpPbZePA";
            this.memoryNameColumn.HeaderText = "cXxCtUveddkUpPbZePA";
            this.memoryNameColumn.Name = "cyqhnvuQLGHBoNVGnJ";
            this.memoryNameColumn.ReadOnly = true;
            this.memoryNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.memoryNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.memoryNameColumn.Width = 85;
            // 
            // dataModeColumn
            // 
            this.dataModeColumn.DataPropertyName = "cBSqezcXohQBKSEWps";
            this.dataModeColumn.HeaderText = "DATA_MODE";
            this.dataModeColumn.Name = "cBSqezcXohQBKSEWps";
            this.dataModeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // toneColumn
            // 
            this.toneColumn.DataPropertyName = "cHLccZJorvJuCKLNvJ";
            this.toneColumn.HeaderText = "cHLccZJorvJuCKLNvJ";
            this.toneColumn.Name = "cHLccZJorvJuCKLNvJ";
            this.toneColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // rxStatusColumn
            // 
            this.rxStatusColumn.DataPropertyName = "cYatMTCibYLpxnTuEQ";
            this.rxStatusColumn.HeaderText = "cYatMTCibYLpxnTuEQ";
            this.rxStatusColumn.Name = "cYatMTCibYLpxnTuEQ";
            this.rxStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // callSignColumn
            // 
            this.callSignColumn.DataPropertyName = "VwWVxmrPUagLdsFjTs";
            this.callSignColumn.HeaderText = "VwWVxmrPUagLdsFjTs";
            this.callSignColumn.Name = "VwWVxmrPUagLdsFjTs";
            this.callSignColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.writeMemoryMenuItem} );
            this.gridContextMenu.Name = "cYzewqJXHzybdxjyYPuptd";
            this.gridContextMenu.Size = new System.Drawing.Size( 305, 26 );
            this.gridContextMenu.Opening += new System.ComponentModel.CancelEventHandler( this.GridContextMenu_Opening );
            // 
            // writeMemoryMenuItem
            // 
            this.writeMemoryMenuItem.Name = "UZCTMcrgTHqUiPuhPCsyVpG";
            this.writeMemoryMenuItem.Size = new System.Drawing.Size( 304, 22 );
            this.writeMemoryMenuItem.Text = "Write Selected Rig Memory to Transceiver";
            this.writeMemoryMenuItem.Click += new System.EventHandler( this.WriteMemoryMenuItem_Click );
            // 
            // gridPanel
            // 
            this.gridPanel.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridPanel.Controls.Add( this.memoryGrid );
            this.gridPanel.Location = new System.Drawing.Point( 5, 51 );
            this.gridPanel.Name = "OhNbeVWSYNggsKEcFl";
            this.gridPanel.Size = new System.Drawing.Size( 607, 618 );
            this.gridPanel.TabIndex = 2;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonPanel.Controls.Add( this.exportButton );
            this.buttonPanel.Controls.Add( this.saveButton );
            this.buttonPanel.Controls.Add( this.attOffButton );
            this.buttonPanel.Controls.Add( this.exitButton );
            this.buttonPanel.Controls.Add( this.importButton );
            this.buttonPanel.Controls.Add( this.preButton );
            this.buttonPanel.Controls.Add( this.attOnButton );
            this.buttonPanel.Location = new System.Drawing.Point( 5, 675 );
            this.buttonPanel.Name = "ORDNfKWWNZCMtPcOtvXhEB";
            this.buttonPanel.Size = new System.Drawing.Size( 607, 67 );
            this.buttonPanel.TabIndex = 11;
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.BackColor = System.Drawing.Color.Gainsboro;
            this.exportButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.exportButton.Location = new System.Drawing.Point( 446, 18 );
            this.exportButton.Name = "mCndVoCFugvvKSQdYrJLEX";
            this.exportButton.Size = new System.Drawing.Size( 54, 28 );
            this.exportButton.TabIndex = 5;
            this.exportButton.Text = "Export";
            this.exportButton.UseVisualStyleBackColor = false;
            this.exportButton.Click += new System.EventHandler( this.ExportButton_Click );
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.BackColor = System.Drawing.Color.Gainsboro;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.saveButton.Location = new System.Drawing.Point( 386, 18 );
            this.saveButton.Name = "ViMyBCGGCHSydTNNZHfCrhf";
            this.saveButton.Size = new System.Drawing.Size( 54, 28 );
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler( this.SaveButton_Click );
            // 
            // attOffButton
            // 
            this.attOffButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.attOffButton.BackColor = System.Drawing.Color.Gainsboro;
            this.attOffButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.attOffButton.Location = new System.Drawing.Point( 106, 18 );
            this.attOffButton.Name = "fjvXxGbKhxZYUsfLWvDWa";
            this.attOffButton.Size = new System.Drawing.Size( 54, 28 );
            this.attOffButton.TabIndex = 2;
            this.attOffButton.Text = "ATT";
            this.attOffButton.UseVisualStyleBackColor = false;
            this.attOffButton.Click += new System.EventHandler( this.AttOffButton_Click );
            // 
            // exitButton
            // 
            this.exitButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.exitButton.BackColor = System.Drawing.Color.Gainsboro;
            this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.exitButton.Location = new System.Drawing.Point( 6, 18 );
            this.exitButton.Name = "AWXIjWeZnBDjnABzjhJJo";
            this.exitButton.Size = new System.Drawing.Size( 34, 28 );
            this.exitButton.TabIndex = 0;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new System.EventHandler( this.ExitButton_Click );
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.RestoreDirectory = true;
            // 
            // titlePanel
            // 
            this.titlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titlePanel.Controls.Add( this.titleLabel );
            this.titlePanel.Location = new System.Drawing.Point( 5, 9 );
            this.titlePanel.Name = "xJQGMHJwnFwzjrcwYchQqj";
            this.titlePanel.Size = new System.Drawing.Size( 627, 36 );
            this.titlePanel.TabIndex = 12;
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add( this.titlePanel );
            this.mainPanel.Controls.Add( this.buttonPanel );
            this.mainPanel.Controls.Add( this.gridPanel );
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point( 0, 0 );
            this.mainPanel.Name = "USamDRLpzvONrtGsZSWYqf";
            this.mainPanel.Size = new System.Drawing.Size( 616, 746 );
            this.mainPanel.TabIndex = 1;
            // 
            // FrequencyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size( 616, 746 );
            this.Controls.Add( this.mainPanel );
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size( 652, 785 );
            this.MinimumSize = new System.Drawing.Size( 406, 260 );
            this.Name = "FrequencyForm";
            this.ShowIcon = false;
            this.Text = "Frequency Memory Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FrequencyForm_FormClosing );
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.FrequencyForm_FormClosed );
            this.Load += new System.EventHandler( this.FrequencyForm_Load );
            this.Shown += new System.EventHandler( this.FrequencyForm_Shown );
            this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FrequencyForm_KeyDown );
            this.KeyUp += new System.Windows.Forms.KeyEventHandler( this.FrequencyForm_KeyUp );
            ((System.ComponentModel.ISupportInitialize)(this.memoryGrid)).EndInit();
            this.gridContextMenu.ResumeLayout( false );
            this.gridPanel.ResumeLayout( false );
            this.buttonPanel.ResumeLayout( false );
            this.titlePanel.ResumeLayout( false );
            this.titlePanel.PerformLayout();
            this.mainPanel.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        /// <summary>
        /// Binds directly to MainForm9.MemoryTable without bindingSource, so ResetBindings on
        /// bindingSource does not refresh this binding.
        /// </summary>
        private void BindIcomSmallTable()
        {
            memoryGrid.DataSource = MainForm9.MemoryTable;
        }

        /// <summary>
        /// Binds directly to MainForm6.ChannelTable.
        /// </summary>
        private void BindSmallTable()
        {
            memoryGrid.DataSource = MainForm6.ChannelTable;
        }

        /// <summary>
        /// The only binding that goes through bindingSource; RebindGrid and ResetBindings then act
        /// on MainForm8.ChannelTable2.
        /// </summary>
        private void BindIcomTable()
        {
            this.bindingSource.DataSource = MainForm8.ChannelTable2;
            memoryGrid.DataSource = this.bindingSource;
        }

        /// <summary>
        /// The fallback binding, used when neither Load check matches.
        /// </summary>
        private void BindDefaultTable()
        {
            memoryGrid.DataSource = MainForm4.LayoutTable;
        }

        /// <summary>
        /// Turning AutoGenerateColumns off first keeps just the designer's ten columns. Setting
        /// DataSource to null and then back forces the grid to read its rows again and raises
        /// DataSourceChanged. The grid ends up on bindingSource even if Load had bound it to
        /// another table.
        /// </summary>
        private void ResetGridSource()
        {
            this.memoryGrid.AutoGenerateColumns = false;
            this.memoryGrid.DataSource = null;
            memoryGrid.DataSource = this.bindingSource;
        }

        /// <summary>
        /// Passing false means the columns are unchanged, so the grid only reads the values again.
        /// </summary>
        private void ResetBindings()
        {
            this.bindingSource.ResetBindings(false);
        }
    }
}

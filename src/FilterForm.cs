/*
 * Loads a broadcast schedule from four delimited text sources into DataTables, joins the country,
 * location and language names onto each schedule row, and shows the result in a read-only grid
 * sorted by frequency. HandleFormLoad restores the window position and size, then calls
 * LoadTables, which builds mainTable and binds the grid to its default view. HandleFilterToggle
 * then rewrites that same view's RowFilter by combining a current-time clause with the range and
 * status clauses held in fields. When both the time clause and a range clause are active, it
 * copies a distinct three-column snapshot into the static FilteredTable and sets FilterTableReady
 * so that code outside this form can read it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace RadioControl
{
    public partial class FilterForm : Form
    {
        /// <summary>
        /// Keeps the given record store in the radio field. The store is not read anywhere else in
        /// this class.
        /// </summary>
        public FilterForm(IRecordStore store)
        {
            InitializeComponent();
            radio = store;
        }
        /// <summary>
        /// Field initializers run before the constructor body, so this null is always replaced by
        /// the constructor argument.
        /// </summary>
        IRecordStore radio = null;

        DataTable mainTable;
        DataTable stationTable;
        DataTable modeTable;
        DataTable noteTable;
        DataView filterView;
        LayoutHelper layoutHelper;
        /// <summary>
        /// Static, so there is one table for every instance of the form. HandleFormLoad replaces it
        /// with an empty table each time a form loads, and HandleFilterToggle refills it.
        /// </summary>
        public static DataTable FilteredTable;
        string pendingText;
        Color activeColor;
        Color inactiveColor;
        TextFileSource csvParser;
        ToolTip toolTip;
        Label titleLabel;
        DataGridView resultsGrid;
        Label frequencyLabel;
        Panel topPanel;
        Label startLabel;
        TextBox fourthCriteriaBox;
        Label endLabel;
        TextBox endTextBox;
        Label stepLabel;
        TextBox secondCriteriaBox;
        Label modeLabel;
        Label noteLabel;
        TextBox firstCriteriaBox;
        Label statusLabel;
        Panel filterPanel;
        Panel bandPanel;
        Button filterToggleButton;
        Button bandButton01;
        Button bandButton02;
        Button bandButton03;
        Button bandButton04;
        Button BandButton01;
        Button RangeFilterButton;
        Button ClearAllButton;
        Button BandButton02;
        Button BandButton03;
        Button BandButton04;
        Button BandButton05;
        Button BandButton06;
        Button BandButton07;
        Button BandButton08;
        Button BandButton09;
        Button BandButton10;
        Button BandButton11;
        Button BandButton12;
        Button BandButton13;
        Button BandButton14;
        Button BandButton15;
        Panel buttonPanel;
        bool filtersActive = false;
        bool UseCategoryFilter = false;
        bool FirstRangeActive = false;
        bool SecondRangeActive = false;
        bool ThirdRangeActive = false;
        bool FourthRangeActive = false;
        bool RangeFilterApplied = false;
        bool PendingRefresh = false;
        bool FifthRangeActive = false;
        bool fifthRangeChecked = false;
        bool flag08 = false;
        bool flag09 = false;
        bool flag10 = false;
        bool UseStatusFilter = false;
        bool firstRangeChecked = false;
        bool flag12 = false;
        bool flag13 = false;
        bool flag14 = false;
        bool flag15 = false;
        bool flag16 = false;

        double bandValue01 = 16;
        double bandValue02 = 2496;
        double FirstRangeMin = 3200;
        double FirstRangeMax = 3400;
        double SecondRangeMin = 3900;
        double SecondRangeMax = 4000;
        double ThirdRangeMin = 4000;
        double ThirdRangeMax = 4750;
        double FourthRangeMin = 4750;
        double FourthRangeMax = 5060;
        double FifthRangeMin = 5800;
        double FifthRangeMax = 6200;
        double bandValue13 = 7200;
        double bandValue14 = 7450;
        double bandValue15 = 7450;
        double bandValue16 = 9300;
        double bandValue17 = 9300;
        double bandValue18 = 9900;
        double bandValue19 = 11600;
        double bandValue20 = 12100;
        double bandValue21 = 13570;
        double bandValue22 = 13870;
        double bandValue23 = 15100;
        double bandValue24 = 15830;
        double bandValue25 = 17480;
        double bandValue26 = 17900;
        double bandValue27 = 18900;
        double bandValue28 = 19020;
        double bandValue29 = 21450;
        double bandValue30 = 21850;
        double bandValue31 = 25600;
        double bandValue32 = 26100;
        /// <summary>
        /// The filter is built from the clause strings below. CategoryClause is rebuilt on each
        /// toggle. RangeClause, StatusClause and StatusText are only read here, so they must
        /// already hold valid DataView filter expressions when their flags are set.
        /// </summary>
        string RangeClause = "";
        string StatusText = "";
        string StatusClause = "";
        string currentFilter = "";
        string CategoryClause = "";

        /// <summary>
        /// Tells other code whether FilteredTable holds a current snapshot. It is set to true only
        /// after a ToTable copy, or when PendingRefresh forces the StatusText filter.
        /// </summary>
        public static bool FilterTableReady = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The comparisons are strict, so a point lying exactly on a screen edge does not count as
        /// visible. For example, a saved (0,0) on a screen whose Left is 0 fails the test, and the
        /// form falls back to (100,100).
        /// </summary>
        private bool IsLocationVisible(System.Drawing.Point location)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (location.X < screen.Bounds.Right && location.X > screen.Bounds.Left && location.Y > screen.Bounds.Top && location.Y < screen.Bounds.Bottom)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The helpers must exist before LoadTables runs, because LoadTables uses csvParser
        /// straight away.
        /// </summary>
        private void HandleFormLoad(object sender, EventArgs args)
        {
            layoutHelper = new LayoutHelper();

            csvParser = new TextFileSource();


            // This empty table is only a placeholder. LoadTables replaces it with the parsed area
            // data.
            mainTable = new DataTable();
            int x = ElmeLix.Properties.Settings.Default.ShortWaveDBXposition;
            int y = ElmeLix.Properties.Settings.Default.ShortwaveDBYPosition;
            System.Drawing.Point location = new Point(x, y);
            // A saved position can point at a monitor that is no longer attached. Checking the
            // point against every current screen stops the window from opening where it cannot be
            // seen.
            bool visible = IsLocationVisible(location);
            if (visible == true)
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

            // Only the height is restored from settings. The width is always 705.
            this.Size = new Size(width: (705), height: ElmeLix.Properties.Settings.Default.ShortwaveYSize);

            LoadTables();
            // This runs after LoadTables, so any FilteredTable left by an earlier load is dropped
            // and readers start with an empty table.
            FilteredTable = new DataTable();
        }


        /// <summary>
        /// Loads each source through the one shared csvParser. Each query is followed by
        /// ToDataTable before the next query is set, so each table takes the parser's state from
        /// its own load.
        /// </summary>
        private void LoadTables()
        {
            try
            {
                // The area file is split on semicolons and the lookup files on commas. The
                // delimiter is set before every query because the parser keeps the last value.
                csvParser.Delimiter = ';';
                csvParser.SetQuery(string.Format("select * from tblscheduleArea"));
                bool areaLoaded = csvParser.Load();
                mainTable = csvParser.ToDataTable();
                csvParser.Delimiter = ',';
                csvParser.SetQuery(string.Format("select * from tblscheduleCountry"));
                csvParser.Load();
                stationTable = csvParser.ToDataTable();
                csvParser.Delimiter = ',';
                csvParser.SetQuery(string.Format("select * from tblscheduleLanguage"));
                bool modeLoaded = csvParser.Load();
                modeTable = csvParser.ToDataTable();
                csvParser.Delimiter = ',';
                csvParser.SetQuery(string.Format("select * from tblscheduleLocation"));
                bool noteLoaded = csvParser.Load();
                noteTable = csvParser.ToDataTable();
                // The derived columns are added after the load, so they sit after the file's own
                // columns. The positional reads Rows[i][0] and Rows[i][1] below still hit the
                // first two source fields.
                DataColumn frequencyColumn = mainTable.Columns.Add("Frequency Kh", typeof(double));
                mainTable.Columns.Add("UTC", typeof(double));
                DataColumn untilColumn = mainTable.Columns.Add("BeforeMSK", typeof(double));
                DataColumn countryColumn = mainTable.Columns.Add("Страна вещания", typeof(string));
                DataColumn placeColumn = mainTable.Columns.Add("Место вещания", typeof(string));
                DataColumn languageColumn = mainTable.Columns.Add("Язык вещания", typeof(string));
                DataRow[] e;

                for (int i = 0; i < mainTable.Rows.Count; i++)
                {
                    // Parsing with the invariant culture means a value such as "9410.5" reads as
                    // 9410.5 whatever the system's decimal separator is.
                    mainTable.Rows[i]["Frequency Kh"] = System.Convert.ToDouble(mainTable.Rows[i][0], System.Globalization.CultureInfo.InvariantCulture);
                    // Column 1 must hold two four-digit times split by one character; a span such
                    // as "0030-0200" gives UTC 30 and BeforeMSK 200. A shorter value throws, and the
                    // catch below then stops the load for all later rows.
                    mainTable.Rows[i]["UTC"] = System.Convert.ToDouble(mainTable.Rows[i][1].ToString().Substring(0, 4));
                    mainTable.Rows[i]["BeforeMSK"] = System.Convert.ToDouble(mainTable.Rows[i][1].ToString().Substring(5, 4));
                    object countryId = mainTable.Rows[i]["CountryID"];
                    // The ID is pasted into a Select expression unquoted, so an empty ID is skipped;
                    // a non-numeric ID makes Select throw rather than return no rows.
                    e = countryId.ToString() != "" ? stationTable.Select("ID=" + countryId + "") : new DataRow[0];
                    // This compares object references, not text, so it does not reliably reject an
                    // empty ID; an empty ID has already given no rows above.
                    if ((e.Length >= 1 && countryId != (object)""))
                        mainTable.Rows[i]["Страна вещания"] = e[0][1];
                    // Unlike CountryID, this value is converted to text first, so the empty check
                    // in the if below really compares strings.
                    string locationId = mainTable.Rows[i]["Location"].ToString();
                    // Location IDs are looked up in noteTable, which was loaded from the location
                    // file.
                    e = locationId != "" ? noteTable.Select("ID=" + locationId + "") : new DataRow[0];
                    if (e.Length >= 1 && locationId != "")
                    {
                        mainTable.Rows[i]["Место вещания"] = e[0][1];
                    }

                    string languageId = mainTable.Rows[i]["LanguageID"].ToString();
                    // Language IDs are looked up in modeTable, which was loaded from the language
                    // file.
                    e = languageId != "" ? modeTable.Select("ID=" + languageId + "") : new DataRow[0];
                    if (e.Length >= 1 && languageId != "")
                    {
                        mainTable.Rows[i]["Язык вещания"] = e[0][1];
                    }
                }

                // Column generation is off, so only the seven columns set up below appear, even
                // though mainTable also holds every source column.
                resultsGrid.AutoGenerateColumns = false;
                resultsGrid.AllowUserToAddRows = false;
                resultsGrid.AllowUserToDeleteRows = false;
                resultsGrid.AllowUserToOrderColumns = true;
                resultsGrid.ReadOnly = true;
                resultsGrid.ColumnCount = 7;
                resultsGrid.Columns[0].Name = "Frequency Kh";
                resultsGrid.Columns[0].DataPropertyName = "Frequency Kh";
                resultsGrid.Columns[0].Width = 65;
                resultsGrid.Columns[1].Name = "UTC";
                resultsGrid.Columns[1].DataPropertyName = "UTC";
                resultsGrid.Columns[1].Width = 65;
                resultsGrid.Columns[2].Name = "BeforeMSK";
                resultsGrid.Columns[2].DataPropertyName = "BeforeMSK";
                resultsGrid.Columns[2].Width = 120;
                resultsGrid.Columns[3].Name = "Страна вещания";
                resultsGrid.Columns[3].DataPropertyName = "Страна вещания";
                // Column 4 shows the raw Location ID, and column 5 shows the name looked up from
                // it. Both use the same header text.
                resultsGrid.Columns[4].Name = "Место вещания";
                resultsGrid.Columns[4].DataPropertyName = "Location";
                resultsGrid.Columns[4].Width = 45;
                resultsGrid.Columns[5].Name = "Место вещания";
                resultsGrid.Columns[5].DataPropertyName = "Место вещания";
                resultsGrid.Columns[6].Name = "Язык вещания";
                resultsGrid.Columns[6].DataPropertyName = "Язык вещания";
                // The column is typed double, so rows sort by number. For example, 9410 comes
                // before 11700, which would not happen with text ordering.
                mainTable.DefaultView.Sort = "Frequency Kh";
                // The grid binds to mainTable's DefaultView itself, so any later RowFilter change
                // on filterView shows up in the grid at once.
                filterView = mainTable.DefaultView;
                resultsGrid.DataSource = filterView;
                resultsGrid.Refresh();
            }
            catch (Exception ex)
            {
                // Any failure, such as a malformed time span or a bad lookup ID, ends the load
                // here. Rows already filled keep their values, and the grid is bound only if the
                // failure came after the binding steps.
                MessageBox.Show(ex.Message);
            }
        }



        private void HandleFilterToggle(object sender, EventArgs args)
        {
            try
            {
                string timeText;
                double currentTime;
                // The current UTC time becomes an HHmm number so it can be compared with the UTC
                // and BeforeMSK columns. For example, 09:05 gives "0905", which becomes 905.
                DateTime now = System.DateTime.UtcNow;
                timeText = now.ToString("HHmm");
                currentTime = Convert.ToDouble(timeText, System.Globalization.CultureInfo.InvariantCulture);

                // The toggle's state is read from the button's ForeColor. A button showing
                // activeColor is switched off, and any other color switches it on.
                if (filterToggleButton.ForeColor == activeColor)
                {
                    // button is not pressed  
                    filterToggleButton.ForeColor = inactiveColor;
                    filterToggleButton.FlatStyle = FlatStyle.Popup;
                    UseCategoryFilter = false;
                    FilterTableReady = false;
                    currentFilter = "";

                    // PendingRefresh takes priority over everything else. The filter becomes
                    // StatusText alone, and the range and status clauses are ignored.
                    if (PendingRefresh == true)
                    {
                        FilterTableReady = true;
                        currentFilter = StatusText;
                        filterView.RowFilter = currentFilter;
                        return;
                    }

                    // Without the time clause, the filter is the range clause, optionally ANDed
                    // with the status clause. If neither flag is set, the filter stays empty.
                    if (RangeFilterApplied == true)
                    {
                        currentFilter = RangeClause;

                        if (UseStatusFilter == true)
                        {
                            currentFilter = currentFilter + " AND " + StatusClause;
                        }

                        if (PendingRefresh == true)
                        {
                            currentFilter = currentFilter + " AND " + StatusText;
                        }
                    }
                    else if (UseStatusFilter == true)
                    {
                        currentFilter = StatusClause;

                        if (PendingRefresh == true)
                        {
                            currentFilter = currentFilter + " AND " + StatusText;
                        }
                    }

                    // An empty RowFilter removes all filtering, so every loaded row shows again.
                    filterView.RowFilter = currentFilter;

                    // UseCategoryFilter was cleared above, so in this branch FilterTableReady
                    // always ends up false.
                    if (UseCategoryFilter == true && RangeFilterApplied == true)
                    {
                        FilteredTable = filterView.ToTable(true, "Frequency Kh", "BeforeMSK", "Страна вещания");
                        FilterTableReady = true;
                    }
                    else
                    {
                        FilterTableReady = false;
                    }

                    return;
                }
                // Switching on makes the time clause the base of the filter. Any range and status
                // clauses are then ANDed onto it.
                filterToggleButton.ForeColor = activeColor;
                filterToggleButton.FlatStyle = FlatStyle.Standard;
                UseCategoryFilter = true;
                // Matches rows whose span starts at or before the current time t and ends after
                // it. The current time is formatted with the invariant culture, so the expression
                // text parses on any system.
                CategoryClause = string.Format(System.Globalization.CultureInfo.InvariantCulture, "(([UTC] <= {0} AND ([BeforeMSK] > {1})))", currentTime, currentTime);
                currentFilter = CategoryClause;

                // As in the off branch, PendingRefresh skips the range and status clauses. Here
                // StatusText is ANDed onto the time clause.
                if (PendingRefresh == true)
                {
                    FilterTableReady = true;
                    currentFilter = currentFilter + " AND " + StatusText;
                    filterView.RowFilter = currentFilter;
                    return;
                }

                // At 14:05 with a range applied, the result is the time clause, then " AND " and
                // RangeClause, and optionally a further " AND " and StatusClause.
                if (RangeFilterApplied == true)
                {
                    currentFilter = currentFilter + " AND " + RangeClause;

                    if (UseStatusFilter == true)
                    {
                        currentFilter = currentFilter + " AND " + StatusClause;
                    }
                }
                else
                {
                    if (UseStatusFilter == true)
                    {
                        currentFilter = currentFilter + " AND " + StatusClause;
                    }
                }

                filterView.RowFilter = currentFilter;

                // Only here, with both the time and range clauses in force, is the snapshot taken.
                if (UseCategoryFilter == true && RangeFilterApplied == true)
                {
                    // The first argument asks ToTable for distinct rows. Visible rows with the
                    // same frequency, end time and country collapse into one, and only these three
                    // columns are copied.
                    FilteredTable = filterView.ToTable(true, "Frequency Kh", "BeforeMSK", "Страна вещания");
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
            catch (Exception ex)
            {
                // Failures while building or applying the expression, such as a malformed
                // RangeClause, are shown in a message box. The filter and flags keep whatever
                // values they had reached when the failure happened.
                MessageBox.Show(ex.Message);
            }
        }
    }
}

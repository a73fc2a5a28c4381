/*
 * Draws callsign labels and colored markers over a spectrum plot, working from copies of a log
 * table or a filtered table. It also turns the mouse position, or a moved marker, back into a
 * frequency lookup and hands a matching row to the controller. Two timer handlers choose the
 * drawing path by FilterForm.FilterTableReady: while it is false RefreshMarkers rebuilds markers
 * from the log table, and once it is true UpdateLabels draws labels from the filtered table and
 * every marker group is hidden. RefreshMarkers stores its copy of the log table in deviceTable,
 * which the mouse and marker handlers query, so their results follow the latest refresh. Both
 * drawing methods move themselves onto the UI thread and share a fixed count of 105 labels and
 * marker groups.
 */
using Mitov.PlotLab;
using Mitov.SignalLab;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        /// <summary>
        /// Turns the pointer's horizontal position into an axis value and looks for a nearby entry
        /// through BuildLookupDisplayText. It then finds a deviceTable row whose grid value is near
        /// the whole-number part of that position and passes the row to controller.ImportRecord.
        /// </summary>
        private void OnChartMouseMove(object sender, EventArgs e)
        {
            // Every exception in this lookup, such as a parse failure, a bad column index or a
            // filter that cannot be evaluated, is caught and dropped, so a failed lookup imports
            // nothing and shows nothing.
            try
            {
                Point mousePosition = SpectrumScope.PointToClient(Control.MousePosition);
                // The plot area is taken as the control size less 80 pixels in width and 39 in
                // height, and plotting is taken to start 55 pixels in from the left.
                double plotWindowWidth = SpectrumScope.Size.Width;
                plotWindowWidth = plotWindowWidth - 80;
                double plotWindowHeight = SpectrumScope.Size.Height;
                plotWindowHeight = plotWindowHeight - 39;
                double xRange = SpectrumScope.XAxis.Zooming.Max - SpectrumScope.XAxis.Zooming.Min;
                double yRange = SpectrumScope.YAxis.Zooming.Max - SpectrumScope.YAxis.Zooming.Min;
                double xPerPix = xRange / plotWindowWidth;
                double yPerPix = yRange / plotWindowHeight;
                string correctedFreq, corrLabel;
                // Example: a zoom of 7000 to 7300 on a control 380 pixels wide gives 300 plot
                // pixels, so 1 unit per pixel. A pointer at X 155 then maps to 7000 + 1 × (155 −
                // 55) = 7100.
                double freqX = SpectrumScope.XAxis.Zooming.Min + (xPerPix * (double)(mousePosition.X - 55));
                correctedFreq = String.Format("{0}", freqX);
                corrLabel = BuildLookupDisplayText(correctedFreq);

                // When the exact value has no label, neighbors are tried in a fixed order: the
                // value rounded to two decimals plus 0.1, 0.2 and 0.3, then minus 0.1, 0.2 and
                // 0.3. Each try starts again from the rounded original, and the first non-empty
                // label wins, so 7100.1234 tries 7100.22, 7100.32, 7100.42, 7100.02, 7099.92 and
                // 7099.82.
                if (corrLabel == "")
                {
                    // Parses back the string made from freqX, using the current culture both when
                    // formatting and when parsing.
                    double adjFreq = Math.Round(Convert.ToDouble(correctedFreq), 2);
                    adjFreq = Math.Round(adjFreq + 0.1, 2);
                    corrLabel = BuildLookupDisplayText(String.Format("{0}", adjFreq));
                    if (corrLabel == "")
                    {
                        adjFreq = Math.Round(Convert.ToDouble(correctedFreq), 2);
                        adjFreq = Math.Round(adjFreq + 0.2, 2);
                        corrLabel = BuildLookupDisplayText(String.Format("{0}", adjFreq));
                    }
                    if (corrLabel == "")
                    {
                        adjFreq = Math.Round(Convert.ToDouble(correctedFreq), 2);
                        adjFreq = Math.Round(adjFreq + 0.3, 2);
                        corrLabel = BuildLookupDisplayText(String.Format("{0}", adjFreq));
                    }
                    if (corrLabel == "")
                    {
                        adjFreq = Math.Round(Convert.ToDouble(correctedFreq), 2);
                        adjFreq = Math.Round(adjFreq - 0.1, 2);
                        corrLabel = BuildLookupDisplayText(String.Format("{0}", adjFreq));
                    }
                    if (corrLabel == "")
                    {
                        adjFreq = Math.Round(Convert.ToDouble(correctedFreq), 2);
                        adjFreq = Math.Round(adjFreq - 0.2, 2);
                        corrLabel = BuildLookupDisplayText(String.Format("{0}", adjFreq));
                    }
                    if (corrLabel == "")
                    {
                        adjFreq = Math.Round(Convert.ToDouble(correctedFreq), 2);
                        adjFreq = Math.Round(adjFreq - 0.3, 2);
                        corrLabel = BuildLookupDisplayText(String.Format("{0}", adjFreq));
                    }
                }
                if (corrLabel != "")
                {
                    string hourCorrect = ct_CountryName + " = '" + correctedFreq + "'";
                    string ct_correct = "";
                    // The key is the label's text before its first colon when the label contains
                    // "UTC+", and otherwise the text before its first space. A label with neither
                    // leaves the key empty.
                    if (corrLabel.Contains("UTC+"))
                    {
                        ct_correct = corrLabel.Substring(0, corrLabel.IndexOf(':'));
                    }
                    else if (corrLabel.Contains(" "))
                    {
                        ct_correct = corrLabel.Substring(0, corrLabel.IndexOf(' '));
                    }
                    // Doubling single quotes keeps the key a valid string literal inside the
                    // DataTable.Select filter expression.
                    ct_correct = ct_correct.Replace("'", "''");
                    // The grid column is matched against the whole-number part of freqX as text;
                    // for example, freqX 7100.6 gives "7100". If that finds no rows, "7101" (floor
                    // of freqX + 1) is tried, and then "7098" (floor of freqX − 2).
                    string dif1Call = Convert.ToString(Math.Floor(freqX));
                    hourCorrect = ct_CountryName + " = '" + ct_correct + "' AND " + ct_GridLocation + " = '" + dif1Call + "'" + " ORDER BY " + ct_Call + " ASC";
                    DataRow[] callLocArray = deviceTable.Select(hourCorrect);
                    if (callLocArray.Count() == 0)
                    {
                        dif1Call = Convert.ToString(Math.Floor(freqX + 1));
                        hourCorrect = ct_CountryName + " = '" + ct_correct + "' AND " + ct_GridLocation + " = '" + dif1Call + "'" + " ORDER BY " + ct_Call + " ASC";
                        callLocArray = deviceTable.Select(hourCorrect);
                        if (callLocArray.Count() == 0)
                        {
                            dif1Call = Convert.ToString(Math.Floor(freqX - 2));
                            hourCorrect = ct_CountryName + " = '" + ct_correct + "' AND " + ct_GridLocation + " = '" + dif1Call + "'" + " ORDER BY " + ct_Call + " ASC";
                            callLocArray = deviceTable.Select(hourCorrect);
                        }
                    }
                    // Only the first matching row is used, and its columns 3, 0 and 2 are passed
                    // to ImportRecord in that order.
                    if (callLocArray.Count() != 0)
                    {
                        controller.ImportRecord(Convert.ToString(callLocArray[0][3]), Convert.ToString(callLocArray[0][0]), Convert.ToString(callLocArray[0][2]));

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs when a marker group changes. It reads the X position of the group's first marker
        /// and looks for a deviceTable row whose ct_CountryName column equals that position written
        /// as text.
        /// </summary>
        private void OnMarkerGroupChanged(object sender, EventArgs e)
        {
            WaterfallMarkerGroup mg;
            // The sender must be a WaterfallMarkerGroup held in displayArea.MarkerGroups. Another
            // type fails the cast, and a group not in the list gives index −1; either one throws
            // here, since this handler has no try block.
            mg = (WaterfallMarkerGroup)sender;
            int maxIndex = displayArea.MarkerGroups.IndexOf(mg);
            double corrFreq = displayArea.MarkerGroups[maxIndex].Markers[0].Position.X;
            string correctedFreq;
            string sqlString;
            DataRow[] callLocArray;

            // The match is textual, so the position must format exactly as it is stored; for
            // example, 7100.5 matches only "7100.5" as written under the current culture.
            correctedFreq = String.Format("{0}", corrFreq);
            sqlString = ct_CountryName + " = '" + correctedFreq + "'";
            callLocArray = deviceTable.Select(sqlString);
            if (callLocArray.Length != 0)
            {
                // Unlike the mouse path, this passes the marker's own formatted position as the
                // first ImportRecord argument, followed by columns 0 and 2 of the first match.
                controller.ImportRecord(correctedFreq, Convert.ToString(callLocArray[0][0]), Convert.ToString(callLocArray[0][2]));
            }
        }

        /// <summary>
        /// System.Timers handlers run off the UI thread, and RefreshMarkers moves itself onto the
        /// UI thread. The log-table markers are rebuilt only while the filtered table is not ready.
        /// </summary>
        private void OnRefreshTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!FilterForm.FilterTableReady)
            {
                RefreshMarkers("S1123");
            }
        }

        /// <summary>
        /// Complements OnRefreshTimerElapsed. Once the filtered table is ready, labels come from
        /// it, and all 105 marker groups are hidden through Invoke so the form's plot objects are
        /// changed on the UI thread.
        /// </summary>
        private void OnClearTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (FilterForm.FilterTableReady)
            {
                UpdateLabels("S1123");

                this.Invoke(new Action(() =>
                {
                    for (int i=0; i<105; i++)
                    {
                        this.displayArea.MarkerGroups[i].Visible = false;
                    }
                }));

            }
            else
            {
            }
        }

        /// <summary>
        /// Redraws the plot labels, with their channel 3 and 4 points, from a copy of
        /// FilterForm.FilteredTable. Called off the UI thread, it calls itself again through
        /// Invoke, which waits for the UI-thread run to finish. The tag argument is passed along
        /// but never read.
        /// </summary>
        private void UpdateLabels(string tag)
        {
            if (this.InvokeRequired)
            {
                object result = this.Invoke(new Action<string>(UpdateLabels), new object[] { tag });
            }
            else
            {
                try
                {
                    // Clearing both channels and blanking all 105 label names first means an
                    // unchecked box or an empty table leaves the plot with no labels at all.
                    SpectrumScope.Channels[4].Data.Clear();
                    SpectrumScope.Channels[3].Data.Clear();


                    for (int i = 0; i < 105; i++)
                    {
                        SpectrumScope.Labels[i].Name = "";
                    }
                    double max, min, range, dynOffset;
                    max = SpectrumScope.Zooming.YMax;
                    min = SpectrumScope.Zooming.YMin;
                    max = SpectrumScope.Zooming.YMax;
                    min = SpectrumScope.Zooming.YMin;
                    range = max - min;
                    // dynOffset is 15% of the visible Y span, and each label sits at max −
                    // dynOffset × 0.5 × vertOffset. With Y from 0 to 100, dynOffset is 15 and
                    // vertOffset cycles through 1, 3, 5 and 7, so labels land at 92.5, 77.5, 62.5
                    // and 47.5, then repeat.
                    dynOffset = range * 0.15;
                    if (enableAudioCheck.Checked)
                    {
                        DataRow dr1 = channelTable.NewRow();
                        channelTable = FilterForm.FilteredTable.Copy();
                        DataView view = channelTable.DefaultView;
                        view.Sort = ct_CallCountryName;
                        // Builds distinct rows over three columns, ordered by ct_CallCountryName,
                        // so column 0 holds the position value and column 1 the label text. Equal
                        // positions end up next to each other, which the prevVal check depends on.
                        DataTable uniqueCols = view.ToTable(true, ct_CallCountryName, ct_Labels, ct_CountryName);
                        if (uniqueCols.Rows.Count == 0)
                        {
                            return;
                        }
                        var countNum = 0;
                        var ttt_t1 = SpectrumScope.XAxis.Min.Tick.Value;
                        var ttt_t2 = SpectrumScope.XAxis.Max.Tick.Value;
                        ttt_t1 = SpectrumScope.XAxis.Min.Tick.Value;
                        ttt_t2 = SpectrumScope.XAxis.Max.Tick.Value;
                        var ttt_Offset = SpectrumScope.XAxis.Max.Value;
                        // sssDiv maps tick units onto a scale that ends at the axis maximum value.
                        // The point's X is then sssDiv × (position − first tick), divided by
                        // BufferLength / displayLimit.
                        double sssDiv = ttt_Offset / (ttt_t2 - ttt_t1);
                        double vertOffset = 1.0;
                        string prevVal = "";
                        DataRow[] myrow = uniqueCols.Select();
                        foreach (DataRow drow in myrow)
                        {
                            // Only positions strictly between the first and last tick values are
                            // drawn.
                            if (Convert.ToDouble(drow[0]) < ttt_t2)
                            {
                                if (Convert.ToDouble(drow[0]) > ttt_t1)
                                {
                                    // A row that repeats the previous position draws nothing, but
                                    // it still uses up a label slot and a height step, because
                                    // countNum and vertOffset advance for every in-range row.
                                    if (Convert.ToString(drow[0]) != prevVal)
                                    {
                                        double newVal = sssDiv * (Convert.ToDouble(Convert.ToString(drow[0])) - ttt_t1);
                                        newVal /= BufferLength / displayLimit;
                                        SpectrumScope.Labels[countNum].Position.X = Convert.ToDouble(Convert.ToString(drow[0]));
                                        double dynY = max - dynOffset * 0.5 * vertOffset;
                                        SpectrumScope.Labels[countNum].Position.Y = dynY;

                                        string drow1dStr = Convert.ToString(drow[1]);
                                        // The label text is prefixed with twice its length in
                                        // spaces; for example, a 4-character label gets 8 spaces.
                                        int spacesToAdd = drow1dStr.Length * 2;
                                        string spaceStr = "";
                                        for(int i=0; i< spacesToAdd; i++)
                                        {
                                            spaceStr = spaceStr + " ";
                                        }
                                        string endStr = spaceStr + drow1dStr;
                                        SpectrumScope.Labels[countNum].Name = endStr;
                                        SpectrumScope.Labels[countNum].Font.Color = Color.White;
                                        // Each label gets a channel 3 point half a step below it
                                        // and a channel 4 point at Y 0, both at the scaled X.
                                        SpectrumScope.Channels[3].Data.AddXYPoint(newVal, dynY - dynOffset * 0.5);
                                        SpectrumScope.Channels[4].Data.AddXYPoint(newVal, 0.0);
                                        prevVal = Convert.ToString(drow[0]);
                                    }
                                    countNum++;
                                    vertOffset += 2.0;
                                    // vertOffset steps through 1, 3, 5 and 7; the next step, 9,
                                    // exceeds 8 and resets it to 1.
                                    if (vertOffset > 8)
                                    {
                                        vertOffset = 1.0;
                                    }
                                }
                            }
                            // Stops at 105 because only label indexes 0 to 104 are written.
                            if (countNum == 105)
                            {
                                break;
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Rebuilds markers and labels from a fresh copy of MainForm2.LogTable, and that copy also
        /// becomes deviceTable for the mouse and marker handlers. If needed, the method calls
        /// itself again on the UI thread through Invoke, which waits for that run to finish.
        /// </summary>
        private void RefreshMarkers(string tag)
        {
            // first exit the Function if the control is being deleted
            if ((isClosing == false && this.IsHandleCreated) && !this.IsDisposed)
            {
                if (this.InvokeRequired)
                {
                    object result = this.Invoke(new Action<string>(RefreshMarkers), new object[] { tag });
                }
                else
                {
                    try
                    {
                        SpectrumScope.Channels[4].Data.Clear();
                        SpectrumScope.Channels[3].Data.Clear();

                        for (int i = 0; i < 105; i++)
                        {
                            SpectrumScope.Labels[i].Name = "";
                        }
                        double max, min, range, dynOffset;
                        max = SpectrumScope.Zooming.YMax;
                        min = SpectrumScope.Zooming.YMin;
                        max = SpectrumScope.Zooming.YMax;
                        min = SpectrumScope.Zooming.YMin;
                        range = max - min;
                        dynOffset = range * 0.15;
                        if (enableAudioCheck.Checked)
                        {
                            // Replacing deviceTable here changes what OnChartMouseMove and
                            // OnMarkerGroupChanged query on their next run.
                            deviceTable = new DataTable();
                            DataRow dr1 = deviceTable.NewRow();
                            deviceTable = MainForm2.LogTable.Copy();
                            DataView view = deviceTable.DefaultView;
                            view.Sort = ct_GridLocation;
                            // The distinct table's columns are call (0), grid (1), distance (2)
                            // and azimuth (3). Column 1 is parsed below as the plot position, and
                            // column 3 picks the color.
                            DataTable uniqueCols = view.ToTable(true, ct_Call, ct_GridLocation, ct_Distance, ct_Azimuth);
                            string newCallFilt1;
                            newCallFilt1 = GetModeName(Band);
                            // Keeps only rows whose grid column equals GetModeName(Band) as text.
                            // A null name becomes an empty string, and quotes are doubled to fit
                            // the filter syntax.
                            string newCountryFilt = ct_GridLocation + " = '" + (newCallFilt1 ?? "").Replace("'", "''") + "'";
                            DataRow[] myrow = uniqueCols.Select(newCountryFilt);
                            // With no matching rows every marker is hidden and this returns
                            // early.
                            if (myrow.Count() == 0)
                            {
                                for (int i = 0; i < 105; i++)
                                {
                                    displayArea.MarkerGroups[i].Visible = false;
                                }
                                return;
                            }
                            var countNum = 0;
                            var ttt_t1 = SpectrumScope.XAxis.Min.Tick.Value;
                            var ttt_t2 = SpectrumScope.XAxis.Max.Tick.Value;
                            ttt_t1 = SpectrumScope.XAxis.Min.Tick.Value;
                            ttt_t2 = SpectrumScope.XAxis.Max.Tick.Value;
                            var ttt_Offset = SpectrumScope.XAxis.Max.Value;
                            var ttt_Ofset = SpectrumScope.XAxis.Min.Value;
                            double sssDiv = ttt_Offset / (ttt_t2 - ttt_t1);
                            double vertOffset = 1.0;
                            string prevVal = "";
                            int graphWidth = this.SpectrumScope.Width;
                            float rangeLength = (float)SpectrumScope.XAxis.Max.Tick.Value - (float)SpectrumScope.XAxis.Min.Tick.Value;
                            float zoomGraph = (float)SpectrumScope.XAxis.Zooming.Max - (float)SpectrumScope.XAxis.Zooming.Min;
                            int xZoom = Convert.ToInt32(rangeLength / zoomGraph);
                            foreach (DataRow drow in myrow)
                            {
                                if (Convert.ToDouble(Convert.ToString(drow[1])) < ttt_t2)
                                {
                                    if (Convert.ToDouble(Convert.ToString(drow[1])) > ttt_t1)
                                    {
                                        // Every in-range row, duplicates included, gets its own
                                        // marker group at its position with Y 500 and size 5; the
                                        // group is shown only after its color is set.
                                        displayArea.MarkerGroups[countNum].Markers[0].Position.X = Convert.ToDouble(Convert.ToString(drow[1]));
                                        displayArea.MarkerGroups[countNum].Markers[0].Position.Y = 500;
                                        displayArea.MarkerGroups[countNum].Size = 5;
                                        
                                        // Label text and channel points are written only when this
                                        // row's position differs from the previous row's.
                                        if (Convert.ToString(drow[1]) != prevVal)
                                        {
                                            float fillVert = rangeLength / (float)frequencies.Count();
                                            
                                            double newVal = sssDiv * (Convert.ToDouble(Convert.ToString(drow[1])) - ttt_t1);
                                            newVal /= BufferLength / displayLimit;
                                            SpectrumScope.Labels[countNum].Position.X = Convert.ToDouble(Convert.ToString(drow[1]));
                                            double dynY = max - dynOffset * 0.5 * vertOffset;
                                            SpectrumScope.Labels[countNum].Position.Y = dynY;
                                            string callSign = Convert.ToString(drow[0]);
                                            int spacesToAdd = callSign.Length * 2;
                                            string spaceStr = "";
                                            for (int i = 0; i < spacesToAdd; i++)
                                            {
                                                spaceStr = spaceStr + " ";
                                            }
                                            string endStr = spaceStr + callSign;
                                            SpectrumScope.Labels[countNum].Name = endStr;
                                            // With autoSweeping, the first pair of points uses
                                            // ScaleToRange over 850 units; otherwise it uses the
                                            // sssDiv mapping. For example, ticks 7000 to 7300 and
                                            // a position of 7150 give 425 when sweeping.
                                            if(autoSweeping)
                                            {
                                                newVal = ScaleToRange(Convert.ToDouble(drow[1]), ttt_t1, ttt_t2, 850);
                                                SpectrumScope.Channels[3].Data.AddXYPoint(newVal, dynY - dynOffset * 0.5);
                                                SpectrumScope.Channels[4].Data.AddXYPoint(newVal, 0.0);
                                            }
                                            else
                                            {
                                                SpectrumScope.Channels[3].Data.AddXYPoint(newVal, dynY - dynOffset * 0.5);
                                                SpectrumScope.Channels[4].Data.AddXYPoint(newVal, 0.0);
                                            }
                                            // Channels 3 and 4 also get a point at the
                                            // ScaleToRange position in both cases, so each new
                                            // position adds two points to each channel.
                                            double newVal1 = ScaleToRange(Convert.ToDouble(drow[1]), ttt_t1, ttt_t2, 850);
                                            SpectrumScope.Channels[3].Data.AddXYPoint(newVal1, dynY - dynOffset * 0.5);
                                            SpectrumScope.Channels[4].Data.AddXYPoint(newVal1, 0.0);
                                            prevVal = Convert.ToString(drow[1]);
                                        }
                                        string beamHeading = Convert.ToString(drow[3]);
                                        // The color comes from the azimuth text: "N NE", "NE E"
                                        // and "E SE" each have their own color, while "SE S" and
                                        // any other value share colorQuaternary. The marker and
                                        // its label always use the same color.
                                        switch (beamHeading)
                                        {
                                            case "N NE":
                                                displayArea.MarkerGroups[countNum].Brush.Color = colorPrimary;
                                                SpectrumScope.Labels[countNum].Font.Color = colorPrimary;
                                                break;
                                            case "NE E":
                                                displayArea.MarkerGroups[countNum].Brush.Color = colorSecondary;
                                                SpectrumScope.Labels[countNum].Font.Color = colorSecondary;
                                                break;
                                            case "E SE":
                                                displayArea.MarkerGroups[countNum].Brush.Color = colorTertiary;
                                                SpectrumScope.Labels[countNum].Font.Color = colorTertiary;
                                                break;
                                            case "SE S":
                                                displayArea.MarkerGroups[countNum].Brush.Color = colorQuaternary;
                                                SpectrumScope.Labels[countNum].Font.Color = colorQuaternary;
                                                break;
                                            default:
                                                displayArea.MarkerGroups[countNum].Brush.Color = colorQuaternary;
                                                SpectrumScope.Labels[countNum].Font.Color = colorQuaternary;
                                                break;
                                        }
                                        displayArea.MarkerGroups[countNum].Visible = true;
                                        countNum++;
                                        vertOffset += 2.0;
                                        if (vertOffset > 8)
                                        {
                                            vertOffset = 1.0;
                                        }
                                    }
                                }
                                // Stops at the 105 marker groups and labels that exist.
                                if (countNum == 105)
                                {
                                    break;
                                }
                            }
                            // Hides any groups left over from an earlier refresh that had more
                            // in-range rows.
                            for(int i = countNum; i<105; i++)
                            {
                                displayArea.MarkerGroups[i].Visible = false;
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }


        // LINEAR INTERPOLATION TO TRANSLATE BETWEEN TWO COORDINATE SYSTEMS
        public static double ScaleToRange(double value, double rangeMin, double rangeMax, int width)
        {
            // Maps value linearly from [rangeMin, rangeMax] onto [0, width]; values outside the
            // range fall below 0 or above width. Equal bounds divide by zero and give infinity or
            // NaN.
            return ((value - rangeMin) / (rangeMax - rangeMin)) * width;
        }
    }
}

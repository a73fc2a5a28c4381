/*
 * Turns a buffer of spectrum levels into plotted traces and waterfall rows, and maps mouse actions
 * on the plot to frequencies and stored records. Each plot path pairs the levels with 1-based
 * indices and shrinks them with DownsampleLttb to a target point count. It writes the result to
 * scope channel 0 and the baseline to channel 1 and, when clearBuffers is set, folds it into a
 * peak-hold array shown on channel 2. The mouse handlers turn the cursor position into axis units
 * from the current zoom range, look up a label with BuildLabelText and matching rows in
 * markerTable, and pass the first row found to radio.ImportRecord.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Mitov.PlotLab;
using ElmeLix.Properties;

#endregion

namespace RadioControl
{
    public partial class SpectrumForm : Form
    {
        #region State

        /// <summary>
        /// Feeds one incoming buffer to both the scope and the waterfall, reduced to binWidth2
        /// points so that the scope trace and the waterfall row have the same width.
        /// </summary>
        private void UpdateWaterfallFromInput(double[] binValues)
        {

            // Returns before anything is plotted or added to the waterfall when the configured
            // connection type equals this stored string.
            if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021)) return;

            // Item1 holds the level and Item2 the 1-based bin index, which DownsampleLttb uses as
            // the Y and X coordinates; binValues must hold at least BufferLength entries.
            var points = new List<Tuple<double, double>>();
            for (var index = 0; index < BufferLength; index++) {
                points.Add(new Tuple<double, double>(binValues[index],
                    index + 1));
            }

            // With 1024 input points and binWidth2 of 256, DownsampleLttb returns 256 points: the
            // first, the last and one from each of 254 buckets.
            var sampled = DownsampleLttb(points, Convert.ToInt32(binWidth2));
            DecimatedValues = sampled.Select(point => point.Item1).ToArray();

            PlotScope.Channels[0].Data.SetYData(DecimatedValues, 0u, Convert.ToUInt32(binWidth2));
            PlotScope.Channels[1].Data.SetYData(BaselineValues, 0u, Convert.ToUInt32(binWidth2));

            // On the first buffer after fourierConfigured is set, the waterfall is cleared and
            // prefilled with sampleCount rows of the baseline, so the history starts flat rather
            // than empty; resetting the flag makes this run once.
            if (fourierConfigured) {
                ((BasicWaterfallData)waterfall.Data).Clear();
                for (var row = 0; row < sampleCount; row++) {
                    ((BasicWaterfallData)waterfall.Data).AddData(BaselineValues, 0, binWidth2);
                }

                fourierConfigured = false;
            }

            ((BasicWaterfallData)waterfall.Data).AddData(DecimatedValues, 0, binWidth2);

            // The peak-hold update runs only while clearBuffers is set, so the held trace on
            // channel 2 freezes when it is cleared.
            if (clearBuffers) {
                UpdatePeakHold(DecimatedValues, Convert.ToUInt32(binWidth2));
            }
        }

        /// <summary>
        /// Raises each held value to the new level plus 5 wherever the new level comes within 5 of
        /// it. With a held value of 20, a level of 18 moves it to 23 and a level of 12 leaves it at
        /// 20, so once set, a held value only rises.
        /// </summary>
        private void UpdatePeakHold(double[] values, uint length)
        {
            for (var index = 0;
                index < length;
                index++) {
                if (values[index] > PeakHoldHalf[index] - 5) {
                    PeakHoldHalf[index] = values[index] + 5;
                }
            }

            PlotScope.Channels[2].Data.SetYData(PeakHoldHalf, 0u, length);
        }

        /// <summary>
        /// Gives the same pipeline as the waterfall path but reads InputValues and keeps half of
        /// BufferLength points; with a BufferLength of 1024, that is 512.
        /// </summary>
        private void PlotHalfResolution()
        {
            var points = new List<Tuple<double, double>>();
            for (var index = 0; index < BufferLength; index++) {
                points.Add(new Tuple<double, double>(InputValues[index], index + 1));
            }

            // BufferLength / 2 is integer division, so an odd length drops the remainder, for
            // example 1025 gives 512 points.
            var sampled = DownsampleLttb(points, Convert.ToInt32(BufferLength / 2));
            DecimatedValues = sampled.Select(point => point.Item1).ToArray();

            PlotScope.Channels[0].Data.SetYData(DecimatedValues, 0u, BufferLength / 2);
            PlotScope.Channels[1].Data.SetYData(BaselineValues, 0u, BufferLength / 2);

            if (clearBuffers) {
                UpdatePeakHoldHalf(DecimatedValues, BufferLength / 2);
            }
        }

        /// <summary>
        /// Keeps a quarter of BufferLength points (256 of 1024) and folds them into the
        /// quarter-size peak buffer.
        /// </summary>
        private void PlotQuarterResolution()
        {
            var points = new List<Tuple<double, double>>();
            for (var index = 0; index < BufferLength; index++) {
                points.Add(new Tuple<double, double>(InputValues[index], index + 1));
            }

            var sampled = DownsampleLttb(points, Convert.ToInt32(BufferLength / 4));
            DecimatedValues = sampled.Select(point => point.Item1).ToArray();

            PlotScope.Channels[0].Data.SetYData(DecimatedValues, 0u, BufferLength / 4);
            PlotScope.Channels[1].Data.SetYData(BaselineValues, 0u, BufferLength / 4);

            if (clearBuffers) {
                UpdatePeakHoldQuarter(DecimatedValues, BufferLength / 4);
            }
        }

        /// <summary>
        /// Keeps an eighth of BufferLength points (128 of 1024) and folds them into the eighth-size
        /// peak buffer.
        /// </summary>
        private void PlotEighthResolution()
        {
            var points = new List<Tuple<double, double>>();
            for (var index = 0; index < BufferLength; index++) {
                points.Add(new Tuple<double, double>(InputValues[index], index + 1));
            }

            var sampled = DownsampleLttb(points, Convert.ToInt32(BufferLength / 8));
            DecimatedValues = sampled.Select(point => point.Item1).ToArray();

            PlotScope.Channels[0].Data.SetYData(DecimatedValues, 0u, BufferLength / 8);
            PlotScope.Channels[1].Data.SetYData(BaselineValues, 0u, BufferLength / 8);

            if (clearBuffers) {
                UpdatePeakHoldEighth(DecimatedValues, BufferLength / 8);
            }
        }

        /// <summary>
        /// Each peak-hold variant treats a zero first element as "not yet started": it copies the
        /// new values in as they are, with no offset of 5. Later calls apply the raise-by-5 rule
        /// element by element.
        /// </summary>
        private void UpdatePeakHoldFull(double[] values, uint length)
        {
            // A held value that lands exactly on 0 at index 0 sends the next call back to the
            // plain copy.
            if (PeakHoldFull[0] != 0) {
                for (var index = 0; index < BufferLength; index++) {
                    if (values[index] > PeakHoldFull[index] - 5) {
                        PeakHoldFull[index] = values[index] + 5;
                    }
                }
            } else {
                // The copy needs values and PeakHoldFull to hold at least BufferLength entries
                // each, or Array.Copy throws.
                Array.Copy(values, PeakHoldFull, BufferLength);
            }

            PlotScope.Channels[2].Data.SetYData(PeakHoldFull, 0u, BufferLength);
        }

        /// <summary>
        /// Works on the first BufferLength / 2 entries of PeakHoldHalf, the same array
        /// UpdatePeakHold raises without the first-call copy.
        /// </summary>
        private void UpdatePeakHoldHalf(double[] values, uint length)
        {
            if (PeakHoldHalf[0] != 0) {
                for (var index = 0; index < BufferLength / 2; index++) {
                    if (values[index] > PeakHoldHalf[index] - 5) {
                        PeakHoldHalf[index] = values[index] + 5;
                    }
                }
            } else {
                Array.Copy(values, PeakHoldHalf, BufferLength / 2);
            }

            PlotScope.Channels[2].Data.SetYData(PeakHoldHalf, 0u, BufferLength / 2);
        }

        /// <summary>
        /// Keeps the quarter-resolution held trace in AverageBuffer, using the same first-copy then
        /// raise-by-5 rule as the other variants.
        /// </summary>
        private void UpdatePeakHoldQuarter(double[] values, uint length)
        {
            if (AverageBuffer[0] != 0) {
                for (var index = 0; index < BufferLength / 4; index++) {
                    if (values[index] > AverageBuffer[index] - 5) {
                        AverageBuffer[index] = values[index] + 5;
                    }
                }
            } else {
                Array.Copy(values, AverageBuffer, BufferLength / 4);
            }

            PlotScope.Channels[2].Data.SetYData(AverageBuffer, 0u, BufferLength / 4);
        }

        /// <summary>
        /// Keeps the eighth-resolution held trace in PeakBuffer, over BufferLength / 8 entries.
        /// </summary>
        private void UpdatePeakHoldEighth(double[] values, uint length)
        {
            if (PeakBuffer[0] != 0) {
                for (var index = 0; index < BufferLength / 8; index++) {
                    if (values[index] > PeakBuffer[index] - 5) {
                        PeakBuffer[index] = values[index] + 5;
                    }
                }
            } else {
                Array.Copy(values, PeakBuffer, BufferLength / 8);
            }

            PlotScope.Channels[2].Data.SetYData(PeakBuffer, 0u, BufferLength / 8);
        }

        #endregion

        /// <summary>
        /// Largest-Triangle-Three-Buckets downsampling: it keeps the first and last points and
        /// picks one point from each of threshold - 2 equal buckets between them. That point is the
        /// one forming the largest triangle with the previously kept point and the average of the
        /// next bucket.
        /// </summary>
        public static IEnumerable<Tuple<double, double>> DownsampleLttb(List<Tuple<double, double>> data, int threshold)
        {
            var count = data.Count;
            // A threshold of 0, or one at least as large as the input, returns the input list
            // itself rather than a copy.
            if (threshold >= count || threshold == 0)
                return data;

            var sampled = new List<Tuple<double, double>>(threshold);
            // The first and last points sit outside the buckets, so count - 2 points are spread
            // over threshold - 2 buckets; with 1024 points and a threshold of 256, each bucket
            // spans about 4.024 points.
            var bucketSize = (double)(count - 2) / (threshold - 2);
            var pointIndex = 0;
            var maxAreaPoint = new Tuple<double, double>(0, 0);
            var nextPointIndex = 0;
            sampled.Add(data[pointIndex]);
            for (var bucket = 0; bucket < threshold - 2; bucket++) {
                var avgFirst = 0d;
                var avgSecond = 0d;

                // The averaging range is the bucket after the current one. For bucket 0 with a
                // size of 4.024 it covers indices 5 to 8, while the candidates at 209 cover
                // indices 1 to 4.
                var avgRangeStart = (int)(Math.Floor((bucket + 1) * bucketSize) + 1);
                var avgRangeEnd = (int)(Math.Floor((bucket + 2) * bucketSize) + 1);
                // Clamping to count keeps the last bucket's look-ahead range inside the list, so
                // the final point is never averaged past the end.
                avgRangeEnd = avgRangeEnd < count ? avgRangeEnd : count;
                var avgRangeLength = avgRangeEnd - avgRangeStart;
                for (; avgRangeStart < avgRangeEnd; avgRangeStart++) {
                    avgFirst += data[avgRangeStart].Item1;
                    avgSecond += data[avgRangeStart].Item2;
                }
                avgSecond /= avgRangeLength;
                avgFirst /= avgRangeLength;

                var rangeStart = (int)(Math.Floor(bucket * bucketSize) + 1);
                var rangeEnd = (int)(Math.Floor((bucket + 1) * bucketSize) + 1);
                var pointFirst = data[pointIndex].Item1;
                var pointSecond = data[pointIndex].Item2;
                var maxArea = -1d;

                for (; rangeStart < rangeEnd; rangeStart++) {
                    // Item2 (the index) is the X coordinate and Item1 (the level) the Y
                    // coordinate in the triangle area formula; changing it changes which point
                    // each bucket keeps.
                    var area =
                        Math.Abs((pointSecond - avgSecond) *
                                 (data[rangeStart].Item1 - pointFirst) -
                                 (pointSecond - data[rangeStart].Item2) * (avgFirst -
                                                                           pointFirst)) * 0.5;
                    // The strict comparison keeps the earliest point on equal areas; starting
                    // maxArea at -1 makes sure a point is chosen even when every area is zero.
                    if (area > maxArea) {
                        maxArea = area;
                        maxAreaPoint = data[rangeStart];
                        nextPointIndex = rangeStart;
                    }
                }

                sampled.Add(maxAreaPoint);
                // The chosen point becomes the fixed corner of the next bucket's triangles, so
                // each pick depends on the one before it.
                pointIndex = nextPointIndex;
            }

            sampled.Add(data[count - 1]);
            return sampled;
        }

        /// <summary>
        /// Moves marker 0 of marker group 1 to the cursor, converting pixels to axis units from the
        /// current zoom range. For example, with a width of 878 and an X range of 0 to 2000, the
        /// scale is 2000 / 800 = 2.5, so cursor X 155 maps to (155 - 55) * 2.5 = 250.
        /// </summary>
        private void OnMouseMoveUpdateMarker(object sender, MouseEventArgs e)
        {
            if (!crosshairEnabled) return;

            var cursor = PlotScope.PointToClient(MousePosition);
            double plotWidth = PlotScope.Size.Width - 78;
            double plotHeight = PlotScope.Size.Height - 39;
            var xRange = PlotScope.XAxis.Zooming.Max - PlotScope.XAxis.Zooming.Min;
            var yRange = PlotScope.YAxis.Zooming.Max - PlotScope.YAxis.Zooming.Min;
            var xScale = xRange / plotWidth;
            var yScale = yRange / plotHeight;

            PlotScope.MarkerGroups[1].Markers[0].Position.
                X = (cursor.X - 55) * xScale +
                    PlotScope.XAxis.Zooming.Min;

            // Screen Y grows downward, so the value is measured down from the top of the Y zoom
            // range.
            PlotScope.MarkerGroups[1].Markers[0].Position.
                Y = PlotScope.YAxis.Zooming.Max -
                    (cursor.Y - 30) * yScale;
        }

        /// <summary>
        /// Shows, at the waterfall's mouse hit point, the label for the frequency under the cursor,
        /// or the bare formatted frequency when BuildLabelText returns an empty string.
        /// </summary>
        private void ShowHoverLabel(object sender, MouseEventArgs e)
        {
            var cursor = PlotScope.PointToClient(MousePosition);
            // The width offset here is 80, while the marker handler uses 78, so the two handlers
            // map the same cursor to slightly different X values.
            double plotWidth = PlotScope.Size.Width - 80;
            double plotHeight = PlotScope.Size.Height - 39;
            var xRange = PlotScope.XAxis.Zooming.Max - PlotScope.XAxis.Zooming.Min;
            var yRange = PlotScope.YAxis.Zooming.Max - PlotScope.YAxis.Zooming.Min;
            var xScale = xRange / plotWidth;
            var yScale = yRange / plotHeight;

            var frequency = PlotScope.XAxis.Zooming.Min +
                            xScale * (cursor.X - 55);

            var frequencyText = string.Format(EmbeddedStrings.ReadString(158798), frequency);
            var label = BuildLabelText(frequencyText);
            if (label == "") {
                label = frequencyText;
            }

            ((BasicWaterfall)waterfall).Highlighting.MouseHitPoint.PointLabel.Text = label;
        }

        private void HookDisplayClick()
        {
            displayControl.Click += OnDisplayClick;
        }

        /// <summary>
        /// On a click, finds a label for the frequency under the cursor, then looks up a
        /// markerTable row for it and passes that row's columns 3, 0 and 2 to radio.ImportRecord.
        /// </summary>
        private void OnDisplayClick(object sender, EventArgs e)
        {
            try {
                var cursor = PlotScope.PointToClient(MousePosition);
                double plotWidth = PlotScope.Size.Width - 80;
                double plotHeight = PlotScope.Size.Height - 39;
                var xRange = PlotScope.XAxis.Zooming.Max - PlotScope.XAxis.Zooming.Min;
                var yRange = PlotScope.YAxis.Zooming.Max - PlotScope.YAxis.Zooming.Min;
                var xScale = xRange / plotWidth;
                var yScale = yRange / plotHeight;

                var frequency = PlotScope.XAxis.Zooming.Min +
                                xScale * (cursor.X - 55);

                var frequencyText = string.Format(EmbeddedStrings.ReadString(158798), frequency);
                var label = BuildLabelText(frequencyText);
                if (label == "") {
                    var rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                    rounded = Math.Round(rounded + .1, 2);
                    label =
                        BuildLabelText(string.Format(EmbeddedStrings.ReadString(158798), rounded));

                    if (label == "") {
                        rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                        rounded = Math.Round(rounded + .2, 2);
                        label =
                            BuildLabelText(string.Format(EmbeddedStrings.ReadString(158798), rounded));
                    }

                    if (label == "") {
                        rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                        rounded = Math.Round(rounded + .3, 2);
                        label =
                            BuildLabelText(string.Format(EmbeddedStrings.ReadString(158798), rounded));
                    }

                    if (label == "") {
                        rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                        rounded = Math.Round(rounded - .1, 2);
                        label =
                            BuildLabelText(string.Format(EmbeddedStrings.ReadString(158798), rounded));
                    }

                    if (label == "") {
                        rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                        rounded = Math.Round(rounded - .2, 2);
                        label =
                            BuildLabelText(string.Format(EmbeddedStrings.ReadString(158798), rounded));
                    }

                    if (label == "") {
                        rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                        rounded = Math.Round(rounded - .3, 2);
                        label =
                            BuildLabelText(string.Format(EmbeddedStrings.ReadString(158798), rounded));
                    }
                }

                if (label != "") {
                    string filter = EmbeddedStrings.ReadString(73022) + frequencyText + EmbeddedStrings.ReadString(73039);

                    // The part of the label before its first colon or first space, depending on
                    // which stored marker text it contains, becomes part of the row filter. An
                    // empty prefix is used when it contains neither.
                    var prefix = "";
                    if (label.Contains(EmbeddedStrings.ReadString(11169))) {
                        prefix = label.Substring(0, label.IndexOf(':'));
                    } else if (label.Contains(EmbeddedStrings.ReadString(17674))) {
                        prefix = label.Substring(0, label.IndexOf(' '));
                    }

                    // The whole-number part of the frequency is tried first, then one above it,
                    // then two below; a frequency of 7074.6 tries 7074, 7075 and then 7072.
                    var bucket = Convert.ToString(Math.Floor(frequency));

                    filter = EmbeddedStrings.ReadString(158813) + prefix +
                             EmbeddedStrings.ReadString(158830) + bucket + EmbeddedStrings.ReadString(106581);

                    var rows = markerTable.Select(filter);

                    if (rows.Count() == 0) {
                        bucket = Convert.ToString(Math.Floor(frequency + 1));
                        filter = EmbeddedStrings.ReadString(158813) + prefix + EmbeddedStrings.ReadString(158830) + bucket +
                                 EmbeddedStrings.ReadString(106581);
                        rows = markerTable.Select(filter);
                        if (rows.Count() == 0) {
                            bucket = Convert.ToString(Math.Floor(frequency - 2));
                            filter = EmbeddedStrings.ReadString(158813) + prefix + EmbeddedStrings.ReadString(158830) + bucket +
                                     EmbeddedStrings.ReadString(106581);
                            rows = markerTable.Select(filter);
                        }
                    }

                    // When several rows match, only the first is imported.
                    if (rows.Count() != 0) {
                        radio.ImportRecord(Convert.ToString(rows.ElementAt(0)[3]),
                            Convert.ToString(rows.ElementAt(0)[0]), Convert.ToString(rows.ElementAt(0)[2]));
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// When a waterfall marker group changes, formats its first marker's X position and imports
        /// the first markerTable row that matches. The sender must be a WaterfallMarkerGroup, or
        /// the cast throws.
        /// </summary>
        private void OnMarkerGroupChanged(object sender, EventArgs e)
        {
            var group = (WaterfallMarkerGroup)sender;
            var groupIndex = displayControl.MarkerGroups.IndexOf(group);
            double position = displayControl.MarkerGroups[groupIndex].Markers[0].Position.X;
            var frequencyText = string.Format(EmbeddedStrings.ReadString(158798), position);

            var filter = EmbeddedStrings.ReadString(73022) + frequencyText + EmbeddedStrings.ReadString(73039);

            var rows = markerTable.Select(filter);

            if (rows.Count() != 0) {
                radio.ImportRecord(frequencyText, Convert.ToString(rows.ElementAt(0)[0]),
                    Convert.ToString(rows.ElementAt(0)[2]));
            }
        }

        /// <summary>
        /// Each timer tick refreshes the markers unless FilterForm.FilterTableReady is set, in
        /// which case the tick does nothing.
        /// </summary>
        private void OnRefreshTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (FilterForm.FilterTableReady) return;

            UpdateMarkers(EmbeddedStrings.ReadString(67742));
        }
    }
}

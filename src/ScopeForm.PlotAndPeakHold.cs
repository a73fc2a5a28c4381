/*
 * Turns raw spectrum bytes into plotted levels, shrinks long series to fewer points, and keeps a
 * peak-hold trace on channel 2 of SpectrumScope. RefreshDisplay moves onto the UI thread and reads
 * convertedBytes under bufferLock. It maps each byte to a level and smooths it through processor.
 * It then feeds the spectrum channels, the waterfall and peak hold. The Plot methods pair each
 * value with its 1-based index and pass the list to DownsampleLttb, and the Half, Quarter and
 * Eighth variants keep peaks in sampleBuffer, WaterfallBuffer and SmoothedBuffer.
 * resetFilterPending and clearWaterfallPending are cleared once acted on, so each takes effect for
 * one frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class ScopeForm : Form
	{
		private void RefreshDisplay()
		{
			// From another thread the method reposts itself with BeginInvoke and returns at once,
			// so the chart controls are only touched on the UI thread.
			if (InvokeRequired)
			{
				BeginInvoke(new Action(RefreshDisplay));
			}
			else
			{
				byte[] bytes;
				// Only the array reference is read under the lock, and the loop below reads the
				// array after the lock is released; with no converted data nothing is drawn.
				lock (bufferLock)
				{
					if (convertedBytes == null) return;
					bytes = convertedBytes;
				}
				uint length = (uint)bytes.Length;
				double[] levels = new double[length];
				double[] baseline = new double[length];
				double scale = 0.3;
				double offset = 30.0;
				// Inverts and scales each byte: byte 0 gives 255 * 0.3 + 30 = 106.5, and byte 255
				// gives 30.0.
				for (int i = 0; i < bytes.Length; i++)
					levels[i] = (255 - bytes[i]) * scale + offset;

				// A pending reset reapplies averagingCount as the window size and smooths with
				// true once; the flag is then cleared, so later frames pass false.
				if (resetFilterPending)
				{
					processor.WindowSize = averagingCount;
					levels = processor.Smooth(levels, true);
					resetFilterPending = false;
				}
				else
				{
					levels = processor.Smooth(levels, false);
				}

				// The spectrum channels are set here only for this connection type, and
				// PlotLttbSeries returns early for the same type, so the two paths never both draw
				// channels 0 and 1.
				if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
				{
					SpectrumScope.Channels[0].Data.SetYData(levels, 0, length);
					SpectrumScope.Channels[1].Data.SetYData(baseline, 0, length);
				}

				// A cleared waterfall is refilled with waterfallRowCount rows of SpectrumData
				// before the new line is added.
				if (clearWaterfallPending)
				{
					waterfall.Data.Clear();
					for (int row = 0; row < waterfallRowCount; row++)
						waterfall.Data.AddData(SpectrumData, 0, length);
					clearWaterfallPending = false;
				}

				if (buffersReady)
					UpdatePeakHold(levels, Convert.ToUInt32(levels.Length));

				waterfall.Data.AddData(levels, 0, 1024);
			}
		}

		private void PlotLttbSeries(double[] values)
		{
			if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
				return;

			List<Tuple<double, double>> points = new List<Tuple<double, double>>();
			// Item1 holds the value and Item2 the index, the order DownsampleLttb's area formula
			// reads; values needs at least BufferLength entries.
			for (int i = 0; i < BufferLength; i++)
				points.Add(new Tuple<double, double>(values[i], i + 1));

			// When displayLimit is 0 or not below BufferLength, DownsampleLttb hands back the
			// points unchanged.
			IEnumerable<Tuple<double, double>> reduced = DownsampleLttb(points, Convert.ToInt32(displayLimit));
			resampledY = reduced.Select(p => p.Item1).ToArray();
			SpectrumScope.Channels[0].Data.SetYData(resampledY, 0, Convert.ToUInt32(displayLimit));
			SpectrumScope.Channels[1].Data.SetYData(SpectrumData, 0, Convert.ToUInt32(displayLimit));

			if (clearWaterfallPending)
			{
				waterfall.Data.Clear();
				for (int row = 0; row < waterfallRowCount; row++)
					waterfall.Data.AddData(SpectrumData, 0, displayLimit);
				clearWaterfallPending = false;
			}

			waterfall.Data.AddData(resampledY, 0, displayLimit);

			if (buffersReady)
				UpdatePeakHold(resampledY, Convert.ToUInt32(displayLimit));
		}

		/// <summary>
		/// A held point is raised to level + 5 whenever the new level comes within 5 of it: held 50
		/// and level 46 gives 51, while level 44 leaves 50, so held values never fall here.
		/// </summary>
		private void UpdatePeakHold(double[] levels, uint count)
		{
			for (int i = 0; i < count; i++)
			{
				if (levels[i] > sampleBuffer[i] - 5.0)
					sampleBuffer[i] = levels[i] + 5.0;
			}
			SpectrumScope.Channels[2].Data.SetYData(sampleBuffer, 0, count);
		}

		private void PlotHalfResolution()
		{
			List<Tuple<double, double>> points = new List<Tuple<double, double>>();
			for (int i = 0; i < BufferLength; i++)
				points.Add(new Tuple<double, double>(rawY[i], i + 1));

			IEnumerable<Tuple<double, double>> reduced = DownsampleLttb(points, Convert.ToInt32(BufferLength / 2u));
			resampledY = reduced.Select(p => p.Item1).ToArray();
			SpectrumScope.Channels[0].Data.SetYData(resampledY, 0, BufferLength / 2u);
			SpectrumScope.Channels[1].Data.SetYData(SpectrumData, 0, BufferLength / 2u);

			if (buffersReady)
				UpdatePeakHoldHalf(resampledY, BufferLength / 2u);
		}

		private void PlotQuarterResolution()
		{
			List<Tuple<double, double>> points = new List<Tuple<double, double>>();
			for (int i = 0; i < BufferLength; i++)
				points.Add(new Tuple<double, double>(rawY[i], i + 1));

			IEnumerable<Tuple<double, double>> reduced = DownsampleLttb(points, Convert.ToInt32(BufferLength / 4u));
			resampledY = reduced.Select(p => p.Item1).ToArray();
			SpectrumScope.Channels[0].Data.SetYData(resampledY, 0, BufferLength / 4u);
			SpectrumScope.Channels[1].Data.SetYData(SpectrumData, 0, BufferLength / 4u);

			if (buffersReady)
				UpdatePeakHoldQuarter(resampledY, BufferLength / 4u);
		}

		private void PlotEighthResolution()
		{
			List<Tuple<double, double>> points = new List<Tuple<double, double>>();
			for (int i = 0; i < BufferLength; i++)
				points.Add(new Tuple<double, double>(rawY[i], i + 1));

			IEnumerable<Tuple<double, double>> reduced = DownsampleLttb(points, Convert.ToInt32(BufferLength / 8u));
			resampledY = reduced.Select(p => p.Item1).ToArray();
			SpectrumScope.Channels[0].Data.SetYData(resampledY, 0, BufferLength / 8u);
			SpectrumScope.Channels[1].Data.SetYData(SpectrumData, 0, BufferLength / 8u);

			if (buffersReady)
				UpdatePeakHoldEighth(resampledY, BufferLength / 8u);
		}

		/// <summary>
		/// A zero first element marks an empty buffer, which is filled by a plain copy with no +5
		/// margin; after that the same within-5 rule as UpdatePeakHold applies.
		/// </summary>
		private void UpdatePeakHoldFull(double[] levels, uint count)
		{
			if (SpectrumBuffer[0] != 0.0)
			{
				for (int i = 0; i < BufferLength; i++)
				{
					if (levels[i] > SpectrumBuffer[i] - 5.0)
						SpectrumBuffer[i] = levels[i] + 5.0;
				}
			}
			else
			{
				Array.Copy(levels, SpectrumBuffer, (long)BufferLength);
			}
			SpectrumScope.Channels[2].Data.SetYData(SpectrumBuffer, 0, BufferLength);
		}

		/// <summary>
		/// Same rule as UpdatePeakHoldFull over half of BufferLength, using sampleBuffer.
		/// </summary>
		private void UpdatePeakHoldHalf(double[] levels, uint count)
		{
			if (sampleBuffer[0] != 0.0)
			{
				for (int i = 0; i < BufferLength / 2u; i++)
				{
					if (levels[i] > sampleBuffer[i] - 5.0)
						sampleBuffer[i] = levels[i] + 5.0;
				}
			}
			else
			{
				Array.Copy(levels, sampleBuffer, (long)(BufferLength / 2u));
			}
			SpectrumScope.Channels[2].Data.SetYData(sampleBuffer, 0, BufferLength / 2u);
		}

		/// <summary>
		/// Same rule over a quarter of BufferLength, using WaterfallBuffer.
		/// </summary>
		private void UpdatePeakHoldQuarter(double[] levels, uint count)
		{
			if (WaterfallBuffer[0] != 0.0)
			{
				for (int i = 0; i < BufferLength / 4u; i++)
				{
					if (levels[i] > WaterfallBuffer[i] - 5.0)
						WaterfallBuffer[i] = levels[i] + 5.0;
				}
			}
			else
			{
				Array.Copy(levels, WaterfallBuffer, (long)(BufferLength / 4u));
			}
			SpectrumScope.Channels[2].Data.SetYData(WaterfallBuffer, 0, BufferLength / 4u);
		}

		/// <summary>
		/// Same rule over an eighth of BufferLength, using SmoothedBuffer.
		/// </summary>
		private void UpdatePeakHoldEighth(double[] levels, uint count)
		{
			if (SmoothedBuffer[0] != 0.0)
			{
				for (int i = 0; i < BufferLength / 8u; i++)
				{
					if (levels[i] > SmoothedBuffer[i] - 5.0)
						SmoothedBuffer[i] = levels[i] + 5.0;
				}
			}
			else
			{
				Array.Copy(levels, SmoothedBuffer, (long)(BufferLength / 8u));
			}
			SpectrumScope.Channels[2].Data.SetYData(SmoothedBuffer, 0, BufferLength / 8u);
		}

		/// <summary>
		/// Largest-Triangle-Three-Buckets: keeps the first and last points and fills outputCount -
		/// 2 buckets with one point each; outputCount 2 yields just the two end points.
		/// </summary>
		public static IEnumerable<Tuple<double, double>> DownsampleLttb(List<Tuple<double, double>> data, int outputCount)
		{
			int count = data.Count;
			if (outputCount >= count || outputCount == 0)
				return data;

			List<Tuple<double, double>> sampled = new List<Tuple<double, double>>(outputCount);
			// With count 10 and outputCount 4, bucketSize is 8 / 2 = 4. Bucket 0 picks from
			// indices 1..4 against the average of 5..8, and bucket 1 picks from 5..8 against index
			// 9 alone, since rangeEnd is capped at count.
			double bucketSize = (double)(count - 2) / (outputCount - 2);
			int anchorIndex = 0;
			Tuple<double, double> maxPoint = new Tuple<double, double>(0.0, 0.0);
			int maxIndex = 0;

			sampled.Add(data[anchorIndex]);

			for (int bucket = 0; bucket < outputCount - 2; bucket++)
			{
				double avgFirst = 0.0;
				double avgSecond = 0.0;
				int rangeStart = (int)(Math.Floor((bucket + 1) * bucketSize) + 1.0);
				int rangeEnd = (int)(Math.Floor((bucket + 2) * bucketSize) + 1.0);
				rangeEnd = rangeEnd < count ? rangeEnd : count;
				int rangeLength = rangeEnd - rangeStart;

				for (; rangeStart < rangeEnd; rangeStart++)
				{
					avgFirst += data[rangeStart].Item1;
					avgSecond += data[rangeStart].Item2;
				}
				avgSecond /= rangeLength;
				avgFirst /= rangeLength;

				int pointStart = (int)(Math.Floor(bucket * bucketSize) + 1.0);
				int pointEnd = (int)(Math.Floor((bucket + 1) * bucketSize) + 1.0);
				double anchorFirst = data[anchorIndex].Item1;
				double anchorSecond = data[anchorIndex].Item2;
				double maxArea = -1.0;

				for (; pointStart < pointEnd; pointStart++)
				{
					// Half the absolute cross product of the triangle formed by the anchor, the
					// candidate and the next bucket's average; the strict comparison keeps the
					// first point on ties.
					double area = Math.Abs((anchorSecond - avgSecond) * (data[pointStart].Item1 - anchorFirst)
						- (anchorSecond - data[pointStart].Item2) * (avgFirst - anchorFirst)) * 0.5;
					if (area > maxArea)
					{
						maxArea = area;
						maxPoint = data[pointStart];
						maxIndex = pointStart;
					}
				}

				sampled.Add(maxPoint);
				// The chosen point becomes the anchor for the next bucket, so each choice depends
				// on the one before.
				anchorIndex = maxIndex;
			}

			sampled.Add(data[count - 1]);
			return sampled;
		}

		private void OnMarkerMouseMove(object sender, MouseEventArgs e)
		{
			if (crosshairEnabled)
			{
				// Converts the cursor to axis values, taking the plot area as inset 55 px left and
				// 30 px top. With width 878, plotWidth is 800; an X range 0..1000 gives 1.25 per
				// pixel, so cursor X 135 maps to 80 * 1.25 = 100.
				Point cursor = SpectrumScope.PointToClient(Control.MousePosition);
				double plotWidth = SpectrumScope.Size.Width - 78;
				double plotHeight = SpectrumScope.Size.Height - 39;
				double xRange = SpectrumScope.XAxis.Zooming.Max - SpectrumScope.XAxis.Zooming.Min;
				double yRange = SpectrumScope.YAxis.Zooming.Max - SpectrumScope.YAxis.Zooming.Min;
				double xPerPixel = xRange / plotWidth;
				double yPerPixel = yRange / plotHeight;
				SpectrumScope.MarkerGroups[1].Markers[0].Position.X = (cursor.X - 55) * xPerPixel + SpectrumScope.XAxis.Zooming.Min;
				// Screen Y grows downward, so the offset is subtracted from the axis maximum.
				SpectrumScope.MarkerGroups[1].Markers[0].Position.Y = SpectrumScope.YAxis.Zooming.Max - (cursor.Y - 30) * yPerPixel;
			}
		}

		private void OnPlotMouseHover(object sender, MouseEventArgs e)
		{
			Point cursor = SpectrumScope.PointToClient(Control.MousePosition);
			double plotWidth = SpectrumScope.Size.Width - 80;
			double plotHeight = SpectrumScope.Size.Height - 39;
			double xRange = SpectrumScope.XAxis.Zooming.Max - SpectrumScope.XAxis.Zooming.Min;
			double yRange = SpectrumScope.YAxis.Zooming.Max - SpectrumScope.YAxis.Zooming.Min;
			double xPerPixel = xRange / plotWidth;
			double yPerPixel = yRange / plotHeight;
			string valueText, labelText;
			// Same pixel-to-axis mapping as the marker handler, but with an 80 px width margin.
			double xValue = SpectrumScope.XAxis.Zooming.Min + xPerPixel * (cursor.X - 55);
			valueText = string.Format(EmbeddedStrings.ReadString(158798), xValue);
			labelText = BuildLookupDisplayText(valueText);
			// An empty lookup result falls back to the formatted X value.
			if (labelText == "")
				labelText = valueText;
			waterfall.Highlighting.MouseHitPoint.PointLabel.Text = labelText;
		}

		private void BindDisplayClick()
		{
			displayArea.Click += new EventHandler(OnChartMouseMove);
		}
	}
}

/*
 * Responds to zoom changes on the spectrum scope by bringing the waterfall and display-area plots
 * back in line, and by deriving a span, a line width and a sample limit from the zoomed range.
 * OnZoomChanged takes one of two paths. With autoSweeping set, it snaps the zoomed width to an
 * allowed span through FindNearestSampleCount and SetScaleIndex. Otherwise it caps ViewSpan by the
 * sampling rate and scales the channel link width and displayLimit to how far the view is zoomed
 * in. Both paths save the axis limits, re-zoom the waterfall and the display area, and clear the
 * sample buffer under the buffersReady flag. UpdateWaterfallSamples and ApplyLevelPreset move onto
 * the UI thread before changing the waterfall's sample count or colour levels, the latter read
 * from a comma-separated setting chosen by Band.
 */
using System;
using System.Windows.Forms;
using Mitov.PlotLab;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        /// <summary>
        /// Which branch runs depends only on autoSweeping, and both branches end with the waterfall
        /// and displayArea re-zoomed to follow SpectrumScope.
        /// </summary>
        private void OnZoomChanged(object sender, ZoomChangedEventArgs e)
        {
            if (autoSweeping)
            {
                // While isUpdatingSpan is set, the handler returns at once, so the span, the saved
                // axis limits and the other plots stay unchanged for that event.
                if (isUpdatingSpan) return;
                // Any exception while picking the span is discarded, so the axis saving and
                // re-zooming below still run.
                try
                {
                    double xMin = SpectrumScope.Zooming.XMin;
                    double xMax = SpectrumScope.Zooming.XMax;
                    double width = xMax - xMin;
                    int sampleCount = FindNearestSampleCount(width);
                    // FindNearestSampleCount can return DefaultDisplayCount or 1, and neither has
                    // to be in allowedSpans; IndexOf then gives -1 and the scale index is left as
                    // it was.
                    int index = Array.IndexOf(allowedSpans, sampleCount);
                    if (index >= 0) SetScaleIndex(index);
                }
                catch (Exception)
                {
                }
                SaveAxisLimits();

                // In this path ViewSpan takes binnedFrequency, not the zoomed width that the other
                // path uses.
                ViewSpan = binnedFrequency;
                // The waterfall's current X and Y ranges are captured into these four fields
                // before ZoomTo below replaces them.
                peakLevel = waterfall.XAxis.CurrentMin;
                dcOffsetI = waterfall.XAxis.CurrentMax;
                dcOffsetQ = waterfall.YAxis.CurrentMin;
                averageLevel = waterfall.YAxis.CurrentMax;

                // Resets the waterfall to X 0..1024 and Y frequencyMhz..sampleRateMhz, whatever
                // the scope zoom was.
                waterfall.ZoomTo(0, 1024, frequencyMhz, sampleRateMhz);

                // Copies the scope's X tick settings and zoomed X range to displayArea, with Y
                // fixed at 0..512, so that both plots share one X range.
                displayArea.XAxis.Min.Tick.Value = SpectrumScope.XAxis.Min.Tick.Value;
                displayArea.XAxis.Max.Tick.Value = SpectrumScope.XAxis.Max.Tick.Value;
                displayArea.ZoomTo(SpectrumScope.Zooming.XMin, SpectrumScope.Zooming.XMax, 0, 512);
                if (buffersReady)
                {
                    // buffersReady is false while the buffer and the channel 2 data are wiped, so
                    // code that checks the flag sees them as not ready; if the flag was already
                    // false on entry, nothing is cleared.
                    buffersReady = false;
                    Array.Clear(sampleBuffer, 0, sampleBuffer.Length);
                    SpectrumScope.Channels[2].Data.Clear();
                    buffersReady = true;
                }
            }
            else
            {
                SaveAxisLimits();
                // ViewSpan starts as the raw zoomed width and is capped below at samplingRate /
                // 1000 for the listed rates; for example, a width of 4000 at 3.072E6 becomes 3072.
                // The checks use exact equality, so any other rate, 250000 included, leaves
                // ViewSpan uncapped.
                ViewSpan = SpectrumScope.Zooming.XMax - SpectrumScope.Zooming.XMin;
                needsRedraw = true;
                if (samplingRate == 3.072E6)
                {
                    if (ViewSpan > 3072)
                    {
                        ViewSpan = 3072;
                    }
                }
                else if (samplingRate == 192000.0)
                {
                    // At 192000 the test depends on DeviceModel containing a lowercase "z". With
                    // it, only widths above 192 are capped and samplingRate becomes 3.072E6, so
                    // the zoom-ratio chain below takes its 3.072E6 case. Without it, a width of
                    // exactly 192 also enters the branch.
                    if (DeviceModel.Contains("z"))
                    {
                        if (ViewSpan > 192)
                        {
                            ViewSpan = 192;
                            highRateActive = true;
                            samplingRate = 3.072E6;
                        }
                    }
                    else
                    {
                        if (ViewSpan >= 192)
                        {
                            ViewSpan = 192;
                            highRateActive = true;
                            samplingRate = 192000;
                        }
                    }
                }
                else if (samplingRate == 96000.0)
                {
                    if (ViewSpan > 96)
                    {
                        ViewSpan = 96;
                    }
                }
                else if (samplingRate == 48000.0)
                {
                    if (ViewSpan > 48)
                    {
                        ViewSpan = 48;
                    }
                }
                else if (samplingRate == 44100.0)
                {
                    if (ViewSpan > 44.1)
                    {
                        ViewSpan = 44.1;
                    }
                }
                peakLevel = waterfall.XAxis.CurrentMin;
                dcOffsetI = waterfall.XAxis.CurrentMax;
                dcOffsetQ = waterfall.YAxis.CurrentMin;
                averageLevel = waterfall.YAxis.CurrentMax;
                waterfall.ZoomTo(0, 1024, frequencyMhz, sampleRateMhz);

                displayArea.XAxis.Min.Tick.Value = SpectrumScope.XAxis.Min.Tick.Value;
                displayArea.XAxis.Max.Tick.Value = SpectrumScope.XAxis.Max.Tick.Value;
                displayArea.ZoomTo(SpectrumScope.Zooming.XMin, SpectrumScope.Zooming.XMax, 0, 512);

                // gridWidth is the scope width less a fixed 78 pixels, and zoomSpan is the zoomed
                // X range times 1000.
                double gridWidth = SpectrumScope.Size.Width - 78;
                double zoomSpan = (SpectrumScope.XAxis.Zooming.Max - SpectrumScope.XAxis.Zooming.Min) * 1000;
                double zoomRatio = 0;
                // Each rate divides zoomSpan by its own constant and then by gridWidth. For
                // example, at 3.072E6 an X range of 10 gives 10000 / 187.5 = 53.33, and with
                // gridWidth 878 the zoomRatio is about 0.0607.
                if (samplingRate == 3.072E6)
                {
                    zoomRatio = zoomSpan / 187.5 / gridWidth;
                    if (zoomRatio > 0 && zoomRatio < 1)
                    {
                        // Convert.ToInt32 rounds to the nearest integer, ties to even: a ratio of
                        // 0.0607 gives 17.46, so 17, and a ratio of 0.4 gives 3.5, so 4. Ratios of
                        // zero, below zero, or 1 and above fall back to width 2.
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / zoomRatio + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }
                    // displayLimit grows as the view narrows: a BufferLength of 4096 over 0.0607
                    // gives about 67400, which is capped to 16384. A zero ratio with a positive
                    // BufferLength divides to infinity, which also takes the cap.
                    if ((BufferLength / zoomRatio) > 16384)
                    {
                        displayLimit = 16384;
                    }
                    else
                    {
                        displayLimit = BufferLength / zoomRatio;
                    }
                }
                else if (samplingRate == 250000.0)
                {
                    zoomRatio = zoomSpan / 15.285789 / gridWidth;
                    if (zoomRatio > 0 && zoomRatio < 1)
                    {
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / zoomRatio + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }
                    if ((BufferLength / zoomRatio) > 16384)
                    {
                        displayLimit = 16384;
                    }
                    else
                    {
                        displayLimit = BufferLength / zoomRatio;
                    }
                }
                else if (samplingRate == 192000.0)
                {
                    zoomRatio = zoomSpan / 11.71875 / gridWidth;
                    if (zoomRatio > 0 && zoomRatio < 1)
                    {
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / zoomRatio + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }
                    if ((BufferLength / zoomRatio) > 16384)
                    {
                        displayLimit = 16384;
                    }
                    else
                    {
                        displayLimit = BufferLength / zoomRatio;
                    }
                }
                else if (samplingRate == 96000.0)
                {
                    // 96000 and 48000 use the same divisor as 192000 and differ only in their
                    // caps, 8192 and 4096.
                    zoomRatio = zoomSpan / 11.71875 / gridWidth;
                    if (zoomRatio > 0 && zoomRatio < 1)
                    {
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / zoomRatio + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }
                    if ((BufferLength / zoomRatio) > 8192)
                    {
                        displayLimit = 8192;
                    }
                    else
                    {
                        displayLimit = BufferLength / zoomRatio;
                    }
                }
                else if (samplingRate == 48000.0)
                {
                    zoomRatio = zoomSpan / 11.71875 / gridWidth;
                    if (zoomRatio > 0 && zoomRatio < 1)
                    {
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / zoomRatio + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }
                    if ((BufferLength / zoomRatio) > 4096)
                    {
                        displayLimit = 4096;
                    }
                    else
                    {
                        displayLimit = BufferLength / zoomRatio;
                    }
                }
                else
                {
                    zoomRatio = zoomSpan / 10.7666 / gridWidth;
                    if (zoomRatio > 0 && zoomRatio < 1)
                    {
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / zoomRatio + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }
                    if ((BufferLength / zoomRatio) > 4096)
                    {
                        displayLimit = 4096;
                    }
                    else
                    {
                        displayLimit = BufferLength / zoomRatio;
                    }
                }
                if (buffersReady)
                {
                    buffersReady = false;
                    Array.Clear(sampleBuffer, 0, sampleBuffer.Length);
                    SpectrumScope.Channels[2].Data.Clear();
                    buffersReady = true;
                }
                // Only a change in the zoomed Y maximum sets clearWaterfallPending; a zoom that
                // moves only X leaves the waterfall as it is.
                RealRanges fv = e.ZoomValues;
                if (fv.YMax != fv.YOldMax)
                {
                    clearWaterfallPending = true;
                }
            }
        }

        /// <summary>
        /// Turns a zoomed width into a sample count from allowedSpans, falling back to
        /// DefaultDisplayCount. The sign is ignored, and NaN, infinite or zero widths give the
        /// default straight away.
        /// </summary>
        private static int FindNearestSampleCount(double span)
        {
            span = Math.Abs(span);
            if (double.IsNaN(span) || double.IsInfinity(span) || span <= 0)
            {
                return DefaultDisplayCount;
            }

            // After scaling by BinScale, a value at or above DefaultDisplayCount returns the
            // default without searching.
            span /= BinScale;
            if (span >= DefaultDisplayCount)
            {
                return DefaultDisplayCount;
            }

            // Picks the smallest allowed count that is at least span and below
            // DefaultDisplayCount. For example, with allowedSpans 256, 512 and 1024, a default of
            // 2048 and a span of 300, the result is 512. If no count qualifies, e stays at the
            // default.
            int e = DefaultDisplayCount;
            foreach (int count in allowedSpans)
                if (count >= span && count < e) e = count;

            // The result is never below 1.
            return e < 1 ? 1 : e;
        }

        /// <summary>
        /// Invoke blocks until the UI thread has run the re-entered call, and then this call
        /// returns without touching the waterfall itself.
        /// </summary>
        private void UpdateWaterfallSamples(int value)
        {
            if (InvokeRequired)
            {
                object o = Invoke(new Action<int>(UpdateWaterfallSamples),
                    new object[] { value });
                return;
            }
            waterfall.Data.Clear();
            // The sample count falls as the slider rises: slider 0 gives 1088 and slider 1024
            // gives 64. Old data is cleared first and clearWaterfallPending is set, so no rows
            // from the previous sample count remain.
            int range = 1024 - blueSlider.Value + 64;
            waterfall.XAxis.Samples = range;
            clearWaterfallPending = true;
        }

        private string BuildSettingsString()
        {
            // Each value goes through Convert.ToInt32, and the four are joined by single spaces in
            // a fixed order, for example "200 2800 10 -120".
            string settings = Convert.ToString(Convert.ToInt32(lowCutFrequency)) + " " + Convert.ToString(Convert.ToInt32(highCutFrequency)) + " " + Convert.ToString(Convert.ToInt32(gainReduction)) + " " + Convert.ToString(Convert.ToInt32(noiseFloor));
            return settings;
        }

        /// <summary>
        /// Loads the waterfall colour limits for the current Band from a saved setting, on the UI
        /// thread.
        /// </summary>
        private void ApplyLevelPreset(string preset)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ApplyLevelPreset),
                           new object[] { preset });
                return;
            }
            // When ResponseBuffer is "S", Band has a two-character prefix. It is stripped here so
            // the band cases match, and the prefix is put back as "00" at the end. Band must be at
            // least 2 characters long, or Substring throws.
            if (ResponseBuffer == "S")
            {
                Band = Band.Substring(2);
            }
            switch (Band)
            {
                case "1.8":
                    // Each case reads a "first,second" setting. The first value goes to
                    // minLevelSlider and the level axis Max, the second to greenSlider and the
                    // level axis Min. A setting with fewer than two parts throws
                    // IndexOutOfRangeException, and a non-numeric or out-of-Int16 part makes
                    // Convert.ToInt16 throw.
                    string value160 = ElmeLix.Properties.Settings.Default.KX3Waterfall160;
                    string[] levels160 = value160.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels160[0]);
                    greenSlider.Value = Convert.ToInt16(levels160[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                case "3.5":
                    string value80 = ElmeLix.Properties.Settings.Default.KX3Waterfall80;
                    string[] levels80 = value80.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels80[0]);
                    greenSlider.Value = Convert.ToInt16(levels80[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                case "5.3":
                    string value60 = ElmeLix.Properties.Settings.Default.KX3Waterfall60;
                    string[] levels60 = value60.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels60[0]);
                    greenSlider.Value = Convert.ToInt16(levels60[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                case "7.0":
                    string value40 = ElmeLix.Properties.Settings.Default.KX3Waterfall40;
                    string[] levels40 = value40.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels40[0]);
                    greenSlider.Value = Convert.ToInt16(levels40[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                case "10.1":
                    string value30 = ElmeLix.Properties.Settings.Default.KX3Waterfall30;
                    string[] levels30 = value30.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels30[0]);
                    greenSlider.Value = Convert.ToInt16(levels30[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                case "14.0":
                    string value20 = ElmeLix.Properties.Settings.Default.KX3Waterfall20;
                    string[] levels20 = value20.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels20[0]);
                    greenSlider.Value = Convert.ToInt16(levels20[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                case "18.0":
                    string value17 = ElmeLix.Properties.Settings.Default.KX3Waterfall17;
                    string[] levels17 = value17.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels17[0]);
                    greenSlider.Value = Convert.ToInt16(levels17[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                case "21.0":
                    string value15 = ElmeLix.Properties.Settings.Default.KX3Waterfall15;
                    string[] levels15 = value15.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels15[0]);
                    greenSlider.Value = Convert.ToInt16(levels15[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                case "24.8":
                    string value12 = ElmeLix.Properties.Settings.Default.KX3Waterfall12;
                    string[] levels12 = value12.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels12[0]);
                    greenSlider.Value = Convert.ToInt16(levels12[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                case "28.5":
                    string value10 = ElmeLix.Properties.Settings.Default.KX3Waterfall10;
                    string[] levels10 = value10.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels10[0]);
                    greenSlider.Value = Convert.ToInt16(levels10[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                case "50.0":
                    string value6 = ElmeLix.Properties.Settings.Default.KX3Waterfall6;
                    string[] levels6 = value6.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels6[0]);
                    greenSlider.Value = Convert.ToInt16(levels6[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
                // Any Band not listed above, including one left unstripped because ResponseBuffer
                // is not "S", uses this default setting.
                default:
                    string value2 = ElmeLix.Properties.Settings.Default.KX3Waterfall2;
                    string[] levels2 = value2.Split(',');
                    minLevelSlider.Value = Convert.ToInt16(levels2[0]);
                    greenSlider.Value = Convert.ToInt16(levels2[1]);
                    waterfall.Levels.Axis.Max = minLevelSlider.Value;
                    waterfall.Levels.Axis.Min = greenSlider.Value;
                    break;
            }
            if (ResponseBuffer == "S")
            {
                Band = "00" + Band;
            }
        }
    }
}

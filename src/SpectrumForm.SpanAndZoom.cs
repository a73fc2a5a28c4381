/*
 * Handles span and zoom for the spectrum and waterfall plots, in two modes picked by splitActive.
 * In split mode the span moves in steps through SampleRateTable via SetTimeSpanIndex, and
 * OnZoomChanged snaps a free zoom to the nearest table entry with NearestSpan. Otherwise the plot
 * zooms freely, and OnZoomChanged clamps the span to the sampling rate and sets the trace line
 * width and binWidth2. Most handlers end by setting rateChangePending and fourierConfigured and,
 * when clearBuffers is set, wiping the peak-hold data. isApplyingScale is shared between
 * SetTimeSpanIndex and OnZoomChanged so that a scale change does not re-enter itself.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Mitov.PlotLab;

namespace RadioControl
{
    public partial class SpectrumForm : Form
    {
        private void OnStepUpClick(object sender, EventArgs eea)
        {
            // In split mode the step goes to the next table index, and SetTimeSpanIndex clamps it
            // at the table end. Otherwise ZoomBy is called with factors 0.8 and 1, and the pending
            // flags are raised so the other code reacts to the new span.
            if (splitActive)
            {
                SetTimeSpanIndex(sampleRateIndex + 1);
                if (clearBuffers == true)
                {
                    // The flag is lowered while PeakHoldHalf and channel 2 are wiped and raised
                    // again afterwards, so it ends as it began.
                    clearBuffers = false;
                    Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                    PlotScope.Channels[2].Data.Clear();
                    clearBuffers = true;
                }
            }
            else
            {
                PlotScope.ZoomBy(0.8, 1);
                rateChangePending = true;
                fourierConfigured = true;
                if (clearBuffers == true)
                {
                    clearBuffers = false;
                    Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                    PlotScope.Channels[2].Data.Clear();
                    clearBuffers = true;
                }
            }
        }

        /// <summary>
        /// Turns the listed span values into round figures for the notes text, for example 107.2
        /// becomes 100 and 5.35 becomes 5. Any value not listed is passed through unchanged.
        /// </summary>
        private void SetTimeSpan(double zoomValue)
        {
            double Zoom = zoomValue;
            switch (zoomValue)
            {
                case 1074:
                    Zoom = 1000;
                    break;
                case 537:
                    Zoom = 500;
                    break;
                case 215:
                    Zoom = 200;
                    break;
                case 107.2:
                    Zoom = 100;
                    break;
                case 53.7:
                    Zoom = 50;
                    break;
                case 21.4:
                    Zoom = 20;
                    break;
                case 10.7:
                    Zoom = 10;
                    break;
                case 5.35:
                    Zoom = 5;
                    break;
                case 2.14:
                    Zoom = 2;
                    break;
                case 1.07:
                    Zoom = 1;
                    break;
            }
            radio.SetNotes(Convert.ToString(Zoom));

        }

        /// <summary>
        /// This mirrors OnStepUpClick. Split mode steps to the previous index, which
        /// SetTimeSpanIndex clamps at 0, and free mode calls ZoomBy with 1.2 instead of 0.8.
        /// </summary>
        private void OnStepDownClick(object sender, EventArgs eea)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(sampleRateIndex - 1);
                if (clearBuffers == true)
                {
                    clearBuffers = false;
                    Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                    PlotScope.Channels[2].Data.Clear();
                    clearBuffers = true;
                }
            }
            else
            {
                PlotScope.ZoomBy(1.2, 1);

                rateChangePending = true;
                fourierConfigured = true;
                if (clearBuffers == true)
                {
                    clearBuffers = false;
                    Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                    PlotScope.Channels[2].Data.Clear();
                    clearBuffers = true;
                }
            }

        }

        private void OnDefaultViewClick(object sender, EventArgs eea)
        {
            if (splitActive)
            {
                // Split mode resets to the default span: the notes show PollIntervalMs and both
                // bandwidth fields are set to 1074. The zoom is cleared before UpdateDisplayRange
                // recomputes the visible range.
                radio.SetNotes(Convert.ToString(PollIntervalMs));
                scaledBandwidth = 1074;
                PlotScope.ZoomOff();
                PlotScope.ZoomBy(1, 1); // Restet Zoomming Too
                rateChangePending = true;
                previousBandwidth = 1074;
                fourierConfigured = true;

                UpdateDisplayRange();

                if (clearBuffers == true)
                {
                    clearBuffers = false;
                    Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                    PlotScope.Channels[2].Data.Clear();
                    clearBuffers = true;
                }
            }
            else
            {
                // Only for the two bands named by these embedded strings, and only at 192000 or
                // 3072000, the rate is forced to 3072000. The X axis is then spanned around
                // centerFrequency.
                if (ActiveBand == EmbeddedStrings.ReadString(51070) || ActiveBand == EmbeddedStrings.ReadString(51085))
                {
                    if (samplingRate == 192000 || samplingRate == 3072000)
                    {
                        samplingRate = 3072000;
                        previousBandwidth = 3072;
                        isNarrowband = true;
                        rateChangePending = true;
                        isRestarting = true;
                        // samplingRate / 2000 is 1536 here, so the axis runs from centerFrequency
                        // - 1536 to centerFrequency + 1536, shifted by the sum of the four
                        // offsets. That is a width of 3072, matching previousBandwidth.
                        PlotScope.XAxis.Min.Tick.Value = centerFrequency - samplingRate / 2000 + (CalibrationOffset + BaseOffset + refreshInterval + splitOffset);
                        PlotScope.XAxis.Max.Tick.Value = centerFrequency + samplingRate / 2000 + (CalibrationOffset + BaseOffset + refreshInterval + splitOffset);
                        PlotScope.ZoomOff();
                        PlotScope.ZoomBy(1, 1);
                    }
                }

                PlotScope.ZoomOff();
                PlotScope.ZoomBy(1, 1);

                rateChangePending = true;
                fourierConfigured = true;
                if (clearBuffers == true)
                {
                    clearBuffers = false;
                    Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                    PlotScope.Channels[2].Data.Clear();
                    clearBuffers = true;
                }
            }
        }

        /// <summary>
        /// Steps the plot back one zoom level, then raises the same flags and does the same
        /// peak-hold wipe as the step handlers.
        /// </summary>
        private void OnUndoZoomClick(object sender, EventArgs eea)
        {
            PlotScope.UndoZoom();

            rateChangePending = true;
            fourierConfigured = true;
            if (clearBuffers == true)
            {
                clearBuffers = false;
                Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                PlotScope.Channels[2].Data.Clear();
                clearBuffers = true;
            }
        }

        /// <summary>
        /// Selects pan navigation and swaps the two buttons' look, so calibrateButton shows as
        /// active and firstToolButton as idle. OnZoomModeClick does the reverse.
        /// </summary>
        private void OnPanModeClick(object sender, EventArgs e)
        {
            PlotScope.NavigateMode = DisplayNavigateMode.Navigate;
            calibrateButton.ForeColor = activeColor;
            calibrateButton.FlatStyle = FlatStyle.Standard;
            firstToolButton.ForeColor = idleColor;
            firstToolButton.FlatStyle = FlatStyle.Popup;
        }

        private void OnZoomModeClick(object sender, EventArgs e)
        {
            PlotScope.NavigateMode = DisplayNavigateMode.Zoom;
            calibrateButton.ForeColor = idleColor;
            calibrateButton.FlatStyle = FlatStyle.Popup;
            firstToolButton.ForeColor = activeColor;
            firstToolButton.FlatStyle = FlatStyle.Standard;
        }

        /// <summary>
        /// Out-of-range indices are clamped to the table ends, so -1 becomes 0. If the clamped
        /// index equals the current one, the method returns without changing anything.
        /// </summary>
        private void SetTimeSpanIndex(int zoomIndex)
        {
            if (zoomIndex < 0) zoomIndex = 0;
            if (zoomIndex > SampleRateTable.Length - 1) zoomIndex = SampleRateTable.Length - 1;
            if (zoomIndex == sampleRateIndex) return;
            sampleRateIndex = zoomIndex;        //Update Counter
            int Zoom = SampleRateTable[zoomIndex]; //get the next value in table

            // OnZoomChanged returns at once in split mode while this flag is set, so zoom events
            // raised while the axes are being reset do not call back into this method. The finally
            // block clears the flag even if a step throws.
            isApplyingScale = true;     //Suppress zoom change handling while the scale is applied
            try
            {
                sampleRateValue = Zoom;
                radio.SetNotes(Zoom.ToString(CultureInfo.InvariantCulture));
                // The table entry is scaled by BinScale to give the bandwidth stored in both
                // fields before the axis ranges are captured.
                scaledBandwidth = Zoom * BinScale;
                previousBandwidth = scaledBandwidth;
                CaptureAxisRanges();
                if (lastBand == EmbeddedStrings.ReadString(54165))
                    UpdateDisplayRange();
                else
                    UpdateCursorPositions();
            }
            finally
            {
                isApplyingScale = false;
            }
        }

        private void OnZoomChanged(object sender, ZoomChangedEventArgs e)
        {
            if (splitActive)
            {
                // A user zoom is snapped to the nearest table span. If NearestSpan returns a value
                // not in the table, IndexOf gives -1 and the index is left as it was.
                if (isApplyingScale) return;
                try
                {
                    double xMin = PlotScope.Zooming.XMin;
                    double xMax = PlotScope.Zooming.XMax;
                    double span = xMax - xMin;
                    int nearest = NearestSpan(span);
                    int index = Array.IndexOf(SampleRateTable, nearest);
                    if (index >= 0) SetTimeSpanIndex(index);
                }
                catch (Exception)
                {
                }

                // Whether or not the snap happened, the current waterfall axis limits are saved
                // into the four fields. The waterfall is then reset to X 0..1024 and Y
                // levelOffset..peakLevel, and displayControl is given the same X ticks and zoom as
                // PlotScope.
                CaptureAxisRanges();
                previousBandwidth = scaledBandwidth;
                rangeDb = waterfall.XAxis.CurrentMin;
                referenceLevel = waterfall.XAxis.CurrentMax;
                smoothingFactor = waterfall.YAxis.CurrentMin;
                timeStep = waterfall.YAxis.CurrentMax;
                waterfall.ZoomTo(0, 1024, levelOffset, peakLevel);
                displayControl.XAxis.Min.Tick.Value = PlotScope.XAxis.Min.Tick.Value;
                displayControl.XAxis.Max.Tick.Value = PlotScope.XAxis.Max.Tick.Value;
                displayControl.ZoomTo(PlotScope.Zooming.XMin, PlotScope.Zooming.XMax, 0, 512);

                if (clearBuffers == true)
                {
                    clearBuffers = false;
                    Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                    PlotScope.Channels[2].Data.Clear();
                    clearBuffers = true;
                }
            }
            else
            {
                CaptureAxisRanges();
                // In free mode the stored bandwidth is the zoomed X span, capped at the sampling
                // rate divided by 1000. For example, at 48000 a span of 60 becomes 48.
                previousBandwidth = PlotScope.Zooming.XMax - PlotScope.Zooming.XMin;
                rateChangePending = true;

                if (samplingRate == 3072000)
                {
                    if (previousBandwidth > 3072) { previousBandwidth = 3072; }
                }
                else if (samplingRate == 192000)
                {
                    // At 192000 on the band named by this string, a span above 192 is capped and
                    // the rate also switches to 3072000. On other bands the cap starts at exactly
                    // 192 and the rate stays at 192000.
                    if (ActiveBand.Contains(EmbeddedStrings.ReadString(51070)))
                    {
                        if (previousBandwidth > 192)
                        {
                            previousBandwidth = 192;
                            isNarrowband = true;
                            samplingRate = 3072000;
                        }
                    }
                    else
                    {
                        if (previousBandwidth >= 192)
                        {
                            previousBandwidth = 192;
                            isNarrowband = true;
                            samplingRate = 192000;
                        }
                    }
                }
                else if (samplingRate == 96000)
                {
                    if (previousBandwidth > 96) { previousBandwidth = 96; }
                }
                else if (samplingRate == 48000)
                {
                    if (previousBandwidth > 48) { previousBandwidth = 48; }
                }
                else if (samplingRate == 44100)
                {
                    if (previousBandwidth > 44.1) { previousBandwidth = 44.1; }
                }

                rangeDb = waterfall.XAxis.CurrentMin;
                referenceLevel = waterfall.XAxis.CurrentMax;
                smoothingFactor = waterfall.YAxis.CurrentMin;
                timeStep = waterfall.YAxis.CurrentMax;
                waterfall.ZoomTo(0, 1024, levelOffset, peakLevel);
                displayControl.XAxis.Min.Tick.Value = PlotScope.XAxis.Min.Tick.Value;
                displayControl.XAxis.Max.Tick.Value = PlotScope.XAxis.Max.Tick.Value;
                displayControl.ZoomTo(PlotScope.Zooming.XMin, PlotScope.Zooming.XMax, 0, 512);

                // The usable plot width is the control width less 78. currentXRange is the zoomed
                // X span times 1000.
                double panelwidth = PlotScope.Size.Width - 78;// Account For Right Zero Space

                double currentXRange = (PlotScope.XAxis.Zooming.Max - PlotScope.XAxis.Zooming.Min) * 1000;

                // workingResultX is the span divided by a per-rate divisor and by the panel width.
                // Below 1, the line width becomes 1/workingResultX + 1, rounded to the nearest
                // whole number by Convert.ToInt32. For example, at 192000 with a span of 5 and a
                // panel of 800: 5000 / 11.71875 / 800 ≈ 0.533, and 1/0.533 + 1 = 2.875, giving
                // width 3. Otherwise the width is 2.
                double workingResultX = 0;
                if (samplingRate == 3072000)
                {
                    workingResultX = currentXRange / 187.5 / panelwidth;
                    if (workingResultX > 0 && workingResultX < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32((1 / workingResultX) + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }

                    // Update binWidth2 here for Window By Window Number Of Bins
                    if (BufferLength / workingResultX > 16384) { binWidth2 = 16384; }
                    else { binWidth2 = BufferLength / workingResultX; }
                }
                else if (samplingRate == 250000)
                {
                    workingResultX = currentXRange / 15.285789 / panelwidth;
                    if (workingResultX > 0 && workingResultX < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32((1 / workingResultX) + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }

                    // Update binWidth2 here for Window By Window Number Of Bins
                    if (BufferLength / workingResultX > 16384) { binWidth2 = 16384; }
                    else { binWidth2 = BufferLength / workingResultX; }
                }

                else if (samplingRate == 192000)
                {
                    workingResultX = currentXRange / 11.71875 / panelwidth;
                    if (workingResultX > 0 && workingResultX < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32((1 / workingResultX) + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }

                    // Update binWidth2 here for Window By Window Number Of Bins
                    if (BufferLength / workingResultX > 16384) { binWidth2 = 16384; }
                    else { binWidth2 = BufferLength / workingResultX; }
                }
                else if (samplingRate == 96000)
                {
                    workingResultX = currentXRange / 11.71875 / panelwidth;
                    if (workingResultX > 0 && workingResultX < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32((1 / workingResultX) + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }

                    // Update binWidth2 here for Window By Window Number Of Bins
                    if (BufferLength / workingResultX > 8192) { binWidth2 = 8192; }
                    else { binWidth2 = BufferLength / workingResultX; }
                }
                else if (samplingRate == 48000)
                {
                    workingResultX = currentXRange / 11.71875 / panelwidth;
                    if (workingResultX > 0 && workingResultX < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32((1 / workingResultX) + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }

                    // Update binWidth2 here for Window By Window Number Of Bins
                    if (BufferLength / workingResultX > 4096) { binWidth2 = 4096; }
                    else { binWidth2 = BufferLength / workingResultX; }
                }
                else
                {
                    workingResultX = currentXRange / 10.7666 / panelwidth;
                    if (workingResultX > 0 && workingResultX < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32((1 / workingResultX) + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }
                    // Update binWidth2 here for Window By Window Number Of Bins
                    if (BufferLength / workingResultX > 4096) { binWidth2 = 4096; }
                    else { binWidth2 = BufferLength / workingResultX; }
                }

                if (clearBuffers == true)
                {
                    clearBuffers = false;
                    Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                    PlotScope.Channels[2].Data.Clear();
                    clearBuffers = true;
                }

                // Both locals read the same ZoomValues. fourierConfigured is raised here only when
                // the Y maximum changed, compared with its old value.
                Mitov.PlotLab.RealRanges zoomValues = e.ZoomValues;
                double yMax = zoomValues.YMax;
                Mitov.PlotLab.RealRanges oldZoomValues = e.ZoomValues;
                if (yMax != oldZoomValues.YOldMax)
                {
                    fourierConfigured = true;
                }
            }
        }

        /// <summary>
        /// Returns PollIntervalMs for a span that is zero, negative after Abs, NaN or infinite, and
        /// for any span that is 1000 or more after dividing by BinScale.
        /// </summary>
        private static int NearestSpan(double freq)
        {
            double absFreq = Math.Abs(freq);
            if (double.IsNaN(absFreq) || double.IsInfinity(absFreq) || absFreq <= 0)
                return PollIntervalMs;
            double Zoom = absFreq / BinScale;
            if (Zoom >= 1000)
                return PollIntervalMs;
            // Picks the smallest table entry that is not below the scaled span and is below
            // PollIntervalMs. For example, 3.2 would choose 5 over 10 if both were listed. If no
            // entry qualifies, PollIntervalMs is kept. Results below 1 are raised to 1.
            int BestValue = PollIntervalMs;
            foreach (var step in SampleRateTable)
                if (step >= Zoom && step < BestValue)
                    BestValue = step;
            return BestValue < 1 ? 1 : BestValue;
        }

        private void UpdateSamples(int samples)
        {
            // May be called from a non-UI thread, in which case it re-runs itself on the form's
            // thread through Invoke and returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(UpdateSamples), new object[] { samples });
                return;
            }

            waterfall.Data.Clear();
            // The waterfall sample count falls as the slider rises. For example, a slider value of
            // 100 gives 1024 - 100 + 64 = 988. The old data is cleared first so the new count is
            // applied to an empty buffer.
            int iqGrabCount = 1024 - blueSlider.Value + 64;
            waterfall.XAxis.Samples = iqGrabCount;
            fourierConfigured = true;
        }
    }
}

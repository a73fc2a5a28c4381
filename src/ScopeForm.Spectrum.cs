/*
 * Handles the spectrum part of ScopeForm: tuning-step and snap menus, centre-frequency rounding,
 * display toggles, per-buffer spectrum processing, optional UDP reporting and saving state on
 * close. Each tuning-step handler sets TuneIncrement, stores it in one of two settings chosen by
 * bandwidthText, and checks one of seven menu items. ProcessSpectrumBuffer reorders each incoming
 * buffer into rawY and smooths it into frequencies. It then plots frequencies, updates the
 * waterfall and peak hold, and, when UdpStreamEnabled, passes BufferLength to
 * UpdateSpectrumRefresh, which sends the zoomed slice of bins. OnLoad subscribes
 * OnSpectrumDataReceived to TransmitState.SpectrumReceived and OnFormClosing unsubscribes it; that
 * handler keeps the latest bins under bufferLock.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Mitov.PlotLab;
using Mitov.SignalLab;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        private void OnTuneStep500Checked(object sender, EventArgs e)
        {
            TuneIncrement = 500;
            // bandwidthText is compared with four embedded strings; on any match the step goes to
            // TuneIncrementVoice, otherwise to TuneIncrementDigital, so each group keeps its own
            // step.
            if (bandwidthText == EmbeddedStrings.ReadString(17677)
                || bandwidthText == EmbeddedStrings.ReadString(17654)
                || bandwidthText == EmbeddedStrings.ReadString(23810)
                || bandwidthText == EmbeddedStrings.ReadString(23813))
            {
                Settings.Default.TuneIncrementVoice = 500;
            }
            else
            {
                Settings.Default.TuneIncrementDigital = 500;
            }

            // The seven items act as one radio group: this handler leaves only helpMenuItem
            // checked. The two other step handlers repeat the pattern with sampleRateMenuItem and
            // bandwidthMenuItem.
            exitMenuItem.Checked = false;
            aboutMenuItem.Checked = false;
            gainMenuItem.Checked = false;
            frequencyMenuItem.Checked = false;
            helpMenuItem.Checked = true;
            sampleRateMenuItem.Checked = false;
            bandwidthMenuItem.Checked = false;
        }

        private void OnTuneStepVariableChecked(object sender, EventArgs e)
        {
            // The step here is DefaultDisplayCount instead of a fixed number, stored by the same
            // voice/digital split as the fixed steps.
            TuneIncrement = DefaultDisplayCount;
            if (bandwidthText == EmbeddedStrings.ReadString(17677)
                || bandwidthText == EmbeddedStrings.ReadString(17654)
                || bandwidthText == EmbeddedStrings.ReadString(23810)
                || bandwidthText == EmbeddedStrings.ReadString(23813))
            {
                Settings.Default.TuneIncrementVoice = DefaultDisplayCount;
            }
            else
            {
                Settings.Default.TuneIncrementDigital = DefaultDisplayCount;
            }

            exitMenuItem.Checked = false;
            aboutMenuItem.Checked = false;
            gainMenuItem.Checked = false;
            frequencyMenuItem.Checked = false;
            helpMenuItem.Checked = false;
            sampleRateMenuItem.Checked = true;
            bandwidthMenuItem.Checked = false;
        }

        private void OnTuneStep10000Checked(object sender, EventArgs e)
        {
            TuneIncrement = 10000;
            if (bandwidthText == EmbeddedStrings.ReadString(17677)
                || bandwidthText == EmbeddedStrings.ReadString(17654)
                || bandwidthText == EmbeddedStrings.ReadString(23810)
                || bandwidthText == EmbeddedStrings.ReadString(23813))
            {
                Settings.Default.TuneIncrementVoice = 10000;
            }
            else
            {
                Settings.Default.TuneIncrementDigital = 10000;
            }

            exitMenuItem.Checked = false;
            aboutMenuItem.Checked = false;
            gainMenuItem.Checked = false;
            frequencyMenuItem.Checked = false;
            helpMenuItem.Checked = false;
            sampleRateMenuItem.Checked = false;
            bandwidthMenuItem.Checked = true;
        }

        private void OnRoundCenterFrequencyUp(object sender, EventArgs e)
        {
            // Rounds centerTime up to the next half-unit. Examples: 7.3 has fraction 0.3 and
            // becomes 7.5; 7.6 becomes 8.0; a whole value such as 7.0 has fraction 0 and also
            // moves up, to 7.5.
            double center = centerTime;
            double fraction = center - Math.Floor(center);
            double whole = Math.Truncate(center);
            if (fraction >= 0.5)
            {
                center = whole + 1.0;
            }
            else
            {
                center = whole + 0.5;
            }

            // The controller receives the new centre scaled by 1000. The axis limits are then set
            // to centre plus or minus samplingRate / 2000 plus the three offsets, so 192000 gives
            // a window of 96 on each side.
            controller.SetWeight(center * 1000);

            ((DisplayAxis) ((DataChart) SpectrumScope).XAxis).Min.Tick.Value = center - samplingRate / 2000
                                                                                + (ViewShift + GlobalOffset + displayOffset);
            ((DisplayAxis) ((DataChart) SpectrumScope).XAxis).Max.Tick.Value = center + samplingRate / 2000
                                                                                + (ViewShift + GlobalOffset + displayOffset);

            // centerTime is updated only after the controller and axis are set, and before ZoomTo,
            // which centres a ViewSpan-wide view on the new value.
            centerTime = center;

            ((DataDisplay) SpectrumScope).ZoomTo(center - ViewSpan / 2, center + ViewSpan / 2,
                                                 bandwidthMhz, ifFrequency);
        }

        private void OnRoundCenterFrequencyDown(object sender, EventArgs e)
        {
            // Rounds centerTime down to the previous half-unit. Examples: 7.3 becomes 7.0 and 7.5
            // also becomes 7.0; 7.8 becomes 7.5; a whole value such as 7.0 becomes 6.5.
            double center = centerTime;
            double fraction = center - Math.Floor(center);
            double whole = Math.Truncate(center);
            if (fraction <= 0.5 && fraction > 0)
            {
                center = whole;
            }
            else if (fraction == 0)
            {
                center = whole - 0.5;
            }
            else
            {
                center = whole + 0.5;
            }

            // Retunes and re-ranges the axis exactly as the round-up handler does.
            controller.SetWeight(center * 1000);

            ((DataChart) SpectrumScope).XAxis.Min.Tick.Value = center - samplingRate / 2000
                                                             + (ViewShift + GlobalOffset + displayOffset);
            ((DataChart) SpectrumScope).XAxis.Max.Tick.Value = center + samplingRate / 2000
                                                             + (ViewShift + GlobalOffset + displayOffset);

            centerTime = center;

            ((DataDisplay) SpectrumScope).ZoomTo(center - ViewSpan / 2, center + ViewSpan / 2,
                                                 bandwidthMhz, ifFrequency);
        }

        private void OnQsySnapToggled(object sender, EventArgs e)
        {
            // The two snap options exclude each other: the 1 kHz snap, shown by optionsMenuItem,
            // is cleared first, then the plain snap flips. Its field and its saved setting are
            // kept equal to the menu check.
            if (optionsMenuItem.Checked)
            {
                optionsMenuItem.Checked = false;
                qsy1kHzSnap = false;
                Settings.Default.QSY1kHzSnap = false;
            }

            if (qsySnapMenuItem.Checked)
            {
                qsySnapMenuItem.Checked = false;
                qsySnap = false;
                Settings.Default.QSYSnap = false;
            }
            else
            {
                qsySnapMenuItem.Checked = true;
                qsySnap = true;
                Settings.Default.QSYSnap = true;
            }
        }

        private void OnQsy1kHzSnapToggled(object sender, EventArgs e)
        {
            // Mirror of the plain-snap toggle: the plain snap is cleared first, then the 1 kHz
            // snap flips. Turning either one off leaves both off.
            if (qsySnapMenuItem.Checked)
            {
                qsySnapMenuItem.Checked = false;
                qsySnap = false;
                Settings.Default.QSYSnap = false;
            }

            if (optionsMenuItem.Checked)
            {
                optionsMenuItem.Checked = false;
                qsy1kHzSnap = false;
                Settings.Default.QSY1kHzSnap = false;
            }
            else
            {
                optionsMenuItem.Checked = true;
                qsy1kHzSnap = true;
                Settings.Default.QSY1kHzSnap = true;
            }
        }

        private void OnUnusedClick(object sender, EventArgs e) {}

        private void OnFillToggleMouseUp(object sender, MouseEventArgs e)
        {
            // Channel link 0 is shown or hidden to match fillVfobCheckBox; the same checkbox state
            // is saved as FillCB on close.
            if (fillVfobCheckBox.Checked)
            {
                ((OptionalDisplayCollectionItem) SpectrumScope.ChannelLinks[0]).Visible = true;
            }
            else
            {
                ((OptionalDisplayCollectionItem) SpectrumScope.ChannelLinks[0]).Visible = false;
            }
        }

        private void OnPeakHoldToggleMouseUp(object sender, MouseEventArgs e)
        {
            // buffersReady is the flag ProcessSpectrumBuffer checks before calling UpdatePeakHold.
            if (fillVfoaCheckBox.Checked)
            {
                buffersReady = true;
            }
            else
            {
                // Turning the option off stops peak updates and clears the sample buffer, channel
                // 2 and three working buffers. The fixed counts 16384, 4096 and 2048 must not
                // exceed those arrays' lengths, or Array.Clear throws.
                buffersReady = false;
                Array.Clear(sampleBuffer, 0, sampleBuffer.Length);
                SpectrumScope.Channels[2].Data.Clear();

                Array.Clear(SpectrumBuffer, 0, 16384);
                Array.Clear(WaterfallBuffer, 0, 4096);
                Array.Clear(SmoothedBuffer, 0, 2048);
                SpectrumScope.Channels[2].Data.Clear();
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The spectrum event, hooked at every load, is unhooked before the closing commands
            // are sent, so no incoming data reaches a form that is shutting down or closed.
            TransmitState.SpectrumReceived -= OnSpectrumDataReceived;
            // While auto-sweeping, the controller gets limit 2026 and a fixed sampling rate is
            // saved before the normal shutdown limit of 192 is sent.
            if (autoSweeping)
            {
                controller.SetLimit(2026);
                Settings.Default.KX3ScopeSamplingRate = 1074000;
                Settings.Default.Save();
            }

            // isRunning2 is cleared and the zoom limits and span string are saved before the
            // acquisition thread is aborted.
            isRunning2 = false;
            controller.SetLimit(192);
            SaveZoomLimits();
            string span = BuildSettingsString();
            Settings.Default.KX3Span = span;
            acquisitionThread.Abort();
            // A minimized form reports placeholder coordinates, so it is restored first to make
            // the saved position and size its real bounds.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            Settings.Default.SculanSpectrumVFOBXPosition = Location.X;
            Settings.Default.SculanSpectrumVFOBYPosition = Location.Y;
            Settings.Default.SculanSpectrumVFOBWidth = Width;
            Settings.Default.SculanSpectrumVFOBHeight = Height;
            Settings.Default.WaterfallSpeed = blueSlider.Value;
            Settings.Default.SpectrumSplitSizeVFOB = mainSplitter.SplitterDistance;
            Settings.Default.FillCB = fillVfobCheckBox.Checked;
            Settings.Default.ShowSpotsInSpectrumVFOB = enableAudioCheck.Checked;
            if (fillVfoaCheckBox.Checked)
            {
                Settings.Default.SpectrumPeaksVFOB = true;
            }
            else
            {
                Settings.Default.SpectrumPeaksVFOB = false;
            }

            // This second save also writes the window, splitter, slider and checkbox values; when
            // auto-sweeping, Save runs twice.
            Settings.Default.Save();
        }

        private void ProcessSpectrumBuffer(object sender, ProcessRealNotifyArgs args)
        {
            // No buffer is processed while auto-sweeping, so the plots, waterfall and UDP reports
            // keep their last state.
            if (autoSweeping)
            {
                return;
            }

            sampleCount = args.InBuffer.GetSize();
            sampleRateIndex = Convert.ToInt32(sampleCount);

            inputBuffer = args.InBuffer;

            // For either of two embedded device model strings at a 192000 sampling rate, 5 is
            // added to the input buffer before it is copied to resampledY.
            if (DeviceModel == EmbeddedStrings.ReadString(51070)
                || DeviceModel == EmbeddedStrings.ReadString(51085))
            {
                if (samplingRate == 192000)
                {
                    inputBuffer.Add(5);
                }
            }
            resampledY = inputBuffer.ToArray();

            // Both loops cover only the upper half of the index range. If LoFrequency is half of
            // BufferLength, e.g. 8192 of 16384, the first loop puts input bins 8192–16383 at rawY
            // 0–8191 and the second puts input 0–8191 at rawY 8192–16383, swapping the halves.
            for (int i = (int)(BufferLength / 2); i < (long) BufferLength; i++)
            {
                rawY[i - (long) LoFrequency] = resampledY[i];
            }

            for (int i = (int)(BufferLength / 2); i < (long) BufferLength; i++)
            {
                rawY[i] = resampledY[i - (long) LoFrequency];
            }

            // A pending reset applies the new averagingCount as the window size and passes true to
            // Smooth once. Later buffers pass false until the next reset request.
            if (resetFilterPending)
            {
                processor.WindowSize = averagingCount;
                frequencies = processor.Smooth(rawY, true);
                resetFilterPending = false;
            }
            else
            {
                frequencies = processor.Smooth(rawY, false);
            }

            // Light averaging, below 10, gets an extra Savitzky-Golay pass with parameter 7 on the
            // smoothed result.
            if (averagingCount < 10)
            {
                frequencies = SavitzkyGolaySmoother.Smooth(frequencies, 7);
            }

            int width = SpectrumScope.Width;
            float range = (float) ((DataChart) SpectrumScope).XAxis.Max.Tick.Value - (float) ((DataChart) SpectrumScope).XAxis.Min.Tick.Value;
            float zoom = (float) ((DataChart) SpectrumScope).XAxis.Zooming.Max - (float) ((DataChart) SpectrumScope).XAxis.Zooming.Min;
            int zoomRatio = Convert.ToInt32(range / zoom);

            PlotLttbSeries(frequencies);

            // A pending waterfall clear refills the waterfall with waterfallRowCount copies of
            // SpectrumData, then clears the flag so it happens only once.
            if (clearWaterfallPending)
            {
                ((BasicWaterfallData) waterfall.Data).Clear();
                for (int i = 0; i < waterfallRowCount; i++)
                {
                    ((BasicWaterfallData) waterfall.Data).AddData(SpectrumData, 0, SpectrumData.Count());
                }

                clearWaterfallPending = false;
            }

            // Peak hold runs only after the peak-hold checkbox has set buffersReady.
            if (buffersReady)
            {
                UpdatePeakHold(frequencies, Convert.ToUInt32(displayLimit));
            }

            SaveAxisLimits();

            ((DataDisplay) waterfall).ZoomTo(0, 1024, frequencyMhz, sampleRateMhz);
            // BufferLength is passed as the length, so it must be one of the four sizes
            // UpdateSpectrumRefresh handles for any bins to be sent.
            if (UdpStreamEnabled)
            {
                UpdateSpectrumRefresh(BufferLength);
            }
        }

        private void UpdateSpectrumRefresh(uint length)
        {
            int binCount = 0;
            double binSpacing = 0;
            int startIndex = 0;

            // reportCountdown throttles reports: a report is sent only when it is 0, and otherwise
            // it counts down by one per call. Reloads of 2, 4 and 8 send on every third, fifth or
            // ninth call; a status matching none of the four strings leaves it at 0, so every call
            // sends.
            if (reportCountdown == 0)
            {
                float axisMin = Convert.ToSingle(((DataChart) SpectrumScope).XAxis.Min.Tick.Value);
                float axisMax = Convert.ToSingle(((DataChart) SpectrumScope).XAxis.Max.Tick.Value);
                float zoomMin = Convert.ToSingle(((DataChart) SpectrumScope).XAxis.Zooming.Min);
                float zoomMax = Convert.ToSingle(((DataChart) SpectrumScope).XAxis.Zooming.Max);
                // The zoom window is clamped to the axis range, so the start index is never
                // negative.
                if (zoomMin < axisMin)
                {
                    zoomMin = axisMin;
                }

                if (zoomMax > axisMax)
                {
                    zoomMax = axisMax;
                }

                float spanHz = (zoomMax - zoomMin) * 1000;
                gainLabelText = Convert.ToString(zoomMin);
                frequencyLabelText = Convert.ToString(zoomMax);

                // Bin spacing grows as the buffer shrinks: 16384 uses the base spacing, 8192
                // doubles it, 4096 multiplies by 4 and 2048 by 8. Example: base 187.5, a zoom span
                // giving spanHz 30000 and zoomMin 3 above axisMin yields 160 bins from index 16 at
                // 16384. At 8192 it yields 80 bins from index 8. Another length leaves binCount 0
                // and sends an empty array. A zero spacing makes the divisions infinite, and
                // Convert.ToInt32 then throws OverflowException.
                switch (length)
                {
                    case 16384:
                        binSpacing = GetBinSpacing(samplingRate);
                        binCount = Convert.ToInt32(Math.Round(spanHz / binSpacing, 0));
                        startIndex = Convert.ToInt32(Math.Round(((zoomMin - axisMin) * 1000) / binSpacing, 0));
                        break;
                    case 8192:
                        binSpacing = GetBinSpacing(samplingRate);
                        binSpacing *= 2;
                        binCount = Convert.ToInt32(Math.Round(spanHz / binSpacing, 0));
                        startIndex = Convert.ToInt32(Math.Round(((zoomMin - axisMin) * 1000) / binSpacing, 0));
                        break;
                    case 4096:
                        binSpacing = GetBinSpacing(samplingRate);
                        binSpacing *= 4;
                        binCount = Convert.ToInt32(Math.Round(spanHz / binSpacing, 0));
                        startIndex = Convert.ToInt32(Math.Round(((zoomMin - axisMin) * 1000) / binSpacing, 0));
                        break;
                    case 2048:
                        binSpacing = GetBinSpacing(samplingRate);
                        binSpacing *= 8;
                        binCount = Convert.ToInt32(Math.Round(spanHz / binSpacing, 0));
                        startIndex = Convert.ToInt32(Math.Round(((zoomMin - axisMin) * 1000) / binSpacing, 0));
                        break;
                }

                double[] values = new double[binCount];

                // Full-length buffers are read from rawY, which holds the swapped halves; the
                // other sizes are read from resampledY in input order.
                if (length == 16384)
                {
                    for (int i = 0; i < binCount; i++)
                    {
                        values[i] = rawY[startIndex + i];
                    }
                }
                else
                {
                    for (int i = 0; i < binCount; i++)
                    {
                        values[i] = resampledY[startIndex + i];
                    }
                }

                string countText = Convert.ToString(Convert.ToInt32(binCount));
                // The report carries the clamped zoom limits as text, the bin count, the reference
                // level and the sliced values.
                UdpReporter.SendReport(gainLabelText, frequencyLabelText, countText, UdpReferenceLevel, values);

                string status = errorLabelText;
                if (status == EmbeddedStrings.ReadString(158789))
                {
                    reportCountdown = 0;
                }
                else if (status == EmbeddedStrings.ReadString(23813))
                {
                    reportCountdown = 2;
                }
                else if (status == EmbeddedStrings.ReadString(17680))
                {
                    reportCountdown = 4;
                }
                else if (status == EmbeddedStrings.ReadString(17677))
                {
                    reportCountdown = 8;
                }
            }
            else
            {
                reportCountdown--;
            }
        }

        private double GetBinSpacing(double sampleRate)
        {
            // The rate is matched by its text, as Convert.ToString writes it under the current
            // culture, against four embedded strings. Any other rate returns 0.
            string rateText = Convert.ToString(sampleRate);
            double spacing = 0;

            if (rateText == EmbeddedStrings.ReadString(51568))
            {
                spacing = 187.5;
            }
            else if (rateText == EmbeddedStrings.ReadString(51540))
            {
                spacing = 122.0703125;
            }
            else if (rateText == EmbeddedStrings.ReadString(51555))
            {
                spacing = 15.25878906;
            }
            else if (rateText == EmbeddedStrings.ReadString(51527))
            {
                spacing = 11.71875;
            }

            return spacing;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The subscription follows base.OnLoad and is paired with the removal in
            // OnFormClosing.
            TransmitState.SpectrumReceived += OnSpectrumDataReceived;
        }

        public void OnSpectrumDataReceived(object sender, SpectrumUpdateEventArgs e)
        {
            // Under bufferLock, the bins go to rawSampleBytes when Vfo is Off and to
            // convertedBytes otherwise. Each frame replaces the previous one. Cloning keeps the
            // stored bytes independent of the event's array.
            lock (bufferLock)
            {
                if (e.Vfo == ToggleState.Off)
                {
                    rawSampleBytes = (byte[]) e.Bins.Clone();
                }
                else
                    convertedBytes = (byte[]) e.Bins.Clone();
            }

            // RefreshDisplay runs after the lock is released, so the display update does not hold
            // bufferLock.
            RefreshDisplay();
        }
    }
}

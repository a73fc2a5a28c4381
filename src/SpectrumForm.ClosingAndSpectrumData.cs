/*
 * Handles the spectrum window's menu toggles, button and cursor states, shutdown, and the two
 * paths that turn incoming samples into plot and waterfall data. Real-valued buffers go through
 * OnProcessRealData, which smooths them, updates the waterfall and peak hold, and sometimes calls
 * UpdateZoomStep to send the zoomed slice over UDP. Byte spectra from TransmitState arrive in
 * OnSpectrumDataReceived, are stored under lockObject, and are drawn on the UI thread by
 * UpdateSpectrumDisplay. Both paths share the flags FFTcalibrationtriggered, fourierConfigured and
 * clearBuffers, so whichever path runs first consumes a one-shot flag. OnScopeFormClosing stops
 * everything in order and saves the settings that the handlers here have changed.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mitov.PlotLab;
using Mitov.SignalLab;
using Properties = ElmeLix.Properties;

namespace RadioControl {

    public partial class SpectrumForm : Form
    {
        #region qsynch

        /// <summary>
        /// The two snap modes exclude each other. Clicking this item first clears the 1 kHz mode if
        /// it is on, then toggles plain snap. Each state is kept in three places at once: the menu
        /// check, the field and the user setting. The settings are only written to disk by the Save
        /// in the closing handler.
        /// </summary>
        private void OnQsySnapClick(object sender, EventArgs e)
        {
            if (qsy1kHzSnapMenuItem.Checked)
            {
                qsy1kHzSnapMenuItem.Checked = false;
                qsy1kHzSnap = false;
                Properties.Settings.Default.QSY1kHzSnap = false;
            }
            // The toggle reads the menu check, not the qsySnap field, so the two must stay in
            // step.
            if (qsySnapMenuItem.Checked)
            {
                    qsySnapMenuItem.Checked = false;
                    qsySnap = false;
                    Properties.Settings.Default.QSYSnap = false;
            }
            else
            {
                    qsySnapMenuItem.Checked = true;
                    qsySnap = true;
                    Properties.Settings.Default.QSYSnap = true;
            }
        }

        /// <summary>
        /// This mirrors OnQsySnapClick with the roles swapped. Turning the 1 kHz snap on always
        /// turns plain snap off first.
        /// </summary>
        private void OnQsy1kHzSnapClick(object sender, EventArgs e)
        {
            if (qsySnapMenuItem.Checked)
            {
                qsySnapMenuItem.Checked = false;
                qsySnap = false;
                Properties.Settings.Default.QSYSnap = false;
            }
            if (qsy1kHzSnapMenuItem.Checked) {
                
                qsy1kHzSnapMenuItem.Checked = false;
                qsy1kHzSnap = false;
                Properties.Settings.Default.QSY1kHzSnap = false;

            }
            else
            {
                qsy1kHzSnapMenuItem.Checked = true;
                qsy1kHzSnap = true;
                Properties.Settings.Default.QSY1kHzSnap = true;
            }
        }
        #endregion
        /// <summary>
        /// This highlights CloseButton and dims OpenButton. Cursors 3 to 5 and the selection of
        /// cursor link 1 are hidden only when ShowCursors is set and PassbandMode equals one of two
        /// embedded strings. Otherwise they are shown.
        /// </summary>
        private void UpdateCursorVisibility(object sender, EventArgs e)
        {
            CloseButton.ForeColor = activeColor;
            CloseButton.FlatStyle = FlatStyle.Standard;


            OpenButton.ForeColor = idleColor;
            OpenButton.FlatStyle = FlatStyle.Popup;

            if (ShowCursors && (PassbandMode == EmbeddedStrings.ReadString(70624) || PassbandMode == EmbeddedStrings.ReadString(131733)))
            {
                PlotScope.Cursors[3].Visible = false;
                PlotScope.Cursors[4].Visible = false;
                PlotScope.Cursors[5].Visible = false;

                PlotScope.CursorLinks[1].Selection.Visible = false;

            }
            else
            {
                PlotScope.Cursors[3].Visible = true;
                PlotScope.Cursors[4].Visible = true;
                PlotScope.Cursors[5].Visible = true;

                PlotScope.CursorLinks[1].Selection.Visible = true;

            }
        }

        /// <summary>
        /// This reverses the button highlight of UpdateCursorVisibility and always shows cursors 3
        /// to 5 and the link 1 selection, whatever the passband mode.
        /// </summary>
        private void RestoreCursorLabels(object sender, EventArgs e)
        {
            OpenButton.ForeColor = activeColor;
            OpenButton.FlatStyle = FlatStyle.Standard;

            CloseButton.ForeColor = idleColor;
            CloseButton.FlatStyle = FlatStyle.Popup;

            PlotScope.Cursors[3].Visible = true;
            PlotScope.Cursors[4].Visible = true;
            PlotScope.Cursors[5].Visible = true;

            PlotScope.CursorLinks[1].Selection.Visible = true;

        }

        /// <summary>
        /// optionsFormOpen keeps a second ConfigurationForm2 from opening while one is up. The
        /// closing handler also reads this flag to decide whether to close it.
        /// </summary>
        private void OnOpenOptionsClick(object sender, EventArgs e)
        {
            if (!optionsFormOpen)
            {
                settings = new ConfigurationForm2(this);
                // The dialog's checkbox starts out mirroring the current IqSwapped value.
                if (IqSwapped)
                {
                    settings.ShowFlagCheck.Checked = true;
                }
                else
                {
                    settings.ShowFlagCheck.Checked = false;
                }
                optionsFormOpen = true;
                settings.Show();
            }
        }

        /// <summary>
        /// The fill of channel link 0 follows the fill checkbox. The same checkbox state is saved
        /// as FillCB on close.
        /// </summary>
        private void OnShowChannelLinkChanged(object sender, MouseEventArgs e)
        {
            if (fillCheckBox.Checked)
            {
                PlotScope.ChannelLinks[0].Visible = true;
            }
            else
            {
                PlotScope.ChannelLinks[0].Visible = false;
            }
        }

        /// <summary>
        /// When checked, clearBuffers turns on the UpdatePeakHold calls in both data paths. When
        /// unchecked, the peak, average and hold buffers are zeroed and channel 2's plot data is
        /// cleared, so stale peaks are not shown when the option is turned back on.
        /// </summary>
        private void OnSpectrumPeaksChanged(object sender, MouseEventArgs e)
        {
            if (autoScaleCheck.Checked)
            {
                clearBuffers = true;
            }
            else
            {
                clearBuffers = false;

                Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                PlotScope.Channels[2].Data.Clear();
                // The fixed counts 16384, 4096 and 2048 require PeakHoldFull, AverageBuffer and
                // PeakBuffer to be at least that long. Otherwise Array.Clear throws.
                Array.Clear(PeakHoldFull, 0, 16384);
                Array.Clear(AverageBuffer, 0, 4096);
                Array.Clear(PeakBuffer, 0, 2048);

                PlotScope.Channels[2].Data.Clear();
            }
        }

        /// <summary>
        /// Shutdown runs in a set order. Transmit, timers and the spectrum subscription are stopped
        /// first so no new data arrives. The zoom key and capture device are then released, the
        /// worker thread is aborted, and finally every persisted value is written with one Save.
        /// </summary>
        private void OnScopeFormClosing(object sender, FormClosingEventArgs e)
        {
            if (splitActive)
            {
                StopTransmit();
            }

            refreshTimer.Stop();
            statusTimer.Stop();

            // This matches the subscription made in OnLoad, so the closed form no longer receives
            // spectrum events.
            TransmitState.SpectrumReceived -= new EventHandler<SpectrumUpdateEventArgs>(OnSpectrumDataReceived);

            running2 = false;
            radio.SetLimit(192);

            CaptureZoomRanges();

            string speed = BuildZoomKey();
            Properties.Settings.Default.KX3Span = speed;

            // isReady marks a running acquisition. The 500 ms sleep after CancelAsync gives the
            // worker time to see the cancel before the audio output and device are closed beneath
            // it.
            if (isReady)
            {
                acquisitionWorker.CancelAsync();
                isReady = false;
                Thread.Sleep(500);

                if (deviceOpen)
                {
                    if (audioOut.Opened)
                    {
                        audioOut.Close();
                    }

                    // The device is shut down, then released after one poll interval. Any
                    // exception here is swallowed so the rest of the close, including the settings
                    // save, still runs.
                    try
                    {
                        bool returncode = ShutdownDevice();

                        Thread.Sleep(PollIntervalMs);

                        returncode = ReleaseDevice();
                    }
                    catch (Exception)
                    {
                    }
                }


            }

            if (optionsFormOpen)
            {
                settings.Close();
            }

            workerThread.Abort();
            try
            {

                switch (samplingRate)
                {
                    case 1074000d:

                        Properties.Settings.Default.KX3ScopeSamplingRate = 1074000;
                        Properties.Settings.Default.Save();
                        break;
                    case 3072000d:
                        Properties.Settings.Default.KX3ScopeSamplingRate = 3072000;
                        Properties.Settings.Default.Save();

                        break;
                    case 192000d:
                        if (audioInMain.Opened)
                        {
                            audioInMain.Close();
                        }
                        Properties.Settings.Default.KX3ScopeSamplingRate = 192000;
                        Properties.Settings.Default.Save();

                        break;

                    case 96000d:
                        if (audioIn96k.Opened)
                        {
                            audioIn96k.Close();
                            Properties.Settings.Default.KX3ScopeSamplingRate = 96000;
                            Properties.Settings.Default.Save();
                        }

                        break;

                    case 48000d:
                        if (audioIn48k.Opened)
                        {
                            audioIn48k.Close();
                            Properties.Settings.Default.KX3ScopeSamplingRate = 48000;
                            Properties.Settings.Default.Save();
                        }

                        break;
                    case 44100d:
                        if (audioIn44k.Opened)
                        {
                            audioIn44k.Close();
                            Properties.Settings.Default.KX3ScopeSamplingRate = 44100;
                            Properties.Settings.Default.Save();
                        }

                        break;

                }
            }
            catch (Exception)
            {
            }

            // A minimized form reports a placeholder position and size. Restoring it first means
            // the saved location and size are the normal-window values.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }

            Properties.Settings.Default.KX3ScopeFFTSamples = BufferLength;
            Properties.Settings.Default.KX3ScopeFFTWindowSize = ChannelBandwidth;
            Properties.Settings.Default.KX3ScopeSamplingRate = samplingRate;
            Properties.Settings.Default.KX3ScopeAveragingValue = AveragingCount;
            Properties.Settings.Default.KX3ScopeIQSwapped = IqSwapped;
            Properties.Settings.Default.KX3ScopeAmplifierCoefficient = AmplifierCoefficient;
            Properties.Settings.Default.globalOffset = BaseOffset;

            Properties.Settings.Default.KX3ScopeStartingPositionX = this.Location.X;
            Properties.Settings.Default.KX3ScopeStartingPositionY = this.Location.Y;
            Properties.Settings.Default.KX3ScopeWidth = this.Width;
            Properties.Settings.Default.KX3ScopeHeight = this.Height;

            Properties.Settings.Default.WaterfallSpeed = blueSlider.Value;
            Properties.Settings.Default.spectrumSplitSize = mainSplitter.SplitterDistance;
            Properties.Settings.Default.FillCB = fillCheckBox.Checked;

            Properties.Settings.Default.ShowSpotsInSpectrum = peakHoldCheck.Checked;

            if (popupOpen)
            {
                displayOptions.Close();
            }

            // The SpectrumPeaks setting stores the autoScaleCheck state, the same checkbox that
            // drives clearBuffers.
            if (autoScaleCheck.Checked)
            {
                Properties.Settings.Default.SpectrumPeaks = true;
            }
            else
            {
                Properties.Settings.Default.SpectrumPeaks = false;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// This processes one real-valued input buffer. It copies the upper half into InputValues
        /// with a DecimationFactor shift, smooths it, feeds the waterfall and peak hold, updates
        /// axis ranges, and when ReferenceLevelEnabled is set may send a zoomed slice through
        /// UpdateZoomStep.
        /// </summary>
        private void OnProcessRealData(object sender, ProcessRealNotifyArgs e)
        {
            // No processing is done while split is active, which is the same state in which
            // closing calls StopTransmit.
            if (splitActive)
            {
                return;
            }

            deviceIndex = e.InBuffer.GetSize();
            gainReduction = Convert.ToInt32(deviceIndex);
            wholebuff = e.InBuffer;

            // The 5.0 is applied to the buffer only when ActiveBand matches one of two embedded
            // strings and the rate is 192000.
            if (ActiveBand == EmbeddedStrings.ReadString(51070) || ActiveBand == EmbeddedStrings.ReadString(51085))
            {
                if (samplingRate == 192000)
                {
                    wholebuff.Add(5.0);
                }
            }

            DecimatedValues = (double[])wholebuff.ToArray();

            // Both copy loops start at half of BufferLength. BufferLength must not exceed the
            // lengths of InputValues and DecimatedValues.
            for (int i = (int)(BufferLength / 2); i < BufferLength; i++)
            {
                // The first loop writes DecimatedValues[i] at index i - DecimationFactor. The
                // second then overwrites indices from BufferLength/2 upward with values shifted
                // the other way. With BufferLength 16384 and DecimationFactor 4, the first loop
                // fills 8188..16379 and the second refills 8192..16383 from 8188..16379.
                InputValues[i - DecimationFactor] = DecimatedValues[i];
            }

            for (int i = (int)(BufferLength / 2); i < BufferLength; i++)
            {
                InputValues[i] = DecimatedValues[i - DecimationFactor];
            }


            // The calibration flag is one-shot. The next smoothing call applies the AveragingCount
            // window size with true, then clears the flag, and later calls pass false.
            // UpdateSpectrumDisplay consumes the same flag.
            if (FFTcalibrationtriggered)
            {
                averagingSettings.WindowSize = AveragingCount;
                binValues = averagingSettings.Smooth(InputValues, true);
                FFTcalibrationtriggered = false;
            }
            else
            {
                binValues = averagingSettings.Smooth(InputValues, false);
            }

            // Low averaging counts get an extra Savitzky-Golay pass of width 7 to steady the
            // trace.
            if (AveragingCount < 10)
            {
                binValues = SavitzkyGolaySmoother.Smooth(binValues, (int)7);
            }

            int plotWidth = PlotScope.Width;
            float dataMaximum = (float)((AxisValue)((DisplayAxis)((DataChart)PlotScope).XAxis).Max).Tick.Value;
            float dataMinimum = (float)((DisplayAxis)((DataChart)PlotScope).XAxis).Min.Tick.Value;
            float zoomRangeMaximum = (float)((DisplayAxis)((DataChart)PlotScope).XAxis).Zooming.Max;
            float zoomRangeMinimum = (float)((DisplayAxis)((DataChart)PlotScope).XAxis).Zooming.Min;

            int fStep = Convert.ToInt32((dataMaximum - dataMinimum) / (zoomRangeMaximum - zoomRangeMinimum));

            // The waterfall row and the peak hold below both use binValues, which is the smoothed
            // data, not the raw input.
            UpdateWaterfallFromInput(binValues);


            // After an FFT reconfiguration the waterfall history is discarded and refilled with
            // sampleCount rows of BaselineValues. The flag is then cleared so this happens only
            // once.
            if (fourierConfigured == true)
            {
                ((BasicWaterfallData)waterfall.Data).Clear();
                for (int i = 0; i < sampleCount; i++)
                {
                    ((BasicWaterfallData)waterfall.Data).AddData(BaselineValues, 0, BaselineValues.Count());
                }
                fourierConfigured = false;
            }

            // Peak hold is updated only while clearBuffers is set by the peaks checkbox. The bin
            // count passed is binWidth2, not the array length.
            if (clearBuffers)
            {
                UpdatePeakHold(binValues, Convert.ToUInt32(binWidth2));
            }

            CaptureAxisRanges();



            ((DataDisplay)waterfall).ZoomTo(0, 1024, levelOffset, peakLevel);
            // BufferLength is passed as the rate selector. Only 16384, 8192, 4096 and 2048 produce
            // a non-empty slice.
            if (ReferenceLevelEnabled)
            {
                UpdateZoomStep(BufferLength);
            }
        }

        /// <summary>
        /// This acts as a frame-rate divider. When frameRateCode is 0 it sends a report and reloads
        /// the counter; otherwise it only decrements. A reload of 2 sends every third call, 4 every
        /// fifth and 8 every ninth. If frameRateSetting matches none of the four strings, the code
        /// stays 0 and every call sends.
        /// </summary>
        private void UpdateZoomStep(uint rate)
        {
            int endX = 0;
            double buffDistolerance = 0;
            int startX = 0;
            if (frameRateCode == 0)
            {
                float dataMinimum = (float)((DisplayAxis)((DataChart)PlotScope).XAxis).Min.Tick.Value;
                float dataMaximum = (float)((AxisValue)((DisplayAxis)((DataChart)PlotScope).XAxis).Max).Tick.Value;
                float zoomRangeMinimum = (float)((DisplayAxis)((DataChart)PlotScope).XAxis).Zooming.Min;
                float zoomRangeMaximum = (float)((DisplayAxis)((DataChart)PlotScope).XAxis).Zooming.Max;

                // The zoom window is clamped to the axis data range, so startX cannot go negative
                // and the slice never starts before the first bin.
                if (zoomRangeMinimum < dataMinimum)
                {
                    zoomRangeMinimum = dataMinimum;

                }

                if (zoomRangeMaximum > dataMaximum)
                {
                    zoomRangeMaximum = dataMaximum;
                }

                // The axis span is multiplied by 1000 so it is in the same units as the bin width.
                // For example, a zoom from 10 to 12 gives 2000. At 16384 points with width 187.5
                // that makes endX round(10.67) = 11. At 8192 the width doubles to 375, giving 5.
                float zoomRange = (zoomRangeMaximum - zoomRangeMinimum) * 1000;


                // The clamped zoom edges are stored as text in these fields and sent as the first
                // two report fields.
                captureFileName = Convert.ToString(zoomRangeMinimum);
                hostName = Convert.ToString(zoomRangeMaximum);

                switch (rate)
                {
                    // Each halving of the point count doubles the bin width: factors of 1, 2, 4
                    // and 8 for 16384, 8192, 4096 and 2048. startX is the clamped zoom start's
                    // offset from the data minimum, measured in bins.
                    case 16384:
                        buffDistolerance = GetBinWidth(samplingRate);
                        endX = Convert.ToInt32(Math.Round(zoomRange / buffDistolerance, 0));
                        startX = Convert.ToInt32(Math.Round((zoomRangeMinimum - dataMinimum) * 1000f / buffDistolerance, 0));
                        break;

                    case 8192:
                        buffDistolerance = GetBinWidth(samplingRate);
                        buffDistolerance *= 2;
                        endX = Convert.ToInt32(Math.Round(zoomRange / buffDistolerance, 0));
                        startX = Convert.ToInt32(Math.Round((zoomRangeMinimum - dataMinimum) * 1000f / buffDistolerance, 0));
                        break;

                    case 4096:
                        buffDistolerance = GetBinWidth(samplingRate);
                        buffDistolerance *= 4;
                        endX = Convert.ToInt32(Math.Round(zoomRange / buffDistolerance, 0));
                        startX = Convert.ToInt32(Math.Round((zoomRangeMinimum - dataMinimum) * 1000f / buffDistolerance, 0));

                        break;
                    case 2048:
                        buffDistolerance = GetBinWidth(samplingRate);
                        buffDistolerance *= 8;
                        endX = Convert.ToInt32(Math.Round(zoomRange / buffDistolerance, 0));
                        startX = Convert.ToInt32(Math.Round((zoomRangeMinimum - dataMinimum) * 1000f / buffDistolerance, 0));
                        break;

                }

                // For an unlisted rate, endX stays 0 and an empty chart is sent.
                double[] shortChart = new double[endX];

                // At 16384 points the slice is taken from the shifted InputValues. Every other
                // rate reads DecimatedValues directly. startX + endX must stay within the chosen
                // array.
                switch (rate) {
                    case 16384:
                        for (int i = 0; i < endX; i++)
                        {
                            shortChart[i] = InputValues[startX + i];
                        }
                        break;
                    default:
                        for (int i = 0; i < endX; i++)
                        {
                            shortChart[i] = DecimatedValues[startX + i];
                        }
                        break;
                }
                string stepCount = Convert.ToString(endX);

                UdpReporter.SendReport(captureFileName, hostName, stepCount, ReferenceLevel, shortChart);

                if (frameRateSetting == EmbeddedStrings.ReadString(158789))
                {
                    frameRateCode = 0;
                }
                else if (frameRateSetting == EmbeddedStrings.ReadString(23813))
                {
                    frameRateCode = 2;
                }
                else if (frameRateSetting == EmbeddedStrings.ReadString(17680))
                {
                    frameRateCode = 4;
                }
                else if (frameRateSetting == EmbeddedStrings.ReadString(17677))
                {
                    frameRateCode = 8;
                }
            }
            else
            {
                frameRateCode--;
            }

        }

        /// <summary>
        /// The rate is turned into text and compared with four embedded strings, so the text of the
        /// number must match exactly. If none matches, the result is 0.
        /// </summary>
        private double GetBinWidth(double rate)
        {
            string rateText = Convert.ToString(rate);
            double binWidth = 0;

            if (rateText == EmbeddedStrings.ReadString(51568))
            {
                binWidth = 187.5;
            }
            else if (rateText == EmbeddedStrings.ReadString(51540))
            {
                binWidth = 122.0703125;
            }
            else if (rateText == EmbeddedStrings.ReadString(51555))
            {
                binWidth = 15.25878906;
            }
            else if (rateText == EmbeddedStrings.ReadString(51527))
            {
                binWidth = 11.71875;
            }
            return binWidth;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Subscribes after the base load so handlers never run before the form is set up. The
            // close handler unsubscribes.
            TransmitState.SpectrumReceived += new EventHandler<SpectrumUpdateEventArgs>(OnSpectrumDataReceived);
        }

        /// <summary>
        /// This can be raised off the UI thread. The bins are cloned under lockObject, so the
        /// display reads a private copy and not the sender's array. An Off VFO goes to rawSamples,
        /// any other value to packetBuffer.
        /// </summary>
        public void OnSpectrumDataReceived(object sender, SpectrumUpdateEventArgs e)
        {
            lock (lockObject)
            {
                if (e.Vfo == RadioControl.ToggleState.Off)
                {
                    rawSamples = (byte[])e.Bins.Clone();
                }
                else
                {
                    packetBuffer = (byte[])e.Bins.Clone();
                }
            }
            // The redraw is requested outside the lock. UpdateSpectrumDisplay takes the lock again
            // itself, after marshalling to the UI thread.
            UpdateSpectrumDisplay();
        }


        /// <summary>
        /// If this is called from a worker thread, it re-posts itself with BeginInvoke and returns,
        /// so all plot and waterfall changes happen on the UI thread. Only rawSamples is drawn
        /// here, and nothing is drawn until the first such packet has arrived.
        /// </summary>
        private void UpdateSpectrumDisplay()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(UpdateSpectrumDisplay));
                return;
            }


            byte[] data;

            lock(lockObject)
            {
                if (rawSamples == null)
                {
                    return;
                }
                // Only the reference is taken under the lock. The data is safe to read afterwards
                // because each event stores a fresh clone rather than changing the old array.
                data = rawSamples;
            }

            uint dataLength = (uint)data.Length;



            double[] freqValues = new double[dataLength];
            double[] freqValues2 = new double[dataLength];

            double multiplierMod = 0.3;
            double addMod = 30;

            // Each byte is inverted and scaled to a level from 30 to 106.5. Byte 255 gives 30,
            // byte 200 gives 55 * 0.3 + 30 = 46.5, and byte 0 gives 106.5.
            for (int i = 0; i < data.Length; i++)
                freqValues[i] = (255 - data[i]) * multiplierMod + addMod;


            // Same one-shot calibration handling as in OnProcessRealData. The two paths share the
            // flag.
            if (FFTcalibrationtriggered)
            {
                averagingSettings.WindowSize = AveragingCount;
                freqValues = averagingSettings.Smooth(freqValues, true);
                FFTcalibrationtriggered = false;
            }
            else
            {
                freqValues = averagingSettings.Smooth(freqValues, false);
            }

            // The plot channels are set only for one embedded connection type. freqValues2 is
            // never filled, so channel 1 gets zeros of the same length.
            if (Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                PlotScope.Channels[0].Data.SetYData(freqValues, 0, dataLength);
                PlotScope.Channels[1].Data.SetYData(freqValues2, 0, dataLength);
            }


            // This is the same one-shot waterfall reset as the real-data path, except each
            // baseline row is dataLength long.
            if (fourierConfigured == true)
            {
                ((BasicWaterfallData)waterfall.Data).Clear();
                for (int i = 0; i < sampleCount; i++)
                {
                    ((BasicWaterfallData)waterfall.Data).AddData(BaselineValues, 0, dataLength);
                }
                fourierConfigured = false;
            }

            // Here peak hold gets the full array length as its count, unlike the binWidth2 count
            // used in OnProcessRealData.
            if (clearBuffers)
            {
                UpdatePeakHold(freqValues, Convert.ToUInt32(freqValues.Count()));
            }


            ((BasicWaterfallData)waterfall.Data).AddData(freqValues, 0, 1024);

        }
    }
}

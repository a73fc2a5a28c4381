/*
 * Takes sample and event callbacks from the tuner, feeds the I/Q data into the signal-processing
 * blocks, and runs a background loop that sets up the device and switches between a 3.072 MHz path
 * and a 192 kHz path as the view span changes. The stream callbacks only fill the sample arrays
 * and raise static flags through property wrappers over shared static fields. AppendStreamASamples
 * passes each full 16384-sample block to SendSamples. RunProcessingLoop creates the buffers that
 * SendSamples fills and starts the blocks it sends to. Device parameter changes go through
 * ReadStateLocked, and UI work is marshalled with Invoke.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Mitov.SignalLab;

namespace RadioControl
{
    public partial class ScopeForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Marks which stream's event-change flag is set: in DualTuner mode a programmed
        /// SingleTuner sets only the B flag, a programmed DualTuner sets both, and any other
        /// combination sets only the A flag.
        /// </summary>
        private unsafe void HandleStreamEvent(StreamEventKind eventKind, TunerSelection Tuner, EventHeader* header, void* context)
        {
            // default(StreamEventKind) is the enum's zero value; every other event kind returns
            // without setting a flag.
            if (eventKind != default(StreamEventKind)) return;

            if (chosenDevice.RspDuoMode == OperatingMode2.DualTuner && RSPduoProgrammedTuner == TunerSelection.SingleTuner)
            {
                StreamBGrEventChangedFlag = true;
            }
            else if (chosenDevice.RspDuoMode == OperatingMode2.DualTuner && RSPduoProgrammedTuner == TunerSelection.DualTuner)
            {
                StreamAGrEventChangedFlag = true;
                StreamBGrEventChangedFlag = true;
            }
            else
            {
                StreamAGrEventChangedFlag = true;
            }
        }

        /// <summary>
        /// Reads and writes the static field sharedSampleRate, so the value is shared by every
        /// ScopeForm instance rather than held per form.
        /// </summary>
        private static double SuspendStreamAProcessing
        {
            get => sharedSampleRate;
            set => sharedSampleRate = value;
        }

        /// <summary>
        /// Like the other flag properties in this file, this passes straight through to a static
        /// field, so a flag set on a callback thread is seen by every instance.
        /// </summary>
        private static bool StreamAGrChangedFlag
        {
            get => sharedStreamActive;
            set => sharedStreamActive = value;
        }

        private static bool StreamAGrEventChangedFlag
        {
            get => sharedIsPlaying;
            set => sharedIsPlaying = value;
        }

        private static bool StreamAFrequencyChangedFlag
        {
            get => sharedIsRecording;
            set => sharedIsRecording = value;
        }

        private static bool StreamASRChangedFlag
        {
            get => sharedIsCalibrated;
            set => sharedIsCalibrated = value;
        }

        /// <summary>
        /// a_index persists across calls, so one 16384-sample block can span several callbacks. For
        /// example, if a_index is 16000 and 1000 samples arrive, 384 complete the block and trigger
        /// SendSamples, and the remaining 616 start again at index 0.
        /// </summary>
        private unsafe void AppendStreamASamples(short* xi, short* xq, ChangeStatus* Params, uint numSamples, uint reset, void* context)
        {
            for (int i = 0; i < numSamples; i++)
            {
                a_Is[a_index] = xi[i];
                a_Qs[a_index] = xq[i];
                a_index++;

                // 16384 matches the size of the RealBuffer and ComplexBuffer objects allocated in
                // RunProcessingLoop.
                if (a_index == 16384)
                {
                    a_index = 0;
                    // Runs synchronously on the callback thread, passing the same arrays that
                    // later samples will overwrite.
                    SendSamples(a_Is, a_Qs);
                }
            }

            // Change flags are only ever set to true here; nothing in this file clears them.
            if (Params->GrChanged != 0) StreamAGrChangedFlag = true;
            if (Params->FsChanged != 0)
            {
                StreamASRChangedFlag = true;
            }
            if (Params->RfChanged != 0) StreamAFrequencyChangedFlag = true;
        }

        private static int SuspendStreamBProcessing
        {
            get => sharedDeviceIndex;
            set => sharedDeviceIndex = value;
        }

        private static bool StreamBGrChangedFlag
        {
            get => sharedIsDualTuner;
            set => sharedIsDualTuner = value;
        }

        private static bool StreamBGrEventChangedFlag
        {
            get => sharedIsMasterInit;
            set => sharedIsMasterInit = value;
        }

        private static bool StreamBFrequencyChangedFlag
        {
            get => sharedIsTunerSwapped;
            set => sharedIsTunerSwapped = value;
        }

        private static bool StreamBSRChangedFlag
        {
            get => sharedIsOverloaded;
            set => sharedIsOverloaded = value;
        }

        /// <summary>
        /// Discards stream B's samples and records only the change flags, after blocking the
        /// callback thread for 100 ms on every call.
        /// </summary>
        private unsafe void MonitorStreamB(short* xi, short* xq, ChangeStatus* Params, uint numSamples, uint reset, void* context)
        {
            System.Threading.Thread.Sleep(100);

            if (Params->GrChanged != 0) StreamBGrChangedFlag = true;
            if (Params->FsChanged != 0) StreamBSRChangedFlag = true;
            if (Params->RfChanged != 0) StreamBFrequencyChangedFlag = true;
        }

        public void SendSamples(double[] IS, double[] QS)
        {
            realInputBuffer.Assign(IS);
            realOutputBuffer.Assign(QS);

            if (highRateActive == true)
            {
                if (rateChanged == false)
                {
                    if (skipFirstBlock == false)
                    {
                        GainControlBlock.SendData(realOutputBuffer);
                        OffsetBlock.SendData(realInputBuffer);
                    }
                    else
                    {
                        skipFirstBlock = false;
                    }
                }
            }
            else
            {
                // Keeps one block in twelve: with 16384-sample blocks, 11 blocks (180,224 samples)
                // are dropped for each block that is passed on.
                countera++;
                if (countera != 12) return;
                countera = 0;
            }

            // CustomIfActive reverses the order in which the two real buffers are handed to
            // complexBuffer.Set.
            if (CustomIfActive == true)
            {
                complexBuffer.Set(realOutputBuffer, realInputBuffer);
            }
            else
            {
                complexBuffer.Set(realInputBuffer, realOutputBuffer);
            }

            if (rateChanged == false) complexSource.SendData(complexBuffer);
        }

        /// <summary>
        /// Re-invokes itself on the UI thread when called from another thread. Setting is only
        /// forwarded; the action is always a click on calibrateButton.
        /// </summary>
        private void ClickButtonOnUiThread(string Setting)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ClickButtonOnUiThread), Setting);
            }
            else
            {
                calibrateButton.PerformClick();
            }
        }

        /// <summary>
        /// BackgroundWorker DoWork handler: it wires complexSource into the FFT, starts the blocks,
        /// allocates the buffers, waits for the controller title, configures and starts the stream,
        /// and sizes the spectrum display. It then polls every 50 ms for view-span changes until
        /// cancellation is requested.
        /// </summary>
        private void RunProcessingLoop(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

            complexSource.OutputPin.Connect(fifthFourierTransform.InputPin);

            complexSource.SendStartCommand(3.072e+006);
            GainControlBlock.SendStartCommand(192000);
            OffsetBlock.SendStartCommand(192000);

            realInputBuffer = new RealBuffer(16384);
            realOutputBuffer = new RealBuffer(16384);
            complexBuffer = new ComplexBuffer(16384);

            // While true, SendSamples sends nothing to complexSource or to the 192 kHz blocks; the
            // first pass of the polling loop clears it.
            rateChanged = true;

            // Waits in 50 ms steps with no timeout until the controller returns a non-null title.
            while (controller.GetTitle() == null)
            {
                System.Threading.Thread.Sleep(50);
            }

            // The title is parsed with the current culture and divided by 1e6, so "100000000"
            // becomes 100.0.
            double f = Convert.ToDouble(controller.GetTitle()) / 1000000.0d;

            UpdateChartZoom();

            if (IsReady == true)
            {
                Bandwidth = 1;

                if (DeviceModel == EmbeddedStrings.ReadString(51070))
                {
                    ActiveTunerFrequencyMHz = f;
                }
                else
                {
                    ActiveTunerFrequencyMHz = customIfFrequency;
                }

                Frequency = 3.072e+006;
                ActiveTunerAntenna = DataFormat.Wide;
                ActiveTunerGainReduction = OperatingMode.ZeroIf;
                LnaState = 0;
                GainReduction = 1;
                ViewSpan = 3072;

                // On failure, the stored device index is cleared and saved, and ShowDeviceError
                // clears and saves it again.
                bool re = StartStream();

                // DefaultDisplayCount is used here as a delay in milliseconds.
                System.Threading.Thread.Sleep(DefaultDisplayCount);

                acceptFrequencyUpdates = true;

                if (re == true)
                {
                    IsReady = true;
                    if (DeviceModel == EmbeddedStrings.ReadString(51085))
                    {
                        UpdateGain(ElmeLix.Properties.Settings.Default.SDRPlayGain);
                    }

                    if (ModelName == EmbeddedStrings.ReadString(105393) || ModelName == EmbeddedStrings.ReadString(157546) || ModelName == EmbeddedStrings.ReadString(157557))
                    {
                        ApplyAntennaSelection(ElmeLix.Properties.Settings.Default.SDRPlayRSPIIAntenna);
                    }
                    ApplyNumericSetting(ElmeLix.Properties.Settings.Default.SDRPlayRfNotch);
                }
                else
                {
                    IsReady = false;
                    ElmeLix.Properties.Settings.Default.SDRPlayDeviceIndex = "";
                    ElmeLix.Properties.Settings.Default.Save();
                    ShowDeviceError(1);
                }
            }

            System.Threading.Thread.Sleep(200);

            // FFTStepF is the chart width minus 78 pixels, and FFTStepE is the zoomed span times
            // 1000.
            double FFTStepF = (SpectrumScope.Size.Width - 78);
            double FFTStepE = ((SpectrumScope.XAxis.Zooming.Max - SpectrumScope.XAxis.Zooming.Min) * 1000);
            double FFTStepD = 0;

            if (samplingRate == 3.072e+006)
            {
                // 187.5 equals 3,072,000 / 16384, so FFTStepD is FFT bins per pixel. For example,
                // a width of 1078 and a span of 0.1 give 100 / 187.5 / 1000 ≈ 0.000533, which
                // yields a line width of Convert.ToInt32(1875 + 1) = 1876.
                FFTStepD = FFTStepE / 187.5 / FFTStepF;

                if (FFTStepD > 0 && FFTStepD < 1) SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32((1 / FFTStepD) + 1);
                else SpectrumScope.ChannelLinks[0].Width = 2;
            }
            else
            {
                // 11.71875 equals 192,000 / 16384, which is the bin width on the 192 kHz path.
                FFTStepD = FFTStepE / 11.71875 / FFTStepF;

                if (FFTStepD > 0 && FFTStepD < 1) SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32((1 / FFTStepD) + 1);
                else SpectrumScope.ChannelLinks[0].Width = 2;
            }

            // Caps displayLimit at the 16384-sample block size.
            if (BufferLength / FFTStepD > 16384) displayLimit = 16384;
            else displayLimit = BufferLength / FFTStepD;

            // The loop starts in the 3.072 MHz state: lowRateActive is true and highRateActive is
            // false, so SendSamples starts on its one-in-twelve path.
            ReDrawIQFlag = true;
            lowRateActive = true;
            highRateActive = false;
            needsRedraw = false;
            clearWaterfallPending = true;

            fifthFourierTransform.Alpha = 10;
            fifthFourierTransform.NumberTerms = 4;

            // The two rate flags make each switch happen once per crossing of the 192 ViewSpan
            // threshold, not on every redraw request.
            while (isRunning == true)
            {
                if (needsRedraw == true)
                {
                    System.Threading.Thread.Sleep(200);

                    // Returns to 3.072 MHz with zero-IF settings, LNA state 0 and gain reduction
                    // 1, then applies them under the lock.
                    if (ViewSpan >= 192 && highRateActive == true)
                    {
                        samplingRate = 3.072e+006;

                        fifthFourierTransform.SamplingWindowStep = 0;

                        lowRateActive = true;
                        highRateActive = false;
                        rateChanged = false;

                        if (IsReady == true)
                        {
                            Frequency = 3.072e+006;
                            ActiveTunerAntenna = DataFormat.Wide;
                            ActiveTunerGainReduction = OperatingMode.ZeroIf;
                            RSPduo_Operating_Mode = OperatingMode2.Master;
                            LnaState = 0;
                            GainReduction = 1;
                            ReadStateLocked();
                        }

                        UpdateChartZoom();

                        UpdateWaterfallSamples(1);
                    }
                    else
                    if (ViewSpan < 192 && lowRateActive == true)
                    {
                        // Moves to the 192 kHz low-IF setup with LNA state 1 and gain reduction
                        // 16. skipFirstBlock keeps the first block after reconfiguration away from
                        // GainControlBlock and OffsetBlock.
                        samplingRate = 192000;

                        highRateActive = true;
                        lowRateActive = false;

                        if (IsReady == true)
                        {
                            Frequency = 3.072e+006;
                            ActiveTunerAntenna = DataFormat.Wide;
                            ActiveTunerGainReduction = OperatingMode.LowIf;
                            LnaState = 1;
                            GainReduction = 16;
                            RSPduo_Operating_Mode = OperatingMode2.Master;
                            ReadStateLocked();

                            skipFirstBlock = true;
                        }

                        UpdateChartZoom();

                        UpdateWaterfallSamples(2);
                    }
                }
                // Both flags are cleared on every pass whether or not a switch happened, so a
                // redraw request that arrives during the 200 ms sleep is consumed by the same
                // pass.
                rateChanged = false;
                needsRedraw = false;
                System.Threading.Thread.Sleep(50);
                // Cancellation is checked once per pass, so stopping can take the 50 ms sleep
                // plus, after a redraw request, the 200 ms sleep and the reconfiguration.
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Serializes ApplyParameterUpdate on lock_SDRPlayStart so that updates from the loop and
        /// from UI handlers don't interleave; callers in this file ignore the returned bool.
        /// </summary>
        private bool ReadStateLocked()
        {
            lock (lock_SDRPlayStart)
            {
                return ApplyParameterUpdate();
            }
        }

        /// <summary>
        /// Writes s to the one property chosen by the model name, then applies it. If the device
        /// isn't ready or the model matches none of the four strings, nothing changes.
        /// </summary>
        public void ApplyNumericSetting(int s)
        {
            if (IsReady == true)
            {
                string model = ModelName;
                if (model == EmbeddedStrings.ReadString(105402))
                {
                    AgcSetPoint = s;
                    ReadStateLocked();
                }
                else if (model == EmbeddedStrings.ReadString(105393))
                {
                    IfBandwidth = s;
                    ReadStateLocked();
                }
                else if (model == EmbeddedStrings.ReadString(157572))
                {
                    ActiveTunerRfFilter = s;
                    ReadStateLocked();
                }
                else if (model == EmbeddedStrings.ReadString(157546))
                {
                    LoGain = s;
                    ReadStateLocked();
                }
            }
        }

        /// <summary>
        /// Maps the port string to mode values for each model. For the first model an unmatched
        /// port only sets AgcMode to 1 and leaves IfMode unchanged; for the last model an unmatched
        /// port changes nothing. ReadStateLocked runs for every ready device, even one whose model
        /// matched no branch.
        /// </summary>
        public void ApplyAntennaSelection(string AntennaPort)
        {
            if (IsReady == true)
            {
                if (ModelName == EmbeddedStrings.ReadString(105393))
                {
                    if (AntennaPort == EmbeddedStrings.ReadString(54775))
                    {
                        IfMode = 5;
                        AgcMode = 0;
                    }
                    else if (AntennaPort == EmbeddedStrings.ReadString(54778))
                    {
                        IfMode = 6;
                        AgcMode = 0;
                    }
                    else
                    {
                        AgcMode = 1;
                    }
                }
                else
                if (ModelName == EmbeddedStrings.ReadString(157546) || ModelName == EmbeddedStrings.ReadString(157557))
                {
                    if (AntennaPort == EmbeddedStrings.ReadString(54775))
                    {
                        LoMode = 0;
                    }
                    else if (AntennaPort == EmbeddedStrings.ReadString(54778))
                    {
                        LoMode = 1;
                    }
                    else
                    {
                        LoMode = 2;
                    }
                }
                else
                if (ModelName == EmbeddedStrings.ReadString(157572))
                {
                    if (AntennaPort == EmbeddedStrings.ReadString(54775))
                    {
                        TunerAgcPeriod = 0;
                    }
                    else if (AntennaPort == EmbeddedStrings.ReadString(157585))
                    {
                        TunerAgcPeriod = 1;
                    }
                }
                ReadStateLocked();
            }
        }

        /// <summary>
        /// code is only forwarded. Invoke blocks the calling worker until the message box is
        /// dismissed and the saved device index has been cleared and saved.
        /// </summary>
        private void ShowDeviceError(int code)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(ShowDeviceError), code);
            }
            else
            {
                MessageBox.Show(EmbeddedStrings.ReadString(157588));
                ElmeLix.Properties.Settings.Default.SDRPlayDeviceIndex = "";
                ElmeLix.Properties.Settings.Default.Save();
            }
        }
    }
}

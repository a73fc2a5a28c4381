/*
 * Runs a spectrum-capture background loop and turns user settings into tuner parameters for
 * several radio models. RunAcquisitionWorker wires the complex source into the Fourier component,
 * starts the sources, waits for the radio title, opens the stream and applies the saved gain,
 * antenna and notch settings. It then sizes the plot trace and loops, switching between a 3072000
 * and a 192000 rate mode when rateChangePending is raised. Every setter writes properties and then
 * calls CommitPendingChanges. That method runs ProgramTuner under lockObject, so calls from the
 * worker and from the UI thread do not overlap.
 */
namespace RadioControl
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Mitov.SignalLab;
    using OpenWire;
    using System.Threading;
    using System.Linq;
    using NAudio.Wave;
    using NAudio.Wave.SampleProviders;
    using System.Drawing;
    using Microsoft.Win32;
    using ElmeLix;

    public partial class SpectrumForm : Form
    {
        private void RunAcquisitionWorker(object sender, DoWorkEventArgs e)
        {
            // Kept so the loop below can poll CancellationPending.
            var worker = sender as BackgroundWorker;
            ((BasePin)complexOutput.OutputPin).Connect(((Mitov.SignalLab.FourierBaseComponent)fourier).InputPin);

            (complexOutput as BasicGenericComplex).SendStartCommand(3072000);
            (GainSource as BasicGenericReal).SendStartCommand(192000);
            (OutputLevelSource as BasicGenericReal).SendStartCommand(192000);

            // All three buffers hold 16384 samples, which is also the upper bound given to
            // binWidth2 further down.
            bufferA = new RealBuffer( 16384 );
            bufferB = new RealBuffer( 16384 );
            complexBuffer = new ComplexBuffer( 16384 );

            isRestarting = true;
            // Polls every 50 ms and blocks the worker indefinitely if the title never becomes
            // non-null.
            while ( radio.GetTitle() == null )
            {
                Thread.Sleep( 50 );
            }

            Double tunedMhz = Convert.ToDouble( radio.GetTitle() ) / 1000000;

            UpdateDisplayRange();

            if (deviceOpen)
            {
                {
                    // Initial setup is always the wide mode; the narrow mode is only reached
                    // through the loop below.
                    SourceCount = 1;

                    // For one band the frequency comes from the radio title; for all others the
                    // stored centerFreqMhz is reused.
                    if ( ActiveBand == EmbeddedStrings.ReadString( 51070 ) )
                        TunedFrequencyMhz = tunedMhz;
                    else
                        TunedFrequencyMhz = centerFreqMhz;
                    
                    SampleRate = 3072000;
                    Bandwidth2 = BandwidthKind.Zero;
                    LoMode = Delay2.Delay1536;
                    ChannelIfFrequency = 0;
                    ChannelRfFrequency = 1;
                    previousBandwidth = 3072;

                    // The result decides whether saved settings are applied or the device index is
                    // cleared.
                    var started = StartStreaming();

                    Thread.Sleep( PollIntervalMs );
                    // This flag opens the gate in UpdateCenterFrequency, so frequency updates
                    // before this point are dropped.
                    frequencyInitialized = true;

                    if (started)
                    {
                        deviceOpen = true;

                        // The saved gain is applied only when the active band matches this one
                        // string; other bands keep the current gain.
                        if (ActiveBand == EmbeddedStrings.ReadString( 51085 ) )
                        {
                            var gain = ElmeLix.Properties.Settings.Default.SDRPlayGain;
                            SetRfGain( gain );
                        }

                        // Antenna selection is only sent for these three model strings.
                        if ( deviceModel == EmbeddedStrings.ReadString( 105393 ) || deviceModel == EmbeddedStrings.ReadString( 157546 ) || deviceModel == EmbeddedStrings.ReadString( 157557 ) )
                        {
                            var antenna = ElmeLix.Properties.Settings.Default.SDRPlayRSPIIAntenna;
                            SetAntennaPort( antenna );
                        }


                        // The value stored under the notch setting is passed to SetGainReduction,
                        // which picks the property per model.
                        var rfNotch = ElmeLix.Properties.Settings.Default.SDRPlayRfNotch;
                        SetGainReduction( rfNotch );
                    }
                    else
                    {
                        deviceOpen = false;
                     
                        // Clearing the stored index stops the next start from reusing this device;
                        // ReportDeviceError clears and saves it again on the UI thread.
                        ElmeLix.Properties.Settings.Default.SDRPlayDeviceIndex = "";
                        ElmeLix.Properties.Settings.Default.Save();
                        ReportDeviceError(1);
                    }
                }
            }

            Thread.Sleep( 200);
            // The 78 pixels taken off the scope width are left out of the plotting area in this
            // calculation.
            Double plotWidth = (this.PlotScope.Size.Width - 78);
            Double spanKhz = (this.PlotScope.XAxis.Zooming.Max - this.PlotScope.XAxis.Zooming.Min) * 1000;
            Double binsPerPixel = 0;
            if (samplingRate == 3072000)
            {
                // 187.5 is 3072000 / 16384. Example: plotWidth 800 and spanKhz 500 give 500 /
                // 187.5 / 800 ≈ 0.00333, which is below 1, so the link width is 1 / 0.00333 + 1 =
                // 301.
                binsPerPixel = (spanKhz) / 187.5 / plotWidth;
                if ( binsPerPixel < 1 )
                    PlotScope.ChannelLinks[ 0 ].Width = Convert.ToInt32( ( 1 / binsPerPixel ) + 1 );
                else
                    PlotScope.ChannelLinks[ 0 ].Width = 2;
            }
            else
            {
                // 11.71875 is 192000 / 16384, the same ratio for the narrow rate.
                binsPerPixel = (spanKhz) / 11.71875 / plotWidth;
                if ( binsPerPixel < 1 )
                    PlotScope.ChannelLinks[ 0 ].Width = Convert.ToInt32( ( 1 / binsPerPixel ) + 1 );
                else
                    PlotScope.ChannelLinks[ 0 ].Width = 2;
            }

            // binWidth2 is capped at 16384, the size of the buffers allocated above.
            if ( BufferLength / binsPerPixel > 16384)
            {
                binWidth2 = 16384;
            }
            else
            {
                binWidth2 = BufferLength / binsPerPixel;
            }

            // These flags mark the worker as ready in wide mode with no rate change pending.
            isReady = true;
            isWideband = true;
            isNarrowband = false;
            rateChangePending = false;
            fourierConfigured = true;
            ((Mitov.SignalLab.FourierBaseComponent)fourier).Alpha = 10;

            ((Mitov.SignalLab.FourierBase)fourier).NumberTerms = 4;
            // Each pass sleeps 50 ms, so a rate change or a cancellation is picked up within about
            // one pass, plus 200 ms when a change is handled.
            while (isRunning3) while (isRunning3)
            {
                if ( rateChangePending )
                {
                    // Lets a pending bandwidth change settle before the mode is chosen.
                    Thread.Sleep( 200 );

                    // Only an actual mode change reprograms the tuner; a request that keeps the
                    // current mode just clears the flags below.
                    if ( previousBandwidth >= 192 && isNarrowband )
                    {
                        samplingRate = 3072000;
                        ((Mitov.SignalLab.FourierBase)fourier).SamplingWindowStep = 0;
                        isWideband = true;
                        isNarrowband = false;

                        isRestarting = false;
                        if (deviceOpen)
                        {
                            SampleRate = 3072000;
                            Bandwidth2 = BandwidthKind.Zero;
                            LoMode = Delay2.Delay1536;

                            // The operating mode is set again on each switch, alongside the rate
                            // and channel values.
                            RSPduo_Operating_Mode = OperatingMode.CapReceive;

                            ChannelIfFrequency = 0;
                            ChannelRfFrequency = 1;
                            CommitPendingChanges();
                        }
                        

                        UpdateDisplayRange();
                        UpdateSamples( 1 );
                    }
                    else if ( previousBandwidth < 192 && isWideband )
                    {
                        // In the narrow mode only the processing rate drops to 192000; the device
                        // keeps a 3072000 sample rate and changes LoMode and the channel values
                        // instead.
                        samplingRate = 192000;
                        isNarrowband = true;
                        isWideband = false;
                        if (deviceOpen)
                        {
                            SampleRate = 3072000;
                            Bandwidth2 = BandwidthKind.Zero;
                            LoMode = Delay2.Delay300;
                            ChannelIfFrequency = 1;
                            ChannelRfFrequency = 16;

                            RSPduo_Operating_Mode = OperatingMode.CapReceive;
                            CommitPendingChanges();
                            // Set after the narrow-mode commit.
                            gainRefreshPending = true;

                        }
                        UpdateDisplayRange();
                        UpdateSamples( 2 );
                    }
                }

                // Both flags are cleared on every pass, so each request is handled at most once.
                isRestarting = false;
                rateChangePending = false;

                Thread.Sleep( 50 );

                if ( worker.CancellationPending )
                {
                    // Marks the DoWork result as cancelled before leaving the loop.
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// All property changes reach the tuner through this method; the lock stops ProgramTuner
        /// from running on two threads at once.
        /// </summary>
        private bool CommitPendingChanges()
        {
            lock ( lockObject )
            {
                var result = ProgramTuner();
                return result;
            }
        }

        /// <summary>
        /// Each model string writes the value to a different property; an unknown model or a closed
        /// device changes nothing and does not commit.
        /// </summary>
        public void SetGainReduction( int value )
        {
            if ( deviceOpen)
            {
                var model = deviceModel;
                if ( model == EmbeddedStrings.ReadString( 105402 ) )
                {
                    ChannelLnaState = value;
                    CommitPendingChanges();
                }
                else if ( model == EmbeddedStrings.ReadString( 105393 ) )
                {
                    DeviceLnaState = value;
                    CommitPendingChanges();
                }
                else if ( model == EmbeddedStrings.ReadString( 157572 ) )
                {
                    TertiaryGainReduction = value;
                    CommitPendingChanges();
                }
                else if ( model == EmbeddedStrings.ReadString( 157546 ) )
                {
                    PortDecimation = value;
                    CommitPendingChanges();
                }
            }
        }

        /// <summary>
        /// The antenna string is turned into port or mode numbers that depend on the model; the
        /// commit runs for any open device even when no branch matched.
        /// </summary>
        public void SetAntennaPort( string antenna )
        {
            if ( deviceOpen)
            {
                if ( deviceModel == EmbeddedStrings.ReadString( 105393 ) )
                {
                    if ( antenna == EmbeddedStrings.ReadString( 54775 ) )
                    {
                        // Each of the two named antennas has its own port number with mode 0; any
                        // other string switches the mode to 1 and leaves the port as it was.
                        AntennaPort = 5;
                        AntennaMode = 0;
                    }
                    else if (antenna == EmbeddedStrings.ReadString( 54778 ))
                    {
                        AntennaPort = 6;
                        AntennaMode = 0;
                    }
                    else
                        AntennaMode = 1;
                }
                else if ( deviceModel == EmbeddedStrings.ReadString( 157546 ) || deviceModel == EmbeddedStrings.ReadString( 157557 ) )
                {
                    if (antenna == EmbeddedStrings.ReadString( 54775 ))
                        PortBandwidth = 0;
                    else if (antenna == EmbeddedStrings.ReadString( 54778 ))
                        PortBandwidth = 1;
                    else
                        PortBandwidth = 2;
                }
                else if ( deviceModel == EmbeddedStrings.ReadString( 157572 ) )
                {
                    // This model has only two choices; other strings leave NotchFilter unchanged
                    // but still commit.
                    if ( antenna == EmbeddedStrings.ReadString( 54775 ) )
                        NotchFilter = 0;
                    else if (antenna == EmbeddedStrings.ReadString( 157585 ) )
                        NotchFilter = 1;
                }

            
                CommitPendingChanges();

            }
        }

        /// <summary>
        /// Re-invokes itself on the UI thread when called from the worker; errorCode is not used in
        /// the message shown.
        /// </summary>
        private void ReportDeviceError( int errorCode )
        {
            if (this.InvokeRequired)
            {
                this.Invoke( ( Action<int> )ReportDeviceError, new object[] { errorCode } );
            }
            else
            {
                MessageBox.Show(EmbeddedStrings.ReadString( 157588 ));
                
                ElmeLix.Properties.Settings.Default.SDRPlayDeviceIndex = "";
                ElmeLix.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Compares currentTuning with eleven band strings in turn and applies the first matching
        /// saved gain; no match leaves the gain unchanged.
        /// </summary>
        public void ApplyBandGain()
        {
            var band = currentTuning;
            if ( band == EmbeddedStrings.ReadString( 42339 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain160 );
            else if ( band == EmbeddedStrings.ReadString( 42348 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain80 );
            else if ( band == EmbeddedStrings.ReadString( 42357 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain60 );
            else if ( band == EmbeddedStrings.ReadString( 42366 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain40 );
            else if ( band == EmbeddedStrings.ReadString( 42375 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain30 );
            else if ( band == EmbeddedStrings.ReadString( 42384 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain20 );
            else if ( band == EmbeddedStrings.ReadString( 42393 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain17 );
            else if ( band == EmbeddedStrings.ReadString( 42402 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain15 );
            else if ( band == EmbeddedStrings.ReadString( 42411 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain12 );
            else if ( band == EmbeddedStrings.ReadString( 42420 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain10 );
            else if ( band == EmbeddedStrings.ReadString( 42429 ) )
                ApplyGain( ElmeLix.Properties.Settings.Default.SdrPlayGain6 );
        }

        /// <summary>
        /// Keeps the current StreamDecimation so that only the gain changes, then commits; it does
        /// nothing while the device is closed.
        /// </summary>
        private void ApplyGain( int gain )
        {
            if (deviceOpen)
            {
                var decimation = StreamDecimation;
                SetStreamParameters( decimation, gain );
                CommitPendingChanges();
            }
        }

        public void SetRfGain( int gain)
        {
            if ( deviceOpen)
            {
                ApplyGain(gain);
            }
        }

        /// <summary>
        /// Takes a frequency string in hertz; the update is ignored until frequencyInitialized is
        /// set by the worker.
        /// </summary>
        private void UpdateCenterFrequency(string frequency)
        {
            if (deviceOpen)
            {
                if (deviceOpen == true)
                {
                    if (frequencyInitialized == true)
                    {
                        // Example: "14200000" gives 14.2 MHz; with frequencyOffsetKhz 10 the tuned
                        // value is 14.2 - 0.01 = 14.19.
                        centerFreqMhz = (Convert.ToDouble(frequency) / 1000000);
                        if (previousBandwidth < 192)
                        {
                            TunedFrequencyMhz = centerFreqMhz - frequencyOffsetKhz / 1000;
                            CommitPendingChanges();
                        }
                        else
                        {
                            TunedFrequencyMhz = centerFreqMhz - (frequencyOffsetKhz) / 1000;
                            CommitPendingChanges();
                        }
                    }
                }
            }
        }
    }
}

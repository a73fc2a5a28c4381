/*
 * Reads the stored settings into the scope form and builds its signal chain. LoadSettings first
 * settles a device model and sampling rate. It then uses the rate to connect a Fourier transform
 * between a source and complexFilter, and sets the matching transform order and buffer length.
 * Later steps depend on that result: the IQ swap and custom IF block runs only at the two rates
 * those models allow, and the auto-sweep flag replaces the title, rate and ifOffset after the
 * wiring is done. The remaining steps copy colors, waterfall speed, tuning steps and check states
 * from settings onto the controls.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace RadioControl {
    public partial class ScopeForm : Form {
        /// <summary>
        /// Must run after the chart, transforms and inputs exist, because it connects their pins
        /// and indexes fixed channel, cursor and marker slots.
        /// </summary>
        private void LoadSettings() {
            DeviceModel = ElmeLix.Properties.Settings.Default.K3Scope;
            samplingRate = ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate;
            // Both listed models accept only 3072000 or 192000, so any other stored rate, such as
            // 48000, is replaced with 3072000. Models outside these two cases keep the stored rate
            // and leave ifOffset unchanged.
            switch (DeviceModel) {
                case "SDR-IP K3(S)": {
                        if (samplingRate != 3072000 && samplingRate != 192000) {
                            samplingRate = 3072000;
                        }
                        ifOffset = 0;
                        break;
                    }

                case "NET SDR-IP K3(S)": {
                        if (samplingRate != 3072000 && samplingRate != 192000) {
                            samplingRate = 3072000;
                        }
                        ifOffset = 10;
                        break;
                    }
            }
            // The rate is switched on as its decimal string, so 96000 becomes "96000". Each case
            // sets Order and BufferLength = 2^Order: order 14 gives 16384 points, 13 gives 8192
            // and 12 gives 4096.
            string el = System.Convert.ToString(samplingRate);
            switch (el) {
                case "3072000": {
                        this.Text = "Spectrum Scope (3.072 MHz)";
                        // Complex samples flow from complexSource to fifthFourierTransform to
                        // complexFilter. No audio input is connected on this path.
                        fifthFourierTransform.InputPin.Connect(complexSource.OutputPin);
                        complexFilter.InputPin.Connect(fifthFourierTransform.OutputPin);

                        samplingRate = 3072000;
                        fifthFourierTransform.Order = 14;
                        BufferLength = 16384;
                        fifthFourierTransform.SamplingWindowStep = 0;
                        break;
                    }

                case "192000": {
                        // At 192000 the two listed models reuse the complex-source path of the
                        // 3072000 case; every other model takes the audio path in the else branch.
                        if (DeviceModel == "NET SDR-IP K3(S)" || DeviceModel == "SDR-IP K3(S)") {
                            this.Text = "Spectrum Scope (192 kHz)";
                            fifthFourierTransform.InputPin.Connect(complexSource.OutputPin);
                            complexFilter.InputPin.Connect(fifthFourierTransform.OutputPin);

                            samplingRate = 192000;
                            // For the SDR-IP path the input is wired to fifthFourierTransform, and
                            // the order and window step are set on it as well.
                            fifthFourierTransform.Order = 14;
                            BufferLength = 16384;
                            fifthFourierTransform.SamplingWindowStep = 0;
                        }
                        else {
                            this.Text = "Spectrum Scope (192 kHz)";
                            // On the audio path the chosen audio input feeds channelSplitter, and
                            // realToComplex feeds a transform whose order fits the rate, which in
                            // turn feeds complexFilter.
                            complexFilter.InputPin.Connect(fourierOrder14.OutputPin);
                            fourierOrder14.InputPin.Connect(realToComplex.OutputPin);
                            channelSplitter.InputPin.Connect(audioInput.OutputPin);
                            samplingRate = 192000;
                            fourierOrder14.Order = 14;
                            BufferLength = 16384;
                            fourierOrder14.SamplingWindowStep = 0;
                        }
                        break;
                    }

                case "96000": {
                        this.Text = "Spectrum Scope (96 kHz)";
                        complexFilter.InputPin.Connect(fourierOrder13.OutputPin);
                        fourierOrder13.InputPin.Connect(realToComplex.OutputPin);
                        channelSplitter.InputPin.Connect(audioIn96k.OutputPin);
                        samplingRate = 96000;
                        fourierOrder13.Order = 13;
                        BufferLength = 8192;
                        fourierOrder13.SamplingWindowStep = 0;
                        break;
                    }

                case "48000": {
                        this.Text = "Spectrum Scope (48 kHz)";
                        complexFilter.InputPin.Connect(fourierOrder12A.OutputPin);
                        fourierOrder12A.InputPin.Connect(realToComplex.OutputPin);
                        channelSplitter.InputPin.Connect(audioIn48k.OutputPin);
                        samplingRate = 48000;
                        fourierOrder12A.Order = 12;
                        BufferLength = 4096;
                        fourierOrder12A.SamplingWindowStep = 0;
                        break;
                    }

                // 44100 and 48000 share order 12 and a 4096-point buffer, but each rate uses its
                // own transform and audio input object.
                case "44100": {
                        this.Text = "Spectrum Scope (44.1 kHz)";
                        complexFilter.InputPin.Connect(fourierOrder12B.OutputPin);
                        fourierOrder12B.InputPin.Connect(realToComplex.OutputPin);
                        channelSplitter.InputPin.Connect(audioIn44k.OutputPin);
                        samplingRate = 44100;
                        fourierOrder12B.Order = 12;
                        BufferLength = 4096;
                        fourierOrder12B.SamplingWindowStep = 0;
                        break;
                    }

            }
            // This runs after the wiring, so auto sweep keeps the chain chosen above and replaces
            // only the title and samplingRate. With the rate at 1074000, the IQ block below is
            // skipped.
            if (autoSweeping) {
                this.Text = "Rosetta Panadapter";
                samplingRate = 1074000;
            }
            averagingCount = ElmeLix.Properties.Settings.Default.ScopeAveragingVFOB;
            // Only 1, 2, 4, 8 or 16 are kept; any other value, for example 0 or 3, becomes 4.
            switch (averagingCount) {
                case 1:
                case 2:
                case 4:
                case 8:
                case 16:

                    break;


                default:
                    averagingCount = 4;
                    break;
            }
            // The stored swap flag stands unless the model block below overrides it.
            IqSwapped = ElmeLix.Properties.Settings.Default.KX3ScopeIQSwapped;
            // The model setting is read directly here; DeviceModel was copied from it at the
            // start. One model forces IqSwapped and iqSwapOverride on and CustomIfActive off. The
            // other forces both off, turns CustomIfActive on and sets customIfFrequency.
            if (samplingRate == 3072000 || samplingRate == 192000) {
                switch (ElmeLix.Properties.Settings.Default.K3Scope) {
                    case "NET SDR-IP K3(S)": {
                            IqSwapped = true;
                            iqSwapOverride = true;
                            CustomIfActive = false;
                            break;
                        }

                    case "SDR-IP K3(S)": {
                            IqSwapped = false;
                            iqSwapOverride = false;
                            CustomIfActive = true;
                            // A custom value from settings wins. Otherwise the radio model string
                            // is tested in order, the first substring match picks the frequency,
                            // and 9.01 is used when none match.
                            if (ElmeLix.Properties.Settings.Default.CustomIF) {
                                customIfFrequency = System.Convert.ToDouble(ElmeLix.Properties.Settings.Default.CustomIFValue);
                            }
                            else {
                                if (ElmeLix.Properties.Settings.Default.ModelOfYaesu.Contains("FT-991")) {
                                    customIfFrequency = 69.46;
                                }
                                else if (ElmeLix.Properties.Settings.Default.ModelOfYaesu.Contains("FT-817")) {
                                    customIfFrequency = 40.465;
                                }
                                else if (ElmeLix.Properties.Settings.Default.ModelOfYaesu.Contains("FT-710")) {
                                    customIfFrequency = 9.015;
                                }
                                else {
                                    customIfFrequency = 9.01;
                                }
                            }

                            break;
                        }


                }
            }

            Gain = ElmeLix.Properties.Settings.Default.Gain;
            Phase = ElmeLix.Properties.Settings.Default.Phase;
            AmplifierCoefficient = ElmeLix.Properties.Settings.Default.KX3ScopeAmplifierCoefficient;
            labelText = ElmeLix.Properties.Settings.Default.KX3Span;
            // The two listed models use fixed offsets of -10 and 0. Every other model takes
            // globalOffset from settings, and in all three branches VfoaOffset starts equal to
            // GlobalOffset.
            if (DeviceModel == "SDR-IP K3(S)") {
                GlobalOffset = -10;
                VfoaOffset = -10;
            }
            else if (DeviceModel == "NET SDR-IP K3(S)") {
                GlobalOffset = 0;
                VfoaOffset = 0;
            }
            else {
                GlobalOffset = ElmeLix.Properties.Settings.Default.globalOffset;
                VfoaOffset = GlobalOffset;
            }
            //scope  
            SpectrumScope.Channels[0].Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.SpectrumColor);
            SpectrumScope.ChannelLinks[0].Brush.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.SpectrumFillColor);
            SpectrumScope.XAxis.DataView.Lines.Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.SpectrumGridColor);
            SpectrumScope.YAxis.DataView.Lines.Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.SpectrumGridColor);
            //Vfo A Cursor Color
            SpectrumScope.Cursors[0].Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOAMarkerColor);
            // Cursors 0 to 2 belong to VFO A and 3 to 5 to VFO B. The first of each trio takes the
            // marker color, and the other two share the passband color with the selection fill.
            SpectrumScope.CursorLinks[0].Selection.Brush.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOAPassbandColor);
            SpectrumScope.Cursors[1].Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOAPassbandColor);
            SpectrumScope.Cursors[2].Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOAPassbandColor);
            //Vfo B Cursor Color
            SpectrumScope.Cursors[3].Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOBMarkerColor);
            SpectrumScope.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOBPassbandColor);
            SpectrumScope.Cursors[4].Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOBPassbandColor);
            SpectrumScope.Cursors[5].Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOBPassbandColor);
            //Bandedge Cursor 
            SpectrumScope.MarkerGroups[0].CrosshairLines.Top.Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.BandEdgeMarkerColor);
            SpectrumScope.MarkerGroups[0].CrosshairLines.Bottom.Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.BandEdgeMarkerColor);
            // Only the top and bottom crosshair lines of marker group 0 are styled, both with the
            // same color and width.
            SpectrumScope.MarkerGroups[0].CrosshairLines.Top.Pen.Width = ElmeLix.Properties.Settings.Default.BandEdgeWidth;
            SpectrumScope.MarkerGroups[0].CrosshairLines.Bottom.Pen.Width = ElmeLix.Properties.Settings.Default.BandEdgeWidth;
            //PeakHoold Color
            SpectrumScope.Channels[2].Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.PeakHoldColor);
            // The grid lines and zero line of the first additional Y axis are switched on each
            // time settings load.
            SpectrumScope.YAxis.AdditionalAxes[0].Axis.DataView.Lines.Visible = true;
            SpectrumScope.YAxis.AdditionalAxes[0].Axis.DataView.ZeroLine.Visible = true;
            ////waterfall
            try {
                // Any exception from assigning the stored speed, such as a value outside the
                // slider's range, falls back to 512.
                blueSlider.Value = ElmeLix.Properties.Settings.Default.WaterfallSpeed;
            }
            catch (Exception) {
                blueSlider.Value = 512;
            }
            // Old rows are cleared before the row count changes. Rows = 1024 - slider + 64, so a
            // slider value of 512 gives 576 rows, and a higher value gives fewer rows.
            waterfall.Data.Clear();
            waterfallRowCount = 1024 - blueSlider.Value + 64;
            waterfall.XAxis.Samples = waterfallRowCount;
            fillVfobCheckBox.Checked = ElmeLix.Properties.Settings.Default.FillCBVFOB;
            // The VFO A fill box always starts unchecked; only the VFO B box is restored from
            // settings.
            fillVfoaCheckBox.Checked = false;
            //Cluster color load
            colorPrimary = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clNewSpotColor);
            colorSecondary = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clVerifiedSpotColor);
            colorTertiary = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clConfirmedSpotColor);
            colorQuaternary = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clWorkedSpotColor);
            // enableAudioCheck and IsCapturing simply mirror the two spot settings.
            if (ElmeLix.Properties.Settings.Default.ShowSpotsInSpectrumVFOB) {
                enableAudioCheck.Checked = true;
            }
            else {
                enableAudioCheck.Checked = false;
            }
            if (ElmeLix.Properties.Settings.Default.SpotsOnly) {
                IsCapturing = true;
            }
            else {
                IsCapturing = false;
            }
            //Incremental Tuning
            tuneIncrementVoice = ElmeLix.Properties.Settings.Default.TuneIncrementVoice;
            tuneIncrementDigital = ElmeLix.Properties.Settings.Default.TuneIncrementDigital;
            //Crosshair Cursor color       
            if (ElmeLix.Properties.Settings.Default.MouseCursorEnabled) {
                SpectrumScope.MarkerGroups[1].Visible = true;
                SpectrumScope.MarkerGroups[1].CrosshairLines.Right.Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
                SpectrumScope.MarkerGroups[1].CrosshairLines.Left.Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
                SpectrumScope.MarkerGroups[1].CrosshairLines.Top.Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
                SpectrumScope.MarkerGroups[1].CrosshairLines.Bottom.Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
                crosshairEnabled = true;
                crosshairMenuItem.Checked = true;
            }
            else {
                SpectrumScope.MarkerGroups[1].Visible = false;
                crosshairEnabled = false;
                crosshairMenuItem.Checked = false;
            }
            ShowVfobOnlyInSplit = ElmeLix.Properties.Settings.Default.ShowVFOBOnlyInSplit;
            // Auto sweep also zeroes ifOffset, overriding the 0 or 10 set by the model switch at
            // the start.
            if (autoSweeping) {
                ifOffset = 0;
            }
        }
    }
}

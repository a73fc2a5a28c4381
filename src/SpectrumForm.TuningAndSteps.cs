/*
 * Turns user actions on the spectrum form into tuning commands and routes the two input channels
 * into the FFT stage. Chart clicks, chart hovers and wheel turns all produce a value that is sent
 * to radio.SetWeight or radio.SetScale. Which one gets it depends on whether CloseButton's
 * ForeColor equals activeColor. The step selectors set TuneIncrement, which the wheel handler
 * reads back from one of two settings chosen by matching frequencyText. The round buttons move
 * centerFrequency onto a half-unit grid, retune the radio and re-zoom PlotScope around the new
 * value.
 */
#pragma warning disable 1591

namespace RadioControl
{
    public partial class SpectrumForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Feeds channelSplitter's two outputs into the FFT converter's real and imaginary inputs.
        /// When IqSwapped is set, output 0 goes to the imaginary pin and output 1 to the real pin;
        /// otherwise output 0 goes to the real pin and output 1 to the imaginary pin. The sampling
        /// rate is compared with exact double equality against 192000, 96000, 48000 and 44100, and
        /// any other value leaves the pins untouched.
        /// </summary>
        public void UpdatePinRouting()
        {

            if (samplingRate == 192000.0)
            {
                if (IqSwapped)
                {
                    // The input that matches this rate is disabled before the pins are rewired and
                    // enabled again afterwards, so no data moves through a half-connected FFT
                    // stage. Both pins are disconnected before either is reconnected, so a pin
                    // never ends up with two sources during a swap.
                    audioInMain.Enabled = false;
                    fftConverter.ImagInputPin.Disconnect();
                    fftConverter.RealInputPin.Disconnect();
                    fftConverter.ImagInputPin.Connect(channelSplitter.OutputPins[0]);
                    fftConverter.RealInputPin.Connect(channelSplitter.OutputPins[1]);
                    audioInMain.Enabled = true;
                }
                else
                {
                    audioInMain.Enabled = false;
                    fftConverter.ImagInputPin.Disconnect();
                    fftConverter.RealInputPin.Disconnect();
                    fftConverter.ImagInputPin.Connect(channelSplitter.OutputPins[1]);
                    fftConverter.RealInputPin.Connect(channelSplitter.OutputPins[0]);
                    audioInMain.Enabled = true;
                }

            }
            else if (samplingRate == 96000.0)
            {
                if (IqSwapped)
                {
                    audioIn96k.Enabled = false;
                    fftConverter.ImagInputPin.Disconnect();
                    fftConverter.RealInputPin.Disconnect();
                    fftConverter.ImagInputPin.Connect(channelSplitter.OutputPins[0]);
                    fftConverter.RealInputPin.Connect(channelSplitter.OutputPins[1]);
                    audioIn96k.Enabled = true;
                }
                else
                {
                    audioIn96k.Enabled = false;
                    fftConverter.ImagInputPin.Disconnect();
                    fftConverter.RealInputPin.Disconnect();
                    fftConverter.ImagInputPin.Connect(channelSplitter.OutputPins[1]);
                    fftConverter.RealInputPin.Connect(channelSplitter.OutputPins[0]);
                    audioIn96k.Enabled = true;
                }

            }
            else if (samplingRate == 48000.0)
            {
                if (IqSwapped)
                {
                    audioIn48k.Enabled = false;
                    fftConverter.ImagInputPin.Disconnect();
                    fftConverter.RealInputPin.Disconnect();
                    fftConverter.ImagInputPin.Connect(channelSplitter.OutputPins[0]);
                    fftConverter.RealInputPin.Connect(channelSplitter.OutputPins[1]);
                    audioIn48k.Enabled = true;
                }
                else
                {
                    audioIn48k.Enabled = false;
                    fftConverter.ImagInputPin.Disconnect();
                    fftConverter.RealInputPin.Disconnect();
                    fftConverter.ImagInputPin.Connect(channelSplitter.OutputPins[1]);
                    fftConverter.RealInputPin.Connect(channelSplitter.OutputPins[0]);
                    audioIn48k.Enabled = true;
                }

            }
            else if (samplingRate == 44100.0)
            {
                if (IqSwapped)
                {
                    audioIn44k.Enabled = false;
                    fftConverter.ImagInputPin.Disconnect();
                    fftConverter.RealInputPin.Disconnect();
                    fftConverter.ImagInputPin.Connect(channelSplitter.OutputPins[0]);
                    fftConverter.RealInputPin.Connect(channelSplitter.OutputPins[1]);
                    audioIn44k.Enabled = true;
                }
                else
                {
                    audioIn44k.Enabled = false;
                    fftConverter.ImagInputPin.Disconnect();
                    fftConverter.RealInputPin.Disconnect();
                    fftConverter.ImagInputPin.Connect(channelSplitter.OutputPins[1]);
                    fftConverter.RealInputPin.Connect(channelSplitter.OutputPins[0]);
                    audioIn44k.Enabled = true;
                }

            }
        }
        /// <summary>
        /// Despite its parameter name, it stores the value divided by 1000 in AmplifierCoefficient,
        /// so 250 becomes 0.25.
        /// </summary>
        public void SetDelaySeconds(int milliseconds)
        {
            AmplifierCoefficient = System.Convert.ToDouble(milliseconds) / 1000.0;
        }
        /// <summary>
        /// Maps the mouse's x position to an axis value across the current zoom window. With a
        /// width of 880, the usable width is 800; a span of 48 gives 0.06 per pixel, and x = 456
        /// lands at Min + (456 − 56) × 0.06 = Min + 24. It then snaps the value as configured,
        /// scales it by 1000 and tunes the target chosen by CloseButton's colour.
        /// </summary>
        void OnChartClickTune(object sender, System.EventArgs e)
        {
            System.Drawing.Point point = PlotScope.PointToClient(System.Windows.Forms.Control.MousePosition);
            double plotWidth = PlotScope.Size.Width - 80;
            double span = PlotScope.XAxis.Zooming.Max - PlotScope.XAxis.Zooming.Min;
            double perPixel = span / plotWidth;
            double frequency = PlotScope.XAxis.Zooming.Min + perPixel * (point.X - 56);
            // Rounds to the nearest tenth by scaling by 10, rounding half up and dividing back.
            // For example, 7074.06 becomes 70740.6, then 70741, then 7074.1. Floor and Truncate
            // agree only for non-negative values.
            if (qsySnap == true)
            {
                frequency = frequency * 10;
                double fraction = frequency - System.Math.Floor(frequency);
                double whole = System.Math.Truncate(frequency);
                if (fraction >= 0.5)
                {
                    frequency = whole + 1.0;
                }
                else
                {
                    frequency = whole;
                }
                frequency = frequency / 10;
            }
            // Runs after the tenth snap when both flags are set and rounds half up to a whole
            // unit, so 7074.5 becomes 7075.
            if (qsy1kHzSnap == true)
            {
                double fraction = frequency - System.Math.Floor(frequency);
                double whole = System.Math.Truncate(frequency);
                if (fraction >= 0.5)
                {
                    frequency = whole + 1.0;
                }
                else
                {
                    frequency = whole;
                }
            }
            double hz = frequency * 1000;
            if (CloseButton.ForeColor == activeColor)
            {
                radio.SetWeight(hz);
            }
            else
            {
                radio.SetScale(hz);
            }
            previousCenter = centerFrequency;
            // Only a click, not a hover, calls ApplyDisplayScale when splitActive is set.
            if (splitActive)
            {
                ApplyDisplayScale();
            }
        }
        /// <summary>
        /// Does the same mapping, snapping and tuning as the click handler, but uses a 55-pixel
        /// left offset and never calls ApplyDisplayScale. It runs on every hover event it is wired
        /// to, so the radio is retuned as the pointer moves.
        /// </summary>
        void OnChartHoverTune(object sender, System.EventArgs e)
        {
            System.Drawing.Point point = PlotScope.PointToClient(System.Windows.Forms.Control.MousePosition);
            double plotWidth = PlotScope.Size.Width - 80;
            double span = PlotScope.XAxis.Zooming.Max - PlotScope.XAxis.Zooming.Min;
            double perPixel = span / plotWidth;
            double frequency = PlotScope.XAxis.Zooming.Min + perPixel * (point.X - 55);
            if (qsySnap == true)
            {
                frequency = frequency * 10;
                double fraction = frequency - System.Math.Floor(frequency);
                double whole = System.Math.Truncate(frequency);
                if (fraction >= 0.5)
                {
                    frequency = whole + 1.0;
                }
                else
                {
                    frequency = whole;
                }
                frequency = frequency / 10;
            }
            if (qsy1kHzSnap == true)
            {
                double fraction = frequency - System.Math.Floor(frequency);
                double whole = System.Math.Truncate(frequency);
                if (fraction >= 0.5)
                {
                    frequency = whole + 1.0;
                }
                else
                {
                    frequency = whole;
                }
            }
            double hz = frequency * 1000;
            if (CloseButton.ForeColor == activeColor)
            {
                radio.SetWeight(hz);
            }
            else
            {
                radio.SetScale(hz);
            }
            previousCenter = centerFrequency;
        }
        void OnTuneWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Uses integer arithmetic evaluated left to right, so each division truncates toward
            // zero. With Delta 120 and 3 scroll lines the result is 360/120/3 = 1 step. With Delta
            // −240 it is −2. With 1 scroll line, 120/120/3 gives 0, so the wheel does not tune.
            int steps = e.Delta * System.Windows.Forms.SystemInformation.MouseWheelScrollLines / 120 / 3;
            // Picks the voice or digital increment from settings on each wheel turn, depending on
            // whether frequencyText equals one of four stored strings. A step chosen from the menu
            // therefore applies only while the text stays in the same group.
            if (frequencyText == EmbeddedStrings.ReadString(17677) || frequencyText == EmbeddedStrings.ReadString(17654) || frequencyText == EmbeddedStrings.ReadString(23810) || frequencyText == EmbeddedStrings.ReadString(23813))
            {
                TuneIncrement = ElmeLix.Properties.Settings.Default.TuneIncrementVoice;
            }
            else
            {
                TuneIncrement = ElmeLix.Properties.Settings.Default.TuneIncrementDigital;
            }
            if (CloseButton.ForeColor == activeColor)
            {
                // Scales the current centre by 1000 to match the units passed to SetWeight, then
                // adds steps times the increment.
                double newFrequency = centerFrequency * 1000 + steps * TuneIncrement;
                radio.SetWeight(newFrequency);
            }
            else
            {
                // When CloseButton is not in activeColor, the step is applied to
                // SecondCenterFrequency and sent through SetScale instead.
                double newFrequency = SecondCenterFrequency * 1000 + steps * TuneIncrement;
                radio.SetScale(newFrequency);
            }
        }
        /// <summary>
        /// Each step selector follows the same pattern. It sets TuneIncrement, writes the same
        /// value into the voice or digital setting chosen by the frequencyText match, then checks
        /// exactly one of seven menu items and clears the other six. This one checks saveMenuItem.
        /// </summary>
        void SelectStep1(object sender, System.EventArgs e)
        {
            TuneIncrement = 1;
            if (frequencyText == EmbeddedStrings.ReadString(17677) || frequencyText == EmbeddedStrings.ReadString(17654) || frequencyText == EmbeddedStrings.ReadString(23810) || frequencyText == EmbeddedStrings.ReadString(23813))
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 1;
            }
            else
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 1;
            }
            saveMenuItem.Checked = true;
            loadMenuItem.Checked = false;
            exportMenuItem.Checked = false;
            printMenuItem.Checked = false;
            step500MenuItem.Checked = false;
            exitMenuItem.Checked = false;
            optionsMenuItem.Checked = false;
        }
        /// <summary>
        /// Uses a step of 10 and checks loadMenuItem.
        /// </summary>
        void SelectStep10(object sender, System.EventArgs e)
        {
            TuneIncrement = 10;
            if (frequencyText == EmbeddedStrings.ReadString(17677) || frequencyText == EmbeddedStrings.ReadString(17654) || frequencyText == EmbeddedStrings.ReadString(23810) || frequencyText == EmbeddedStrings.ReadString(23813))
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 10;
            }
            else
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 10;
            }
            saveMenuItem.Checked = false;
            loadMenuItem.Checked = true;
            exportMenuItem.Checked = false;
            printMenuItem.Checked = false;
            step500MenuItem.Checked = false;
            exitMenuItem.Checked = false;
            optionsMenuItem.Checked = false;
        }
        /// <summary>
        /// Uses a step of 50 and checks exportMenuItem.
        /// </summary>
        void SelectStep50(object sender, System.EventArgs e)
        {
            TuneIncrement = 50;
            if (frequencyText == EmbeddedStrings.ReadString(17677) || frequencyText == EmbeddedStrings.ReadString(17654) || frequencyText == EmbeddedStrings.ReadString(23810) || frequencyText == EmbeddedStrings.ReadString(23813))
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 50;
            }
            else
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 50;
            }
            saveMenuItem.Checked = false;
            loadMenuItem.Checked = false;
            exportMenuItem.Checked = true;
            printMenuItem.Checked = false;
            step500MenuItem.Checked = false;
            exitMenuItem.Checked = false;
            optionsMenuItem.Checked = false;
        }
        /// <summary>
        /// Uses a step of 100 and checks printMenuItem.
        /// </summary>
        void SelectStep100(object sender, System.EventArgs e)
        {
            TuneIncrement = 100;
            if (frequencyText == EmbeddedStrings.ReadString(17677) || frequencyText == EmbeddedStrings.ReadString(17654) || frequencyText == EmbeddedStrings.ReadString(23810) || frequencyText == EmbeddedStrings.ReadString(23813))
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 100;
            }
            else
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 100;
            }
            saveMenuItem.Checked = false;
            loadMenuItem.Checked = false;
            exportMenuItem.Checked = false;
            printMenuItem.Checked = true;
            step500MenuItem.Checked = false;
            exitMenuItem.Checked = false;
            optionsMenuItem.Checked = false;
        }
        /// <summary>
        /// Uses a step of 500 and checks step500MenuItem.
        /// </summary>
        void SelectStep500(object sender, System.EventArgs e)
        {
            TuneIncrement = 500;
            if (frequencyText == EmbeddedStrings.ReadString(17677) || frequencyText == EmbeddedStrings.ReadString(17654) || frequencyText == EmbeddedStrings.ReadString(23810) || frequencyText == EmbeddedStrings.ReadString(23813))
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 500;
            }
            else
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 500;
            }
            saveMenuItem.Checked = false;
            loadMenuItem.Checked = false;
            exportMenuItem.Checked = false;
            printMenuItem.Checked = false;
            step500MenuItem.Checked = true;
            exitMenuItem.Checked = false;
            optionsMenuItem.Checked = false;
        }
        /// <summary>
        /// Takes the step from PollIntervalMs instead of a constant, stores that same value in the
        /// matching setting and checks exitMenuItem.
        /// </summary>
        void SelectStepCustom(object sender, System.EventArgs e)
        {
            TuneIncrement = PollIntervalMs;
            if (frequencyText == EmbeddedStrings.ReadString(17677) || frequencyText == EmbeddedStrings.ReadString(17654) || frequencyText == EmbeddedStrings.ReadString(23810) || frequencyText == EmbeddedStrings.ReadString(23813))
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementVoice = PollIntervalMs;
            }
            else
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementDigital = PollIntervalMs;
            }
            saveMenuItem.Checked = false;
            loadMenuItem.Checked = false;
            exportMenuItem.Checked = false;
            printMenuItem.Checked = false;
            step500MenuItem.Checked = false;
            exitMenuItem.Checked = true;
            optionsMenuItem.Checked = false;
        }
        /// <summary>
        /// Uses a step of 10000 and checks optionsMenuItem.
        /// </summary>
        void SelectStep10000(object sender, System.EventArgs e)
        {
            TuneIncrement = 10000;
            if (frequencyText == EmbeddedStrings.ReadString(17677) || frequencyText == EmbeddedStrings.ReadString(17654) || frequencyText == EmbeddedStrings.ReadString(23810) || frequencyText == EmbeddedStrings.ReadString(23813))
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 10000;
            }
            else
            {
                ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 10000;
            }
            saveMenuItem.Checked = false;
            loadMenuItem.Checked = false;
            exportMenuItem.Checked = false;
            printMenuItem.Checked = false;
            step500MenuItem.Checked = false;
            exitMenuItem.Checked = false;
            optionsMenuItem.Checked = true;
        }
        /// <summary>
        /// For non-negative values, moves centerFrequency up to the next point on the half-unit
        /// grid. A fraction of 0.5 or more goes to the next whole number and anything less goes to
        /// whole + 0.5. So 7074.3 becomes 7074.5, 7074.5 and 7074.7 become 7075, and 7074.0 becomes
        /// 7074.5.
        /// </summary>
        void OnRoundUpClick(object sender, System.EventArgs e)
        {
            double frequency = centerFrequency;
            double fraction = frequency - System.Math.Floor(frequency);
            double whole = System.Math.Truncate(frequency);
            if (fraction >= 0.5)
            {
                frequency = whole + 1;
            }
            else
            {
                frequency = whole + 0.5;
            }
            radio.SetWeight(frequency * 1000);
            // Spans the axis by half the sampling rate divided by 1000 on each side of the new
            // value, shifted by the sum of the three offsets. At 48000 the half-width is 24.
            PlotScope.XAxis.Min.Tick.Value = frequency - samplingRate / 2000 + (CalibrationOffset + BaseOffset + refreshInterval);
            PlotScope.XAxis.Max.Tick.Value = frequency + samplingRate / 2000 + (CalibrationOffset + BaseOffset + refreshInterval);
            // centerFrequency is written only after the axis ticks are set from the local value.
            // ZoomTo then restores a window of previousBandwidth centred on the new value and
            // passes noiseLevel and averageLevel as its last two arguments.
            centerFrequency = frequency;
            PlotScope.ZoomTo(frequency - previousBandwidth / 2, frequency + previousBandwidth / 2, noiseLevel, averageLevel);
        }
        /// <summary>
        /// For non-negative values, moves centerFrequency down to the next half-unit grid point. A
        /// fraction in (0, 0.5] drops to the whole number, a zero fraction drops by 0.5, and a
        /// fraction above 0.5 goes to whole + 0.5. So 7074.3 and 7074.5 become 7074, 7074.0 becomes
        /// 7073.5, and 7074.7 becomes 7074.5.
        /// </summary>
        void OnRoundNearestClick(object sender, System.EventArgs e)
        {
            double frequency = centerFrequency;
            double fraction = frequency - System.Math.Floor(frequency);
            double whole = System.Math.Truncate(frequency);
            if (fraction <= 0.5 && fraction > 0)
            {
                frequency = whole;
            }
            else if (fraction == 0)
            {
                frequency = whole - 0.5;
            }
            else
            {
                frequency = whole + 0.5;
            }
            radio.SetWeight(frequency * 1000);
            // Rebuilds the axis limits and zoom window the same way as the round-up handler.
            PlotScope.XAxis.Min.Tick.Value = frequency - samplingRate / 2000 + (CalibrationOffset + BaseOffset + refreshInterval);
            PlotScope.XAxis.Max.Tick.Value = frequency + samplingRate / 2000 + (CalibrationOffset + BaseOffset + refreshInterval);
            centerFrequency = frequency;
            PlotScope.ZoomTo(frequency - previousBandwidth / 2, frequency + previousBandwidth / 2, noiseLevel, averageLevel);
        }

    }
}

#pragma warning restore 1591

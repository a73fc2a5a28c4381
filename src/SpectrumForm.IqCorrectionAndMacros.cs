/*
 * Corrects each incoming complex spectrum by combining every bin with its mirror bin, and handles
 * the spectrum form's scope buttons, sliders, space key, reference commands, tune-step menu and
 * crosshair toggle. ProcessSpectrum skips certain bands and the sampling rates 3072000 and 250000.
 * Otherwise it blends the bins using either per-bin sin and cos tables or one Gain and Phase pair,
 * then forwards the result through complexSource. The ten scope handlers either pick a time span
 * index in split mode or pass a stored macro to radio.SetFormat, directly or through RunMacro.
 * RunMacro can set the shared samplingRate field to 3072000, which makes later ProcessSpectrum
 * calls return before correcting.
 */
using Mitov.PlotLab;
using Mitov.SignalLab;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class SpectrumForm : Form
    {
        private void ProcessSpectrum(object sender, ProcessComplexNotifyArgs e)
        {
            RealBuffer real;
            RealBuffer imaginary;
            RealComplex X;
            RealComplex Y;

            // Each guard below returns before SendOutputData is cleared or DCCancel is sent, so
            // this handler sends out no corrected buffer for these bands and rates.
            if (ActiveBand == EmbeddedStrings.ReadString(51070))
            {
                return;
            }

            if (ActiveBand == EmbeddedStrings.ReadString(51085))
            {
                return;
            }

            if (samplingRate == 3072000.0)
            {
                return;
            }

            // Matches any ActiveBand that merely contains the string tested in the first guard,
            // not only an exact match.
            if (ActiveBand.Contains(EmbeddedStrings.ReadString(51070)))
            {
                return;
            }

            if (samplingRate == 250000.0)
            {
                return;
            }

            real = e.InBuffer.GetReal();
            imaginary = e.InBuffer.GetImaginary();
            // Snapshots of the first BufferLength values, with k running from 0 to BufferLength-1,
            // taken before the loops overwrite any bin.
            var rawReal = Enumerable.Range(0, (int)BufferLength).Select(k => real[(uint)k]).ToArray();
            var rawImaginary = Enumerable.Range(0, (int)BufferLength).Select(k => imaginary[(uint)k]).ToArray();

            // Allocated on every call with a fixed size of 16384 and filled from the corrected
            // buffers below.
            ComplexBuffer DCCancel = new ComplexBuffer(16384);

            uint NegativeIndex;

            // useTable picks per-bin coefficients from sinTable and cosTable, indexed by the
            // mirror bin, instead of one Gain and Phase pair applied to every bin.
            if (useTable)
            {
                // Starts at 1, so bin 0 keeps its input value on this path; both tables need at
                // least BufferLength entries, since NegativeIndex reaches BufferLength-1 when i is
                // 1.
                for (uint i = 1; i < BufferLength; i++)
                {
                    // Mirror bin: with BufferLength 8, i=3 gives 5 and i=1 gives 7; the modulo
                    // only matters when i is 0, giving 0 instead of 8.
                    NegativeIndex = (BufferLength - i) % BufferLength;
                    X.Real = rawReal[i];
                    X.Imaginary = rawImaginary[i];
                    Y.Real = rawReal[NegativeIndex];
                    Y.Imaginary = rawImaginary[NegativeIndex];

                    // real and imaginary are rewritten in place. Every bin reads its mirror's raw
                    // value from the copies taken before the loop.
                    real[i] = X.Real + Y.Real - ((X.Imaginary + Y.Imaginary) * sinTable[(int)NegativeIndex]) + ((X.Real - Y.Real) * cosTable[(int)NegativeIndex]);
                    // Worked case: with both table coefficients 0, the bin becomes X plus the
                    // conjugate of its mirror, that is real Xr+Yr and imaginary Xi-Yi.
                    imaginary[i] = X.Imaginary - Y.Imaginary + ((X.Imaginary + Y.Imaginary) * cosTable[(int)NegativeIndex]) + ((X.Real - Y.Real) * sinTable[(int)NegativeIndex]);
                }

            }

            else
            {

                // This path starts at 0, so bin 0 is its own mirror: Y equals X, giving real 2*Xr
                // - 2*Xi*Gain*sin(Phase) and imaginary 2*Xi*Gain*cos(Phase).
                for (uint i = 0; i < BufferLength; i++)
                {
                    NegativeIndex = (BufferLength - i) % BufferLength;
                    X.Real = rawReal[i];
                    X.Imaginary = rawImaginary[i];
                    Y.Real = rawReal[NegativeIndex];
                    Y.Imaginary = rawImaginary[NegativeIndex];

                    // Math.Sin and Math.Cos take Phase in radians and are evaluated again for
                    // every bin, although Gain and Phase do not change within the loop.
                    real[i] = X.Real + Y.Real - ((X.Imaginary + Y.Imaginary) * Gain * Math.Sin(Phase)) + ((X.Real - Y.Real) * Gain * Math.Cos(Phase));
                    imaginary[i] = X.Imaginary - Y.Imaginary + ((X.Imaginary + Y.Imaginary) * Gain * Math.Cos(Phase)) + ((X.Real - Y.Real) * Gain * Math.Sin(Phase));
                }

            }

            // Packs the corrected real and imaginary parts into the buffer sent below.
            DCCancel.Set(real, imaginary);

            // Clears the event's output flag, so the corrected copy sent through complexSource is
            // what moves on.
            e.SendOutputData = false;

            complexSource.SendData(DCCancel);
        }
        /// <summary>
        /// In split mode the button selects time span index 0 instead. Otherwise Scope1Macro is
        /// uppercased and goes to RunMacro if it contains the marker string, or straight to
        /// radio.SetFormat if not. The button shows activeColor during the call.
        /// </summary>
        private void RunScope1Macro(object sender, EventArgs e)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(0);
                return;
            }
            Scope1Button.ForeColor = activeColor;
            string temp = ElmeLix.Properties.Settings.Default.Scope1Macro;
            
            // Uppercasing happens only here and in RunScope10Macro; the other handlers test the
            // marker against the text exactly as stored.
            temp = temp.ToUpper();
            if (temp.Contains(EmbeddedStrings.ReadString(158770)))
            {
                RunMacro(temp);
            }
            else
            {
                radio.SetFormat(temp);
            }
            Scope1Button.ForeColor = idleColor;
        }
        /// <summary>
        /// Same flow as RunScope1Macro, but with span index 1 and Scope2Macro, and the text is used
        /// without uppercasing.
        /// </summary>
        private void RunScope2Macro(object sender, EventArgs e)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(1);
                return;
            }
            Scope2Button.ForeColor = activeColor;
            string temp = ElmeLix.Properties.Settings.Default.Scope2Macro;
            if (temp.Contains(EmbeddedStrings.ReadString(158770)))
            {
                RunMacro(temp);
            }
            else
            {
                radio.SetFormat(temp);
            }
            Scope2Button.ForeColor = idleColor;
        }
        /// <summary>
        /// Same as RunScope2Macro, with span index 2 and Scope3Macro.
        /// </summary>
        private void RunScope3Macro(object sender, EventArgs e)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(2);
                return;
            }
            Scope3Button.ForeColor = activeColor;
            string temp = ElmeLix.Properties.Settings.Default.Scope3Macro;
            if (temp.Contains(EmbeddedStrings.ReadString(158770)))
            {
                RunMacro(temp);
            }
            else
            {
                radio.SetFormat(temp);
            }
            Scope3Button.ForeColor = idleColor;
        }
        /// <summary>
        /// Same as RunScope2Macro, with span index 3 and Scope4Macro.
        /// </summary>
        private void RunScope4Macro(object sender, EventArgs e)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(3);
                return;
            }
            Scope4Button.ForeColor = activeColor;
            string temp = ElmeLix.Properties.Settings.Default.Scope4Macro;
            if (temp.Contains(EmbeddedStrings.ReadString(158770)))
            {
                RunMacro(temp);
            }
            else
            {
                radio.SetFormat(temp);
            }
            Scope4Button.ForeColor = idleColor;
        }
        /// <summary>
        /// Same as RunScope2Macro, with span index 4 and Scope5Macro.
        /// </summary>
        private void RunScope5Macro(object sender, EventArgs e)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(4);
                return;
            }
            Scope5Button.ForeColor = activeColor;
            string temp = ElmeLix.Properties.Settings.Default.Scope5Macro;
            if (temp.Contains(EmbeddedStrings.ReadString(158770)))
            {
                RunMacro(temp);
            }
            else
            {
                radio.SetFormat(temp);
            }
            Scope5Button.ForeColor = idleColor;
        }
        /// <summary>
        /// Same as RunScope2Macro, with span index 5 and Scope6Macro.
        /// </summary>
        private void RunScope6Macro(object sender, EventArgs e)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(5);
                return;
            }
            Scope6Button.ForeColor = activeColor;
            string temp = ElmeLix.Properties.Settings.Default.Scope6Macro;
            if (temp.Contains(EmbeddedStrings.ReadString(158770)))
            {
                RunMacro(temp);
            }
            else
            {
                radio.SetFormat(temp);
            }
            Scope6Button.ForeColor = idleColor;
        }
        /// <summary>
        /// Same as RunScope2Macro, with span index 6 and Scope7Macro.
        /// </summary>
        private void RunScope7Macro(object sender, EventArgs e)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(6);
                return;
            }
            Scope7Button.ForeColor = activeColor;
            string temp = ElmeLix.Properties.Settings.Default.Scope7Macro;
            if (temp.Contains(EmbeddedStrings.ReadString(158770)))
            {
                RunMacro(temp);
            }
            else
            {
                radio.SetFormat(temp);
            }
            Scope7Button.ForeColor = idleColor;
        }
        /// <summary>
        /// Same as RunScope2Macro, with span index 7 and Scope8Macro.
        /// </summary>
        private void RunScope8Macro(object sender, EventArgs e)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(7);
                return;
            }
            Scope8Button.ForeColor = activeColor;
            string temp = ElmeLix.Properties.Settings.Default.Scope8Macro;
            if (temp.Contains(EmbeddedStrings.ReadString(158770)))
            {
                RunMacro(temp);
            }
            else
            {
                radio.SetFormat(temp);
            }
            Scope8Button.ForeColor = idleColor;
        }
        /// <summary>
        /// Same as RunScope2Macro, with span index 8 and Scope9Macro.
        /// </summary>
        private void RunScope9Macro(object sender, EventArgs e)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(8);
                return;
            }
            Scope9Button.ForeColor = activeColor;
            string temp = ElmeLix.Properties.Settings.Default.Scope9Macro;
            if (temp.Contains(EmbeddedStrings.ReadString(158770)))
            {
                RunMacro(temp);
            }
            else
            {
                radio.SetFormat(temp);
            }
            Scope9Button.ForeColor = idleColor;
        }
        /// <summary>
        /// Like RunScope1Macro, this handler uppercases Scope10Macro before the marker check; split
        /// mode selects span index 9.
        /// </summary>
        private void RunScope10Macro(object sender, EventArgs e)
        {
            if (splitActive)
            {
                SetTimeSpanIndex(9);
                return;
            }
            Scope10Button.ForeColor = activeColor;
            string temp = ElmeLix.Properties.Settings.Default.Scope10Macro;
            temp = temp.ToUpper();
            if (temp.Contains(EmbeddedStrings.ReadString(158770)))
            {
                RunMacro(temp);
            }
            else
            {
                radio.SetFormat(temp);
            }
            Scope10Button.ForeColor = idleColor;
        }
        /// <summary>
        /// Splits the macro at the first marker: the text before it goes to radio.SetFormat, and
        /// the suffix holds a number that sets the zoom half-width around centerFrequency. Any
        /// exception is swallowed, and steps already taken stay done, so SetFormat may have run
        /// without the zoom.
        /// </summary>
        private void RunMacro(string temp)
        {
            try
            {


                // IndexOf returns -1 when the marker is absent, and Substring then throws into the
                // catch; callers only get here after Contains succeeds.
                int idx = temp.IndexOf(EmbeddedStrings.ReadString(158770));
                string tempNew = temp.Substring(idx, temp.Length - idx);
                // Replace removes every occurrence of the suffix, leaving the text that came
                // before the marker.
                temp = temp.Replace(tempNew, "");
                radio.SetFormat(temp);
                // Skips the suffix's first four characters, drops its last one, parses the rest
                // with the current culture and halves it. If the remaining digits are 384, this
                // local value is 192. It shadows the samplingRate field.
                double samplingRate = Convert.ToDouble(tempNew.Substring(4, tempNew.Length - 5)) / 2;

                // At 192 or more the field becomes 3072000, which makes ProcessSpectrum return
                // early; below 192 the field keeps its old value.
                if (samplingRate >= 192)
                {

                    this.samplingRate = 3072000;
                }

                // Set whether or not the field changed.
                rateChangePending = true;
            
            // Axis ranges are captured before the zoom below changes them.
            CaptureAxisRanges();

                // Uses the local half value: with 192 the horizontal span runs from
                // centerFrequency-192 to centerFrequency+192, with noiseLevel and averageLevel
                // passed as the other two bounds.
                PlotScope.ZoomTo(centerFrequency - samplingRate, centerFrequency + samplingRate, noiseLevel, averageLevel);
            }
            catch(Exception) { }
        }
        private void OnMaxSliderScroll(object sender, ScrollEventArgs e)
        {
            // The slider value becomes the waterfall level axis maximum directly, with no
            // comparison against the current minimum.
            waterfall.Levels.Axis.Max = maxSlider.Value;
        }
        private void OnMinSliderScroll(object sender, ScrollEventArgs e)
        {
            // Counterpart for the level axis minimum.
            waterfall.Levels.Axis.Min = minSlider.Value;
        }
        private void OnReadoutMouseDown(object sender, MouseEventArgs e)
        {
            // Band limits are saved under BandKey on both press and release of the readout.
            SaveBandLimits(BandKey);
        }
        private void OnReadoutMouseUp(object sender, MouseEventArgs e)
        {
            SaveBandLimits(BandKey);
        }
        private void OnSpaceBarKeyDown(object sender, KeyEventArgs e)
        {
            // Acts only on the space key while the SpaceBarTransmit setting is on: in split mode
            // it calls StopTransmit, otherwise it sends a filter command through
            // radio.ApplyFilter. Any other key, or the setting turned off, has no effect.
            if ((splitActive && e.KeyCode == Keys.Space) && ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
            {
                StopTransmit();
            }
            else if (!splitActive && e.KeyCode == Keys.Space && ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
            {
                radio.ApplyFilter(EmbeddedStrings.ReadString(18206));
            }
        }
        private void OnRadioResetClick(object sender, EventArgs e)
        {



            // The display range is refreshed after the reference command, in the same call.
            radio.SetReference(EmbeddedStrings.ReadString(54165));
            UpdateDisplayRange();


        }
        private void OnRadioClick(object sender, EventArgs e)
        {
            // Sends a different reference string than the reset handler and does no display
            // refresh.
            radio.SetReference(EmbeddedStrings.ReadString(54216));
        }
        private void OnSampleSliderChanged(object sender, MouseEventArgs e)
        {
            try
            {
                // Higher slider values give fewer samples: a value of 64 gives 1024 and a value of
                // 1024 gives 64; the count stays positive while the value is under 1088.
                sampleCount = 1024 - blueSlider.Value + 64;
                waterfall.XAxis.Samples = sampleCount;
                fourierConfigured = true;
                // Blocks the calling thread, which is the UI thread for this mouse event, for 100
                // milliseconds after each change.
                System.Threading.Thread.Sleep(100);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Checks the menu item that matches the tune increment in effect: the voice setting when
        /// frequencyText equals one of four embedded strings, and the digital setting otherwise.
        /// </summary>
        private void UpdateTuneStepMenu(object sender, EventArgs e)
        {
            // The 100 default is always replaced by one of the two settings.
            int temp = 100;
            if (frequencyText == EmbeddedStrings.ReadString(17677) || frequencyText == EmbeddedStrings.ReadString(17654) || frequencyText == EmbeddedStrings.ReadString(23810) || frequencyText == EmbeddedStrings.ReadString(23813))
            {
                temp = ElmeLix.Properties.Settings.Default.TuneIncrementVoice;
            }
            else
            {
                temp = ElmeLix.Properties.Settings.Default.TuneIncrementDigital;
            }
            // Steps 1, 10, 50, 100, 500, 1000 and 10000 each check one item, in that order:
            // saveMenuItem, loadMenuItem, exportMenuItem, printMenuItem, step500MenuItem,
            // exitMenuItem and optionsMenuItem. The other six are unchecked; for example, 500
            // checks only step500MenuItem.
            switch (temp)
            {
                case 1:
                    saveMenuItem.Checked = true;
                    loadMenuItem.Checked = false;
                    exportMenuItem.Checked = false;
                    printMenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    exitMenuItem.Checked = false;
                    optionsMenuItem.Checked = false;
                    break;
                case 10:
                    saveMenuItem.Checked = false;
                    loadMenuItem.Checked = true;
                    exportMenuItem.Checked = false;
                    printMenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    exitMenuItem.Checked = false;
                    optionsMenuItem.Checked = false;
                    break;
                case 50:
                    saveMenuItem.Checked = false;
                    loadMenuItem.Checked = false;
                    exportMenuItem.Checked = true;
                    printMenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    exitMenuItem.Checked = false;
                    optionsMenuItem.Checked = false;
                    break;
                case 100:
                    saveMenuItem.Checked = false;
                    loadMenuItem.Checked = false;
                    exportMenuItem.Checked = false;
                    printMenuItem.Checked = true;
                    step500MenuItem.Checked = false;
                    exitMenuItem.Checked = false;
                    optionsMenuItem.Checked = false;
                    break;
                case 500:
                    saveMenuItem.Checked = false;
                    loadMenuItem.Checked = false;
                    exportMenuItem.Checked = false;
                    printMenuItem.Checked = false;
                    step500MenuItem.Checked = true;
                    exitMenuItem.Checked = false;
                    optionsMenuItem.Checked = false;
                    break;
                case 1000:
                    saveMenuItem.Checked = false;
                    loadMenuItem.Checked = false;
                    exportMenuItem.Checked = false;
                    printMenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    exitMenuItem.Checked = true;
                    optionsMenuItem.Checked = false;
                    break;
                case 10000:
                    saveMenuItem.Checked = false;
                    loadMenuItem.Checked = false;
                    exportMenuItem.Checked = false;
                    printMenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    exitMenuItem.Checked = false;
                    optionsMenuItem.Checked = true;
                    break;
                // Any other step value leaves all seven check states as they were.
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows or hides the crosshair marker group at index 1 of PlotScope to match
        /// crosshairMenuItem. The choice is copied into crosshairEnabled and the MouseCursorEnabled
        /// setting, and settings are saved both when turning on and when turning off.
        /// </summary>
        private void OnMouseCursorToggled(object sender, EventArgs e)
        {
            if (crosshairMenuItem.Checked == true)
            {
                PlotScope.MarkerGroups[1].Visible = true;
                crosshairEnabled = true;
                // When turned on, all four crosshair lines get the color that
                // ColorTranslator.FromHtml reads from the CrosshairColor setting, which accepts
                // text such as #FF0000 or a color name. Text it cannot read throws here, before
                // Save runs.
                ElmeLix.Properties.Settings.Default.MouseCursorEnabled = true;
                ((Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(this.PlotScope.MarkerGroups[1])).CrosshairLines.Right)).Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
                ((global::Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(this.PlotScope.MarkerGroups[1])).CrosshairLines.Left)).Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
                ((global::Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(this.PlotScope.MarkerGroups[1])).CrosshairLines.Top)).Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
                ((global::Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(this.PlotScope.MarkerGroups[1])).CrosshairLines.Bottom)).Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
            }
            else
            {
                // Turning off leaves the line colors untouched; they are set again on the next
                // enable.
                PlotScope.MarkerGroups[1].Visible = false;
                crosshairEnabled = false;
                ElmeLix.Properties.Settings.Default.MouseCursorEnabled = false;
            }
            ElmeLix.Properties.Settings.Default.Save();
        }
    }
}

/*
 * Keeps the spectrum form's band buttons, plot X-axis window and per-band calibration in step with
 * the radio. UpdateBandButtons moves itself onto the UI thread, reads the radio's current band and
 * highlights one of two buttons. ScrollChart and HandleTimerTick either set a window read back
 * from the radio or pan around the tuned frequency. LoadBandSettings picks a saved gain and phase
 * pair, and ApplyBandCalibration falls back to global values. The fields lastBand, lastDirection,
 * isPanning and fourierConfigured carry state between these calls.
 */
using Mitov;
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class SpectrumForm : System.Windows.Forms.Form
    {
        private void UpdateBandButtons(string band)
        {
            // Controls may only be touched on their creating thread, so a call from another thread
            // is re-run synchronously through Invoke and then returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action<string>(UpdateBandButtons), new object[] { band });
            }
            else
            {
                // The band is read from the radio each time rather than taken from the argument.
                string currentBand = radio.GetSerialized();
                // The active button gets activeColor with Standard style and the other gets
                // idleColor with Popup, and lastBand records the matched value. If no branch
                // matches, nothing changes.
                if (currentBand == EmbeddedStrings.ReadString(54165))
                {
                    LowBandButton.ForeColor = activeColor;
                    LowBandButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    HighBandButton.ForeColor = idleColor;
                    HighBandButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    lastBand = EmbeddedStrings.ReadString(54165);
                }
                else if (currentBand == EmbeddedStrings.ReadString(54203))
                {
                    LowBandButton.ForeColor = idleColor;
                    LowBandButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    HighBandButton.ForeColor = activeColor;
                    HighBandButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    lastBand = EmbeddedStrings.ReadString(54203);
                }
                else if (currentBand == EmbeddedStrings.ReadString(54216))
                {
                    // In this case both buttons go idle, a message is shown, and the radio is set
                    // back to the second case's band, which lastBand also records.
                    LowBandButton.ForeColor = idleColor;
                    LowBandButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    HighBandButton.ForeColor = idleColor;
                    HighBandButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(158402));
                    lastBand = EmbeddedStrings.ReadString(54203);
                    radio.SetReference(EmbeddedStrings.ReadString(54203));
                }
            }
        }
        /// <summary>
        /// Runs in one of two modes: a fixed 1000-unit window read from the radio, or margin-driven
        /// panning that follows the tuned frequency.
        /// </summary>
        private void ScrollChart(double frequency, double previousFrequency)
        {
            double width, rightMargin, leftMargin;
            int direction;
            if (ModeName == EmbeddedStrings.ReadString(53132))
            {
                string response = radio.ResolveAlias(EmbeddedStrings.ReadString(131648));
                if (!string.IsNullOrEmpty(response) && response.StartsWith(EmbeddedStrings.ReadString(158710)) && response.Length >= 14)
                {
                    double start = System.Convert.ToDouble(response.Substring(5, 9)) / 1000;
                    PlotScope.XAxis.Min.Tick.Value = start;
                    PlotScope.XAxis.Max.Tick.Value = start + 1000;
                    fourierConfigured = true;
                }
            }
            else
            {
                // The width of the window when it is re-anchored comes from previousBandwidth. The
                // margins are 38 units on the right and 35 on the left.
                width = previousBandwidth;
                rightMargin = 38;
                leftMargin = 35;
                direction = frequency > previousFrequency ? 1 : frequency < previousFrequency ? -1 : 0;
                // When tuning reverses while a pan is in progress, both ends move by
                // previousFrequency minus frequency. For example, going from 7100 to 7090 adds 10
                // to Min and Max, and panning stops.
                if (direction != 0 && lastDirection == -direction && isPanning)
                {
                    double shift = previousFrequency - frequency;
                    PlotScope.XAxis.Min.Tick.Value += shift;
                    PlotScope.XAxis.Max.Tick.Value += shift;
                    fourierConfigured = true;
                    isPanning = false;
                }
                else if (frequency > PlotScope.XAxis.Max.Tick.Value - rightMargin)
                {
                    PlotScope.XAxis.Max.Tick.Value = frequency + rightMargin;
                    PlotScope.XAxis.Min.Tick.Value = frequency + rightMargin - width;
                    fourierConfigured = true;
                    isPanning = true;
                }
                else if (frequency < PlotScope.XAxis.Min.Tick.Value + leftMargin)
                {
                    PlotScope.XAxis.Min.Tick.Value = frequency - leftMargin;
                    PlotScope.XAxis.Max.Tick.Value = frequency - leftMargin + width;
                    fourierConfigured = true;
                    isPanning = true;
                }
                else
                {
                    // A frequency inside both margins leaves the axis alone and ends panning.
                    isPanning = false;
                }
                // Only a nonzero direction is stored, so a tick with an unchanged frequency does
                // not hide a later reversal.
                if (direction != 0) lastDirection = direction;
            }
        }
        private void HandleTimerTick(object sender, System.EventArgs e)
        {
            if (ModeName == EmbeddedStrings.ReadString(53132))
            {
                // The same reference is sent on every tick in both modes. In the first mode, the
                // window is then refreshed the same way as in ScrollChart.
                radio.SetReference(EmbeddedStrings.ReadString(54203));
                string response = radio.ResolveAlias(EmbeddedStrings.ReadString(131648));
                // As in ScrollChart, the response prefix is checked here before parsing, so only
                // the expected reply of 14 or more characters is parsed.
                if (!string.IsNullOrEmpty(response) && response.StartsWith(EmbeddedStrings.ReadString(158710)) && response.Length >= 14)
                {
                    double start = System.Convert.ToDouble(response.Substring(5, 9)) / 1000;
                    PlotScope.XAxis.Min.Tick.Value = start;
                    PlotScope.XAxis.Max.Tick.Value = start + 1000;
                    fourierConfigured = true;
                }
            }
            else
            {
                radio.SetReference(EmbeddedStrings.ReadString(54203));
            }
        }

        private void WriteLog(string message)
        {
            // logLock serialises appends, so lines from different threads do not interleave. The
            // embedded format receives the local time, the message and a newline.
            lock (logLock)
            {
                System.IO.File.AppendAllText(logFilePath,
                    string.Format(EmbeddedStrings.ReadString(158721),
                        System.DateTime.Now, message,
                        System.Environment.NewLine));
            }
        }
        private void ResetDirection()
        {
            // With lastDirection cleared, the next move cannot count as a reversal in ScrollChart.
            lastDirection = 0;
        }
        private void LoadBandSettings(string band)
        {
            var settings = ElmeLix.Properties.Settings.Default;
            // Each recognised band string selects its own Gain and Phase settings. A band that
            // matches none leaves Gain and Phase as they were.
            if (band == EmbeddedStrings.ReadString(42339))
            {
                ApplyBandCalibration(settings.Gain160, settings.Phase160);
            }
            else if (band == EmbeddedStrings.ReadString(42348))
            {
                ApplyBandCalibration(settings.Gain80, settings.Phase80);
            }
            else if (band == EmbeddedStrings.ReadString(42357))
            {
                ApplyBandCalibration(settings.Gain60, settings.Phase60);
            }
            else if (band == EmbeddedStrings.ReadString(42366))
            {
                ApplyBandCalibration(settings.Gain40, settings.Phase40);
            }
            else if (band == EmbeddedStrings.ReadString(42375))
            {
                ApplyBandCalibration(settings.Gain30, settings.Phase30);
            }
            else if (band == EmbeddedStrings.ReadString(42384))
            {
                ApplyBandCalibration(settings.Gain20, settings.Phase20);
            }
            else if (band == EmbeddedStrings.ReadString(42393))
            {
                ApplyBandCalibration(settings.Gain17, settings.Phase17);
            }
            else if (band == EmbeddedStrings.ReadString(42402))
            {
                ApplyBandCalibration(settings.Gain15, settings.Phase15);
            }
            else if (band == EmbeddedStrings.ReadString(42411))
            {
                ApplyBandCalibration(settings.Gain12, settings.Phase12);
            }
            else if (band == EmbeddedStrings.ReadString(42420))
            {
                ApplyBandCalibration(settings.Gain10, settings.Phase10);
            }
            else if (band == EmbeddedStrings.ReadString(42429))
            {
                ApplyBandCalibration(settings.Gain6, settings.Phase6);
            }
        }
        private void ApplyBandCalibration(double bandGain, double bandPhase)
        {
            Gain = bandGain;
            // A band gain of -1.0 marks a band with no saved calibration. In that case both Gain
            // and Phase come from the global settings. Otherwise, the band's own phase is used
            // with its gain.
            if (!(Gain == -1.0))
            {
                Phase = bandPhase;
            }
            else
            {
                Gain = ElmeLix.Properties.Settings.Default.Gain;
                Phase = ElmeLix.Properties.Settings.Default.Phase;
            }
        }
    }
}

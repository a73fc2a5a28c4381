/*
 * Handles keyboard shortcuts, reference-level toggling, display rescaling and transmit control for
 * a spectrum display form. Function keys F1–F8 send a stored macro to the radio record store, and
 * the space bar, when allowed by settings, either starts a transmit or sends a mic PTT toggle.
 * RefreshDisplay consumes the rescaleRequested flag set by MarkRescaleRequested, deriving a trace
 * width and a bin count from the visible span, the plot width and the sampling rate, and zeroes
 * peak-hold data while clearBuffers is set. StartTransmit and StopTransmit share isPaused, so each
 * acts only once per change of state, and deactivating the form in split mode stops a transmit.
 */
using System;
using System.ComponentModel;

namespace RadioControl
{
    public partial class SpectrumForm : System.Windows.Forms.Form
    {
        private IRecordStore radio;
        /// <summary>
        /// Peak-hold values for up to 16384 bins; RefreshDisplay zeroes either the whole array or
        /// only its first binWidth2 entries.
        /// </summary>
        public double[] PeakHoldHalf = new double[16384];

        /// <summary>
        /// While true, every refresh zeroes the peak-hold data and the points of channel 2; each
        /// clearing block sets it back to true, so clearing repeats on later refreshes.
        /// </summary>
        private bool clearBuffers;
        public bool ReferenceLevelEnabled;
        /// <summary>
        /// Holds the negated settings value once the auto-gain box is checked.
        /// </summary>
        public int ReferenceLevel;
        /// <summary>
        /// While true, OpenPopupWindow creates no second reference-level window, and
        /// ReferenceCheckBoxChanged may update the open window's checkbox.
        /// </summary>
        public bool popupOpen;
        public double samplingRate { get; set; }
        /// <summary>
        /// Bin count computed by the rescale in RefreshDisplay, capped per sampling rate; it also
        /// bounds the second peak-hold clear.
        /// </summary>
        private double binWidth2;
        /// <summary>
        /// Set by MarkRescaleRequested and reset at the end of every RefreshDisplay, so one request
        /// yields at most one rescale.
        /// </summary>
        private bool rescaleRequested;
        /// <summary>
        /// In split mode the space bar calls StartTransmit, and deactivation calls StopTransmit.
        /// </summary>
        private bool splitActive;

        private MainForm3 radioConnection = null;
        private IContainer components;
        /// <summary>
        /// Static, so one value is shared by every instance of the form; RefreshDisplay sets it to
        /// true on each call.
        /// </summary>
        private static bool fourierConfigured = false;

        /// <summary>
        /// A macro is sent only when its last character is ';'. A null or empty macro makes Length
        /// or Substring throw, and the empty catch leaves the key doing nothing.
        /// </summary>
        private void HandleFunctionKeys(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                try
                {
                    string m = ElmeLix.Properties.Settings.Default.F1Macro;
                    if (m.Substring(m.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(m);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                try
                {
                    string m = ElmeLix.Properties.Settings.Default.F2Macro;
                    if (m.Substring(m.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(m);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                try
                {
                    string m = ElmeLix.Properties.Settings.Default.F3Macro;
                    if (m.Substring(m.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(m);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F4)
            {
                try
                {
                    string m = ElmeLix.Properties.Settings.Default.F4Macro;
                    if (m.Substring(m.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(m);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                try
                {
                    string m = ElmeLix.Properties.Settings.Default.F5Macro;
                    if (m.Substring(m.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(m);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F6)
            {
                try
                {
                    string m = ElmeLix.Properties.Settings.Default.F6Macro;
                    if (m.Substring(m.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(m);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                try
                {
                    string m = ElmeLix.Properties.Settings.Default.F7Macro;
                    if (m.Substring(m.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(m);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F8)
            {
                try
                {
                    string m = ElmeLix.Properties.Settings.Default.F8Macro;
                    if (m.Substring(m.Length - 1, 1) == ";")
                    {
                        radio.SetFormat(m);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
            {
                // Reached only when no function key matched and the space-bar setting is on.
                // Repeated presses in split mode are ignored by StartTransmit while isPaused is
                // set; otherwise the PTT toggle goes through the record store and the key is
                // marked handled so the focused control does not also receive it.
                if (splitActive && e.KeyCode == System.Windows.Forms.Keys.Space)
                {
                    StartTransmit();
                }
                else
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.Space)
                    {
                        radio.ApplyFilter("SwitchMicPTT;");
                        e.Handled = true;
                    }
                }
            }
        }

        private void OpenHelpPage(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.mitov.com/online-signal-plotting-tools/spectrum-analyzer");
        }

        private void OpenPopupWindow(object sender, System.EventArgs e)
        {
            // While the flag is set, a click leaves the existing window as it is instead of
            // opening another.
            if (!popupOpen)
            {
                displayOptions = new ReferenceLevelForm(this);
                displayOptions.Show();
                popupOpen = true;
            }
        }

        private void ReferenceCheckBoxChanged(object sender, System.EventArgs e)
        {
            if (AutoGainCheck.Checked)
            {
                // The setting is stored positive and negated here, e.g. 80 becomes -80; the open
                // popup's checkbox is then kept in step with this one.
                ReferenceLevel = ElmeLix.Properties.Settings.Default.UDP_ReferenceLevel * -1;
                ReferenceLevelEnabled = true;
                if (popupOpen)
                {
                    displayOptions.EnableCheckBox.Checked = true;
                }
            }
            else
            {
                // ReferenceLevel keeps its last value; only the enabled flag changes.
                ReferenceLevelEnabled = false;
                if (popupOpen)
                {
                    displayOptions.EnableCheckBox.Checked = false;
                }
            }
        }

        private void MarkRescaleRequested(object sender, System.EventArgs e)
        {
            rescaleRequested = true;
        }

        /// <summary>
        /// Clears peak-hold data before and after the rescale when clearBuffers is set, and
        /// recomputes trace width and bin count only when a rescale was requested.
        /// </summary>
        private void RefreshDisplay(object sender, System.EventArgs e)
        {
            if (clearBuffers)
            {
                clearBuffers = false;
                System.Array.Clear(PeakHoldHalf, 0, PeakHoldHalf.Length);
                PlotScope.Channels[2].Data.Clear();
                clearBuffers = true;
            }

            fourierConfigured = true;
            if (rescaleRequested)
            {
                // ac is the plot width less 78 pixels, ad the visible X span times 1000, and ae
                // that span divided by a per-rate constant and by ac. Example at 3072000: span 0.5
                // gives ad 500; width 1078 gives ac 1000; ae = 500 / 187.5 / 1000 ≈ 0.002667.
                double ac = PlotScope.Size.Width - 78;
                double ad = (PlotScope.XAxis.Zooming.Max - PlotScope.XAxis.Zooming.Min) * 1000;
                double ae = 0;

                if (samplingRate == 3072000)
                {
                    ae = (ad / 187.5 / ac);
                    if (ae > 0 && ae < 1)
                    {
                        // For ae between 0 and 1 the width is 1/ae + 1, rounded by Convert.ToInt32
                        // to the nearest even integer on ties; the example above gives 375 + 1 =
                        // 376. Zero, negative or larger ae values use width 2.
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32(1 / ae + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }
                    // The bin count is BufferLength / ae, capped at 16384 for this rate; with ae ≈
                    // 0.002667 almost any buffer length hits the cap.
                    if (BufferLength / ae > 16384)
                    {
                        binWidth2 = 16384;
                    }
                    else
                    {
                        binWidth2 = BufferLength / ae;
                    }
                }
                else if (samplingRate == 250000)
                {
                    ae = (ad / 15.285789 / ac);
                    if (ae > 0 && ae < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32(1 / ae + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }
                    if (BufferLength / ae > 16384)
                    {
                        binWidth2 = 16384;
                    }
                    else
                    {
                        binWidth2 = BufferLength / ae;
                    }
                }
                else if (samplingRate == 192000)
                {
                    ae = (ad / 11.71875 / ac);
                    if (ae > 0 && ae < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32(1 / ae + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }
                    if (BufferLength / ae > 16384)
                    {
                        binWidth2 = 16384;
                    }
                    else
                    {
                        binWidth2 = BufferLength / ae;
                    }
                }
                else if (samplingRate == 96000)
                {
                    ae = (ad / 11.71875 / ac);
                    if (ae > 0 && ae < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32(1 / ae + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }
                    // At 96000 the cap is 8192 instead of 16384.
                    if (BufferLength / ae > 8192)
                    {
                        binWidth2 = 8192;
                    }
                    else
                    {
                        binWidth2 = BufferLength / ae;
                    }
                }
                else if (samplingRate == 48000)
                {
                    ae = (ad / 11.71875 / ac);
                    if (ae > 0 && ae < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32(1 / ae + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }
                    // At 48000, and in the fallback branch, the cap is 4096.
                    if (BufferLength / ae > 4096)
                    {
                        binWidth2 = 4096;
                    }
                    else
                    {
                        binWidth2 = BufferLength / ae;
                    }
                }
                else
                {
                    // Any sampling rate not matched above, zero included, uses this constant and
                    // the 4096 cap.
                    ae = (ad / 10.7666 / ac);
                    if (ae > 0 && ae < 1)
                    {
                        PlotScope.ChannelLinks[0].Width = Convert.ToInt32(1 / ae + 1);
                    }
                    else
                    {
                        PlotScope.ChannelLinks[0].Width = 2;
                    }
                    if (BufferLength / ae > 4096)
                    {
                        binWidth2 = 4096;
                    }
                    else
                    {
                        binWidth2 = BufferLength / ae;
                    }
                }
                fourierConfigured = true;
            }

            // Reset whether or not a rescale ran, so the next rescale needs a new request.
            rescaleRequested = false;
            if (clearBuffers)
            {
                clearBuffers = false;
                // This clear covers only the first binWidth2 entries, rounded by Convert.ToInt32;
                // zero or a negative count clears nothing.
                System.Array.Clear(PeakHoldHalf, 0, binWidth2 > 0 ? Convert.ToInt32(binWidth2) : 0);
                PlotScope.Channels[2].Data.Clear();
                clearBuffers = true;
            }
        }

        private void StartTransmit()
        {
            // isPaused marks a transmit in progress; a second call while set, or a call without a
            // connection, sends nothing.
            if (isPaused || (radioConnection is null)) return;
            isPaused = true;
            if (ElmeLix.Properties.Settings.Default.ConnectionType == "NetSdr")
            {
                // For NetSdr connections the shared transmit state is marked active before the
                // stored command is sent; other connection types send the mic PTT toggle.
                TransmitState.Active = true;
                radioConnection.SendCommand(EmbeddedStrings.ReadString(40800), true);
            }
            else
            {
                radioConnection.SendCommand("SwitchMicPTT;", true);
            }
        }

        private void StopTransmit()
        {

            // Calls without a transmit in progress do nothing; isPaused is reset before the
            // connection check, so a missing connection still ends the transmit state.
            if (!isPaused)
            {
                return;
            }
            else
            {
                isPaused = false;
            }

            if (radioConnection is null) return;
            if (ElmeLix.Properties.Settings.Default.ConnectionType == "NetSdr")
            {
                try
                {
                    // Send errors are swallowed, and the finally block clears the shared transmit
                    // state even when the send throws.
                    radioConnection.SendCommand(EmbeddedStrings.ReadString(40791), true);
                }
                catch
                {
                }
                finally
                {
                    TransmitState.Active = false;
                }
            }
            else
            {
                try
                {
                    // Other connection types send a different stored command, again ignoring any
                    // send error.
                    radioConnection.SendCommand(EmbeddedStrings.ReadString(18206), true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Losing focus in split mode ends any transmit started by the space bar.
        /// </summary>
        private void StopTransmitOnDeactivate(object sender, System.EventArgs e)
        {
            if (splitActive)
            {
                StopTransmit();
            }
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

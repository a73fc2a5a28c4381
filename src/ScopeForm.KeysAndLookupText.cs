/*
 * These members turn a frequency string into label text by filtering the in-memory device table,
 * map a short code to a mode name, and correct complex spectrum buffers before passing them to a
 * complex filter. They also handle form events: sliders set waterfall levels and row count, the
 * crosshair is toggled with its setting saved, and function-key macros and the space bar send
 * commands to the controller. The handlers share form state such as samplingRate, needsRedraw,
 * clearWaterfallPending, autoSweeping and the application settings. Query fragments, separators
 * and commands come from EmbeddedStrings.ReadString by numeric id.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Speech.Synthesis;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using Mitov.PlotLab;
using Mitov.SignalLab;
using NAudio.Wave;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data;
using System.Data.SQLite;

namespace RadioControl {
    public partial class ScopeForm : Form {
        /// <summary>
        /// Builds label text for the device-table rows that match pFreq, or returns "" when nothing
        /// matches or any step throws. When not capturing, the text uses columns 0 and 1 of every
        /// matching row. When capturing, it uses columns 0 and 5, or a list of the distinct
        /// column-1 values.
        /// </summary>
        private string BuildLookupDisplayText(string pFreq)
        {
            string returnvalue = "";
            // pFreq is placed between two embedded fragments to form a DataTable.Select filter.
            // Each single quote is doubled so a quote in the input stays inside the string
            // literal, for example O'Hara becomes O''Hara. A null pFreq adds nothing to the
            // filter.
            string query = EmbeddedStrings.ReadString(73022) + pFreq?.Replace("'", "''") + EmbeddedStrings.ReadString(73039);

            try
            {
                DataRow[] dr;

                int ii = 0;
                // Select returns the matching rows. A malformed filter throws, and the catch at
                // the end then returns "".
                dr = deviceTable.Select(query);
                if (!IsCapturing)
                {
                    if (dr.Length == 1)
                    {
                        returnvalue = System.Convert.ToString(dr[0][0]) + EmbeddedStrings.ReadString(158880) + System.Convert.ToString(dr[0][1]);
                        return returnvalue;
                    }
                    else
                    {
                        if (dr.Length > 1)
                        {
                            // The loop variable is not used. The rows are read through the counter
                            // ii, which visits them in the same order as the loop would.
                            foreach (DataRow ii_loopVariable in dr)
                            {
                                // Each row adds column 0, a separator, column 1 and a trailing
                                // separator, so the text still ends with a separator after the
                                // last row.
                                returnvalue = returnvalue + System.Convert.ToString(dr[ii][0]) + EmbeddedStrings.ReadString(158880) + System.Convert.ToString(dr[ii][1]) + EmbeddedStrings.ReadString(123346);
                                ii = ii + 1;
                            }
                            // Drops the last three characters of the joined text. A result shorter
                            // than three characters makes Substring throw, and the catch returns
                            // "".
                            returnvalue = returnvalue.Substring(0, returnvalue.Length - 3);
                            return returnvalue;
                        }
                        else
                        {
                            returnvalue = "";
                            return returnvalue;
                        }
                    }
                }
                else
                {

                    if (dr.Length == 1)
                    {
                        returnvalue = System.Convert.ToString(dr[0][0]) + EmbeddedStrings.ReadString(101359) + System.Convert.ToString(dr[0][5]);
                        return returnvalue;
                    }
                    else
                    {
                        if (dr.Length > 1)
                        {
                            int dd = 0;
                            // Collects the distinct column-1 values of the matching rows.
                            // Field<string> throws if that column does not hold strings, and the
                            // method then returns "".
                            var query2 = (from row in dr.AsEnumerable() select row.Field<string>(1)).Distinct();
                            foreach (var name in query2)
                            {
                                returnvalue = returnvalue + name + EmbeddedStrings.ReadString(123346);
                                dd = dd + 1;
                            }

                            returnvalue = returnvalue.Substring(0, returnvalue.Length - 3);
                            // If every matching row has the same column-1 value, the list is
                            // replaced by the single-match format built from the first row. For
                            // example, three rows all carrying the same name produce dr[0][0], a
                            // separator and dr[0][5].
                            if (dd == 1)
                            {
                                returnvalue = System.Convert.ToString(dr[0][0]) + EmbeddedStrings.ReadString(101359) + System.Convert.ToString(dr[0][5]);
                            }
                            return returnvalue;
                        }
                        else
                        {
                            returnvalue = "";
                            return returnvalue;
                        }
                    }
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Maps a code to a mode name by comparing it with eleven embedded strings in turn, and
        /// returns "" when none match. Two-character input gets an embedded prefix first, so a
        /// two-character code and its prefixed form give the same name. There is no try block, so a
        /// null pFreq throws when Length is read.
        /// </summary>
        private string GetModeName(string pFreq)
        {
            if (pFreq.Length == 2)
                pFreq = EmbeddedStrings.ReadString(158784) + pFreq;

            string returnvalue;
            if (pFreq == EmbeddedStrings.ReadString(42339))
            {
                returnvalue = EmbeddedStrings.ReadString(17599);
            }
            else if (pFreq == EmbeddedStrings.ReadString(42348))
            {
                returnvalue = EmbeddedStrings.ReadString(17606);
            }
            else if (pFreq == EmbeddedStrings.ReadString(42357))
            {
                returnvalue = EmbeddedStrings.ReadString(17611);
            }
            else if (pFreq == EmbeddedStrings.ReadString(42366))
            {
                returnvalue = EmbeddedStrings.ReadString(17616);
            }
            else if (pFreq == EmbeddedStrings.ReadString(42375))
            {
                returnvalue = EmbeddedStrings.ReadString(17621);
            }
            else if (pFreq == EmbeddedStrings.ReadString(42384))
            {
                returnvalue = EmbeddedStrings.ReadString(17626);
            }
            else if (pFreq == EmbeddedStrings.ReadString(42393))
            {
                returnvalue = EmbeddedStrings.ReadString(17631);
            }
            else if (pFreq == EmbeddedStrings.ReadString(42402))
            {
                returnvalue = EmbeddedStrings.ReadString(17636);
            }
            else if (pFreq == EmbeddedStrings.ReadString(42411))
            {
                returnvalue = EmbeddedStrings.ReadString(17641);
            }
            else if (pFreq == EmbeddedStrings.ReadString(42420))
            {
                returnvalue = EmbeddedStrings.ReadString(17646);
            }
            else if (pFreq == EmbeddedStrings.ReadString(42429))
            {
                returnvalue = EmbeddedStrings.ReadString(17651);
            }
            else
            {
                returnvalue = "";
            }
            return returnvalue;
        }

        /// <summary>
        /// Makes displayArea visible exactly when enableAudioCheck is checked, reading the box's
        /// state at the time of the mouse event.
        /// </summary>
        private void OnScopeCheckedChanged(object sender, MouseEventArgs e)
        {
            if (enableAudioCheck.Checked)
            {
                displayArea.Visible = true;
            }
            else
            {
                displayArea.Visible = false;
            }
        }

        /// <summary>
        /// Mirror-image correction over the complex buffer. Each bin iii is combined with its
        /// mirror (BufferLength - iii) % BufferLength, so bin k pairs with bin N-k. For N = 16384,
        /// bin 1 pairs with 16383 and bin 0 pairs with itself. The arrays are changed in place,
        /// and mirror values are read from a copy taken before the loop.
        /// </summary>
        private void ProcessComplexSpectrum(object sender, ProcessComplexNotifyArgs e)
        {
            RealBuffer x;
            RealBuffer y;
            // The buffer is left unprocessed for the two listed device models, for any model
            // containing the first of them, and at sampling rates of 3072000 or 250000. In these
            // cases e is returned unchanged.
            if (DeviceModel == EmbeddedStrings.ReadString(51070) || DeviceModel == EmbeddedStrings.ReadString(51085))
                return;
            if (samplingRate == 3072000.0)
                return;
            if (DeviceModel.Contains(EmbeddedStrings.ReadString(51070)))
                return;
            if (samplingRate == 250000.0)
                return;
            x = e.InBuffer.GetReal();
            y = e.InBuffer.GetImaginary();
            // The output buffer is always 16384 long, whatever BufferLength holds.
            var nBuf = new ComplexBuffer(16384);
            uint i;
            RealComplex c1;
            RealComplex c2;
            // These are unmodified copies of the input. Later bins read their mirror partners from
            // here, so a mirror bin that was already rewritten in place never feeds into another
            // bin.
            double[] x0 = new double[BufferLength];
            double[] y0 = new double[BufferLength];
            for (uint k = 0; k < BufferLength; k++)
            {
                x0[k] = x[k];
                y0[k] = y[k];
            }
            // With NCO on, the per-bin TABLE_SIN and TABLE_COS entries at the mirror index are
            // used, and the loop starts at 1 so bin 0 keeps its input value. With NCO off, one
            // Gain and Phase pair applies to every bin, including bin 0.
            if (NCO == true)
            {
                for (uint iii = 1; iii < BufferLength; iii++)
                {
                    i = (BufferLength - iii) % BufferLength;
                    c1.Real = x[iii];
                    c1.Imaginary = y[iii];
                    c2.Real = x0[i];
                    c2.Imaginary = y0[i];
                    // With s = c1 + c2 and d = c1 - c2, the new real part is s.Re - s.Im*sin +
                    // d.Re*cos and the new imaginary part is d.Im + s.Im*cos + d.Re*sin.
                    x[iii] = c1.Real + c2.Real - (c1.Imaginary + c2.Imaginary) * TABLE_SIN[(int)i] + (c1.Real - c2.Real) * TABLE_COS[(int)i];
                    y[iii] = c1.Imaginary - c2.Imaginary + (c1.Imaginary + c2.Imaginary) * TABLE_COS[(int)i] + (c1.Real - c2.Real) * TABLE_SIN[(int)i];
                }
            }
            else
            {
                for (uint iii = 0; iii < BufferLength; iii++)
                {
                    i = (BufferLength - iii) % BufferLength;
                    c1.Real = x[iii];
                    c1.Imaginary = y[iii];
                    c2.Real = x0[i];
                    c2.Imaginary = y0[i];
                    // Bin 0 mirrors itself, so d = 0 and s = 2·c. For c = (a, b), the result is
                    // (2a - 2b·Gain·sin(Phase), 2b·Gain·cos(Phase)).
                    x[iii] = c1.Real + c2.Real - (c1.Imaginary + c2.Imaginary) * Gain * Math.Sin(Phase) + (c1.Real - c2.Real) * Gain * Math.Cos(Phase);
                    y[iii] = c1.Imaginary - c2.Imaginary + (c1.Imaginary + c2.Imaginary) * Gain * Math.Cos(Phase) + (c1.Real - c2.Real) * Gain * Math.Sin(Phase);
                }
            }

            nBuf.Set(x, y);
            // Suppressing the default output means only the corrected buffer, sent to
            // complexFilter on the next line, goes downstream.
            e.SendOutputData = false;
            complexFilter.SendData(nBuf);
        }

        /// <summary>
        /// Splits sZoom at the first occurrence of an embedded marker. The part before the marker
        /// goes to controller.SetFormat. The tail, minus its first four and last one characters, is
        /// parsed as a number and halved to give the half-width of the zoom window around
        /// centerTime. If the marker is absent, IndexOf returns -1, Substring throws, and the empty
        /// catch leaves all state unchanged.
        /// </summary>
        private void ApplyZoomFromText(string sZoom)
        {
            try
            {
                int idx = sZoom.IndexOf(EmbeddedStrings.ReadString(158770));
                string junk = sZoom.Substring(idx, sZoom.Length - idx);
                sZoom = sZoom.Replace(junk, "");
                controller.SetFormat(sZoom);
                // For example, a number of 384 gives zoomLevel 192, and the window becomes
                // centerTime - 192 to centerTime + 192.
                double zoomLevel = Convert.ToDouble(junk.Substring(4, junk.Length - 5)) / 2d;
                // Half-widths of 192 or more set samplingRate to 3072000. ProcessComplexSpectrum
                // then returns early and skips its correction.
                if (zoomLevel >= 192d)
                {
                    samplingRate = 3072000.0;
                }

                // needsRedraw is raised, and SaveAxisLimits is called before the zoom changes the
                // axes.
                needsRedraw = true;
                SaveAxisLimits();
                SpectrumScope.ZoomTo(centerTime - zoomLevel, centerTime + zoomLevel, bandwidthMhz, ifFrequency);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The upper level of the waterfall colour axis takes minLevelSlider's value.
        /// </summary>
        private void OnAxisMaxScrolled(object sender, ScrollEventArgs e)
        {
            waterfall.Levels.Axis.Max = minLevelSlider.Value;
        }

        /// <summary>
        /// The lower level of the waterfall colour axis takes greenSlider's value.
        /// </summary>
        private void OnAxisMinScrolled(object sender, ScrollEventArgs e)
        {
            waterfall.Levels.Axis.Min = greenSlider.Value;
        }

        /// <summary>
        /// Mouse down and mouse up both refresh the waterfall for the current Band.
        /// </summary>
        private void OnDisplayMouseDown(object sender, MouseEventArgs e)
        {
            UpdateWaterfallForBand(Band);
        }

        private void OnDisplayMouseUp(object sender, MouseEventArgs e)
        {
            UpdateWaterfallForBand(Band);
        }

        /// <summary>
        /// Handles only the space bar, and only when SpaceBarTransmit is on. During auto-sweep it
        /// calls Disconnect2; otherwise it sends an embedded filter command. The space branch of
        /// OnMacroKeyDown is the counterpart, calling Connect2 or sending a different command.
        /// </summary>
        private void OnSpaceBarKeyDown(object sender, KeyEventArgs e)
        {
            if (autoSweeping == true && e.KeyCode == Keys.Space && ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
            {
                Disconnect2();
            }
            else
            {
                if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
                {
                    if (e.KeyCode == Keys.Space)
                    {
                        controller.ApplyFilter(EmbeddedStrings.ReadString(18206));
                    }
                }
            }
        }

        /// <summary>
        /// Sends a reference command to the controller, then updates the chart zoom.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            controller.SetReference(EmbeddedStrings.ReadString(54165));
            UpdateChartZoom();
        }

        /// <summary>
        /// Sends a different embedded reference command from the one used at load.
        /// </summary>
        private void OnCommandButtonClick(object sender, EventArgs e)
        {
            controller.SetReference(EmbeddedStrings.ReadString(54216));
        }

        /// <summary>
        /// The row count runs opposite to the slider: a value of 64 gives 1024 rows, and 1024 gives
        /// 64. clearWaterfallPending flags the waterfall for clearing. The Sleep blocks the UI
        /// thread for 100 ms.
        /// </summary>
        private void OnSampleCountMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                waterfallRowCount = 1024 - blueSlider.Value + 64;
                waterfall.XAxis.Samples = waterfallRowCount;
                clearWaterfallPending = true;
                Thread.Sleep(100);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Picks the voice tune increment when bandwidthText equals any of four embedded strings,
        /// and the digital increment otherwise. It then checks the one menu item matching 1, 10,
        /// 50, 100, 500, 1000 or 10000 and unchecks the other six. Any other increment leaves all
        /// check marks as they were. The starting value of 100 is always overwritten.
        /// </summary>
        private void UpdateTuneIncrementChecks(object sender, EventArgs e)
        {
            int TI = 100;
            if (bandwidthText == EmbeddedStrings.ReadString(17677) || bandwidthText == EmbeddedStrings.ReadString(17654) || bandwidthText == EmbeddedStrings.ReadString(23810) || bandwidthText == EmbeddedStrings.ReadString(23813))
            {
                TI = ElmeLix.Properties.Settings.Default.TuneIncrementVoice;
            }
            else
            {
                TI = ElmeLix.Properties.Settings.Default.TuneIncrementDigital;
            }
            switch (TI)
            {
                case 1:
                    {
                        exitMenuItem.Checked = true;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = false;
                        frequencyMenuItem.Checked = false;
                        helpMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = false;
                        break;
                    }
                case 10:
                    {
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = true;
                        gainMenuItem.Checked = false;
                        frequencyMenuItem.Checked = false;
                        helpMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = false;
                        break;
                    }
                case 50:
                    {
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = true;
                        frequencyMenuItem.Checked = false;
                        helpMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = false;
                        break;
                    }
                case 100:
                    {
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = false;
                        frequencyMenuItem.Checked = true;
                        helpMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = false;
                        break;
                    }
                case 500:
                    {
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = false;
                        frequencyMenuItem.Checked = false;
                        helpMenuItem.Checked = true;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = false;
                        break;
                    }
                case 1000:
                    {
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = false;
                        frequencyMenuItem.Checked = false;
                        helpMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = true;
                        bandwidthMenuItem.Checked = false;
                        break;
                    }
                case 10000:
                    {
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = false;
                        frequencyMenuItem.Checked = false;
                        helpMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows or hides marker group 1, keeps crosshairEnabled and the MouseCursorEnabled setting
        /// in step with the menu item, and saves the settings in both cases. When enabled, all four
        /// crosshair lines take the colour parsed from the CrosshairColor HTML string.
        /// </summary>
        private void OnCrosshairCheckedChanged(object sender, EventArgs e)
        {
            if (crosshairMenuItem.Checked)
            {
                SpectrumScope.MarkerGroups[1].Visible = true;
                crosshairEnabled = true;
                ElmeLix.Properties.Settings.Default.MouseCursorEnabled = true;
                ((OptionalPenProperty)SpectrumScope.MarkerGroups[1].CrosshairLines.Right).Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
                ((OptionalPenProperty)SpectrumScope.MarkerGroups[1].CrosshairLines.Left).Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
                ((OptionalPenProperty)SpectrumScope.MarkerGroups[1].CrosshairLines.Top).Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
                ((OptionalPenProperty)SpectrumScope.MarkerGroups[1].CrosshairLines.Bottom).Pen.Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
            }
            else
            {
                SpectrumScope.MarkerGroups[1].Visible = false;
                crosshairEnabled = false;
                ElmeLix.Properties.Settings.Default.MouseCursorEnabled = false;
            }
            ElmeLix.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// For F1 to F8, the matching macro setting is sent to controller.SetFormat only when its
        /// last character equals an embedded terminator. An empty macro makes Substring start at
        /// -1, and a null one throws on Length. Both are caught, and nothing is sent.
        /// </summary>
        private void OnMacroKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                try
                {
                    string macroIn = ElmeLix.Properties.Settings.Default.F1Macro;
                    string finalChecker = macroIn.Substring(macroIn.Length - 1, 1);
                    if (finalChecker == EmbeddedStrings.ReadString(18086))
                    {
                        controller.SetFormat(macroIn);
                    }

                }
                catch (Exception ex)
                {
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                try
                {
                    string macroIn = ElmeLix.Properties.Settings.Default.F2Macro;
                    string finalChecker = macroIn.Substring(macroIn.Length - 1, 1);
                    if (finalChecker == EmbeddedStrings.ReadString(18086))
                    {
                        controller.SetFormat(macroIn);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                try
                {
                    string macroIn = ElmeLix.Properties.Settings.Default.F3Macro;
                    string finalChecker = macroIn.Substring(macroIn.Length - 1, 1);
                    if (finalChecker == EmbeddedStrings.ReadString(18086))
                    {
                        controller.SetFormat(macroIn);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                try
                {
                    string macroIn = ElmeLix.Properties.Settings.Default.F4Macro;
                    string finalChecker = macroIn.Substring(macroIn.Length - 1, 1);
                    if (finalChecker == EmbeddedStrings.ReadString(18086))
                    {
                        controller.SetFormat(macroIn);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                try
                {
                    string macroIn = ElmeLix.Properties.Settings.Default.F5Macro;
                    string finalChecker = macroIn.Substring(macroIn.Length - 1, 1);
                    if (finalChecker == EmbeddedStrings.ReadString(18086))
                    {
                        controller.SetFormat(macroIn);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else if (e.KeyCode == Keys.F6)
            {
                try
                {
                    string macroIn = ElmeLix.Properties.Settings.Default.F6Macro;
                    string finalChecker = macroIn.Substring(macroIn.Length - 1, 1);
                    if (finalChecker == EmbeddedStrings.ReadString(18086))
                    {
                        controller.SetFormat(macroIn);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else if (e.KeyCode == Keys.F7)
            {
                try
                {
                    string macroIn = ElmeLix.Properties.Settings.Default.F7Macro;
                    string finalChecker = macroIn.Substring(macroIn.Length - 1, 1);
                    if (finalChecker == EmbeddedStrings.ReadString(18086))
                    {
                        controller.SetFormat(macroIn);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else if (e.KeyCode == Keys.F8)
            {
                try
                {
                    string macroIn = ElmeLix.Properties.Settings.Default.F8Macro;
                    string finalChecker = macroIn.Substring(macroIn.Length - 1, 1);
                    if (finalChecker == EmbeddedStrings.ReadString(18086))
                    {
                        controller.SetFormat(macroIn);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
            {
                if (autoSweeping == true && e.KeyCode == Keys.Space)
                {
                    // During auto-sweep the space bar calls Connect2, which pairs with the
                    // Disconnect2 call in OnSpaceBarKeyDown.
                    Connect2();
                }
                else
                {
                    if (e.KeyCode == Keys.Space)
                    {
                        controller.ApplyFilter(EmbeddedStrings.ReadString(18089));
                        // Only this branch marks the key as handled, so the space press is not
                        // passed on for further processing.
                        e.Handled = true;
                    }
                }
            }
        }
        private void OnHelpLinkClicked(object sender, EventArgs e)
        {
            // Process.Start hands the embedded target to the shell, which opens it with the
            // application associated with it.
            Process.Start(EmbeddedStrings.ReadString(158889));
        }

        /// <summary>
        /// Only sets refreshPending; this handler does nothing else.
        /// </summary>
        private void OnExitRequested(object sender, EventArgs e)
        {
            refreshPending = true;
        }
    }
}

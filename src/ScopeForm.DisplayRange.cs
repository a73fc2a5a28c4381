/*
 * Sets the spectrum chart's X axis tick range and zoom window from the form's center, sampling
 * rate, view span and per-mode offsets. One path runs when auto-sweeping or at one of five fixed
 * sampling rates, with no custom IF active: it centers the ticks on centerTime minus ifOffset and
 * shifts them by ViewShift plus GlobalOffset. The other path centers on centerTime and shifts by a
 * mode-dependent mix of minLevel, GlobalOffset and a 1.5 step. Both use samplingRate / 2000 as the
 * tick half-width and a ViewSpan-wide zoom window.
 */
using System.Windows.Forms;
using Mitov.PlotLab;

namespace RadioControl
{
    public partial class ScopeForm : Form {
        /// <summary>
        /// Takes no arguments and reads every input from form fields, so those fields must already
        /// hold the values to be shown. Besides the chart, its only write is to samplingRate while
        /// auto-sweeping.
        /// </summary>
        public void UpdateChartZoom() {
            // Only the first path uses this value. It subtracts ifOffset here and adds it back in
            // the ZoomTo arguments, so the zoom window centers on centerTime while the tick range
            // centers on centerTime minus ifOffset. For example, centerTime 14200 and ifOffset 10
            // give ticks centered on 14190 and a zoom centered on 14200.
            double spanCenterFrequency = centerTime - ifOffset;

            // The fixed-rate test is an exact double comparison, so a rate such as 1920000.5 goes
            // to the second path. CustomIfActive being true always selects the second path, even
            // while auto-sweeping.
            if ((autoSweeping || samplingRate == 1_074_000 || samplingRate == 3_072_000 || samplingRate == 250_000 || samplingRate == 1_920_000 || samplingRate == 192_000) && !CustomIfActive)
            {
                // The new rate stays in the field. With binnedFrequency 2500 it becomes 2,500,000,
                // giving a tick half-width of 1250. Once auto-sweeping stops, that rate matches
                // none of the fixed values, so later calls take the second path.
                if (autoSweeping) { samplingRate = binnedFrequency * 1000d; }

                // modeText is read once so every comparison in the chain sees the same value. A
                // mode matching no embedded string, including an empty one, reaches the final
                // else.
                string mode = modeText;
                if (mode == EmbeddedStrings.ReadString(17677))
                {
                    // The ticks span spanCenterFrequency plus or minus samplingRate / 2000,
                    // shifted by ViewShift plus GlobalOffset. With spanCenterFrequency 14200,
                    // samplingRate 192,000 and both shifts 0, the axis runs from 14104 to 14296. A
                    // ViewSpan of 50 with ifOffset 0 then zooms to 14175 through 14225.
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                else if (mode == EmbeddedStrings.ReadString(17654))
                {
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                else if (mode == EmbeddedStrings.ReadString(17680) || mode == EmbeddedStrings.ReadString(54787))
                {
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                else if (mode == EmbeddedStrings.ReadString(23810))
                {
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                else if (mode == EmbeddedStrings.ReadString(23813))
                {
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                else if (mode == EmbeddedStrings.ReadString(17651))
                {
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                else if (mode == EmbeddedStrings.ReadString(23816))
                {
                    // Written without parentheses, this still adds the same three terms as the
                    // other branches of this path.
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + ViewShift + GlobalOffset;
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + ViewShift + GlobalOffset;
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                else if (mode == EmbeddedStrings.ReadString(23819))
                {
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                else if (mode == EmbeddedStrings.ReadString(23822))
                {
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                else if (mode == EmbeddedStrings.ReadString(54781))
                {
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                else
                {
                    // Modes matching no string get the same range and zoom as the named modes in
                    // this path.
                    SpectrumScope.XAxis.Min.Tick.Value = spanCenterFrequency - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = spanCenterFrequency + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                    SpectrumScope.ZoomTo(spanCenterFrequency - ViewSpan / 2 + ifOffset, spanCenterFrequency + ViewSpan / 2 + ifOffset, bandwidthMhz, ifFrequency);
                }
                // Returning here keeps the second path from overwriting the range and zoom just
                // set.
                return;
            }

            // Second path: the ticks center on centerTime itself, with no ifOffset correction. The
            // shift depends on the mode and is built from minLevel (added or subtracted),
            // GlobalOffset and sometimes a 1.5 step. Only two branches here use ViewShift.
            string currentModeText = modeText;
            if (currentModeText == EmbeddedStrings.ReadString(17677))
            {
                // Here minLevel is subtracted and a further 1.5 is taken off. With centerTime
                // 7100, samplingRate 192,000, minLevel 2 and GlobalOffset 0, the shift is -3.5 and
                // the axis runs from 7000.5 to 7192.5.
                SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (-minLevel + GlobalOffset - 1.5);
                SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (-minLevel + GlobalOffset - 1.5);
                // The zoom window is centerTime plus or minus ViewSpan / 2 whatever the tick
                // shift, so changing minLevel moves the tick range but not the zoomed window.
                SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
            }
            else if (currentModeText == EmbeddedStrings.ReadString(17654))
            {
                // Mirrors the previous branch, with minLevel added and the 1.5 step added instead
                // of subtracted.
                SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (minLevel + GlobalOffset + 1.5);
                SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (minLevel + GlobalOffset + 1.5);
                SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
            }
            else if (currentModeText == EmbeddedStrings.ReadString(17680) || currentModeText == EmbeddedStrings.ReadString(54787))
            {
                // Adds minLevel and GlobalOffset without the 1.5 step, as the final else does.
                SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (minLevel + GlobalOffset);
                SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (minLevel + GlobalOffset);
                SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
            }
            else if (currentModeText == EmbeddedStrings.ReadString(23810))
            {
                // This mode and the next use ViewShift instead of minLevel, as the first path
                // does.
                SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
            }
            else if (currentModeText == EmbeddedStrings.ReadString(23813))
            {
                SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (ViewShift + GlobalOffset);
                SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
            }
            else if (currentModeText == EmbeddedStrings.ReadString(17651))
            {
                // Subtracts minLevel without the 1.5 step.
                SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (-minLevel + GlobalOffset);
                SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (-minLevel + GlobalOffset);
                SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
            }
            else if (currentModeText == EmbeddedStrings.ReadString(23816))
            {
                // Written without parentheses, this subtracts minLevel and adds GlobalOffset, the
                // same terms as the previous branch.
                SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) - minLevel + GlobalOffset;
                SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) - minLevel + GlobalOffset;
                SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
            }
            else if (currentModeText == EmbeddedStrings.ReadString(23819))
            {
                // Compares the model field with five embedded strings. A match takes the shift
                // with the 1.5 step, and any other model, including an empty one, takes the plain
                // shift.
                bool modelNeedsShift = yaesuModel == EmbeddedStrings.ReadString(23419) || yaesuModel == EmbeddedStrings.ReadString(158332) || yaesuModel == EmbeddedStrings.ReadString(40890) || yaesuModel == EmbeddedStrings.ReadString(53132) || yaesuModel == EmbeddedStrings.ReadString(158353);
                if (modelNeedsShift)
                {
                    // A matching model gets -minLevel + GlobalOffset - 1.5, the same shift as the
                    // first named mode in this path.
                    SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (-minLevel + GlobalOffset - 1.5);
                    SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (-minLevel + GlobalOffset - 1.5);
                    SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
                }
                else
                {
                    // Without a model match, the 1.5 step is dropped and minLevel is still
                    // subtracted.
                    SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (-minLevel + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (-minLevel + GlobalOffset);
                    SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
                }
            }
            else if (currentModeText == EmbeddedStrings.ReadString(23822))
            {
                // Adds minLevel and GlobalOffset with no model test.
                SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (minLevel + GlobalOffset);
                SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (minLevel + GlobalOffset);
                SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
            }
            else if (currentModeText == EmbeddedStrings.ReadString(54781))
            {
                // Repeats the five-model test for this mode, but a match adds 1.5 here rather than
                // subtracting it.
                bool modelNeedsShift = yaesuModel == EmbeddedStrings.ReadString(23419) || yaesuModel == EmbeddedStrings.ReadString(158332) || yaesuModel == EmbeddedStrings.ReadString(40890) || yaesuModel == EmbeddedStrings.ReadString(53132) || yaesuModel == EmbeddedStrings.ReadString(158353);
                if (modelNeedsShift)
                {
                    SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (minLevel + GlobalOffset + 1.5);
                    SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (minLevel + GlobalOffset + 1.5);
                    SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
                }
                else
                {
                    // Without a model match, minLevel plus GlobalOffset is used, as in the final
                    // else.
                    SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (minLevel + GlobalOffset);
                    SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (minLevel + GlobalOffset);
                    SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
                }
            }
            else
            {
                // Unmatched modes add minLevel and GlobalOffset with no 1.5 step, and the zoom
                // window stays centered on centerTime.
                SpectrumScope.XAxis.Min.Tick.Value = centerTime - (this.samplingRate / 2000) + (minLevel + GlobalOffset);
                SpectrumScope.XAxis.Max.Tick.Value = centerTime + (this.samplingRate / 2000) + (minLevel + GlobalOffset);
                SpectrumScope.ZoomTo(centerTime - ViewSpan / 2, centerTime + ViewSpan / 2, bandwidthMhz, ifFrequency);
            }
        }
    }
}

/*
 * Sets the spectrum chart's X-axis limits and zoom window from the current centre frequency,
 * sampling rate, offsets and mode. One of two branches is chosen. The first is a span centred on
 * centerFrequency minus frequencyOffsetKhz. The second is a span around centerFrequency plus an
 * offset that depends on ModeCode. Both branches then zoom to previousBandwidth around a centre,
 * using noiseLevel and averageLevel as the vertical limits.
 */
using System.Windows.Forms;

namespace RadioControl
{
    public partial class SpectrumForm : Form
    {
        public void UpdateDisplayRange()
        {
            // num is the centre shifted down by frequencyOffsetKhz; for example, 7100 − 10 gives
            // 7090.
            double num = this.centerFrequency - this.frequencyOffsetKhz;
            Mitov.PlotLab.DisplayAxis axis = (Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)this.PlotScope).XAxis;
            // The centred branch is taken in split mode or at one of four listed sampling rates,
            // and never when IfMode is set.
            if ((this.splitActive || this.samplingRate == 3072000.0 || this.samplingRate == 250000.0 || this.samplingRate == 1920000.0 || this.samplingRate == 192000.0) && !this.IfMode)
            {
                double rate = this.samplingRate;
                if (this.splitActive)
                {
                    // In split mode the span is scaledBandwidth-based for this call only;
                    // scaledBandwidth is taken as kHz.
                    rate = this.scaledBandwidth * 1000.0;
                }
                double offset = this.CalibrationOffset + this.BaseOffset;
                // rate / 2000 is half the span in kHz: a rate of 192000 gives ±96, so with num at
                // 7090 and a zero offset the axis runs from 6994 to 7186. The zoom on the next
                // line adds frequencyOffsetKhz back, so it is centred on centerFrequency itself.
                axis.Min.Tick.Value = num - rate / 2000.0 + offset;
                ((Mitov.PlotLab.AxisValue)axis.Max).Tick.Value = num + rate / 2000.0 + offset;
                ((Mitov.PlotLab.DataDisplay)this.PlotScope).ZoomTo(num - this.previousBandwidth / 2.0 + this.frequencyOffsetKhz, num + this.previousBandwidth / 2.0 + this.frequencyOffsetKhz, this.noiseLevel, this.averageLevel);
            }
            else
            {
                string text = this.ModeCode;
                double offset;
                // ModeCode is tested against the stored strings in order, and the first match
                // picks the offset; with no match, the final else adds frequencyAKhz.
                if (text == EmbeddedStrings.ReadString(17677))
                {
                    // This case and the next mirror each other: one subtracts frequencyAKhz and a
                    // further 1.5, the other adds both.
                    offset = -this.frequencyAKhz + this.BaseOffset - 1.5;
                }
                else if (text == EmbeddedStrings.ReadString(17654))
                {
                    offset = this.frequencyAKhz + this.BaseOffset + 1.5;
                }
                else if (text == EmbeddedStrings.ReadString(23810) || text == EmbeddedStrings.ReadString(23813))
                {
                    offset = this.CalibrationOffset + this.BaseOffset;
                }
                else if (text == EmbeddedStrings.ReadString(17651) || text == EmbeddedStrings.ReadString(23816))
                {
                    offset = -this.frequencyAKhz + this.BaseOffset;
                }
                else if (text == EmbeddedStrings.ReadString(23819))
                {
                    // When ModeName matches one of these five strings, the offset moves a further
                    // 1.5 in the same direction as the frequencyAKhz term; the next branch repeats
                    // the same test.
                    bool flag = this.ModeName == EmbeddedStrings.ReadString(23419) || this.ModeName == EmbeddedStrings.ReadString(158332) || this.ModeName == EmbeddedStrings.ReadString(40890) || this.ModeName == EmbeddedStrings.ReadString(53132) || this.ModeName == EmbeddedStrings.ReadString(158353);
                    offset = flag ? -this.frequencyAKhz + this.BaseOffset - 1.5 : -this.frequencyAKhz + this.BaseOffset;
                }
                else if (text == EmbeddedStrings.ReadString(54781))
                {
                    bool flag = this.ModeName == EmbeddedStrings.ReadString(23419) || this.ModeName == EmbeddedStrings.ReadString(158332) || this.ModeName == EmbeddedStrings.ReadString(40890) || this.ModeName == EmbeddedStrings.ReadString(53132) || this.ModeName == EmbeddedStrings.ReadString(158353);
                    offset = flag ? this.frequencyAKhz + this.BaseOffset + 1.5 : this.frequencyAKhz + this.BaseOffset;
                }
                else
                {
                    offset = this.frequencyAKhz + this.BaseOffset;
                }
                // In this branch the axis and the zoom use centerFrequency without the
                // frequencyOffsetKhz shift, and the zoom ignores the offset just chosen.
                axis.Min.Tick.Value = this.centerFrequency - this.samplingRate / 2000.0 + offset;
                ((Mitov.PlotLab.AxisValue)axis.Max).Tick.Value = this.centerFrequency + this.samplingRate / 2000.0 + offset;
                ((Mitov.PlotLab.DataDisplay)this.PlotScope).ZoomTo(this.centerFrequency - this.previousBandwidth / 2.0, this.centerFrequency + this.previousBandwidth / 2.0, this.noiseLevel, this.averageLevel);
            }
        }
    }
}

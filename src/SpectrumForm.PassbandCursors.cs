/*
 * Places six vertical cursors on the spectrum plot so they mark the center and passband edges of
 * two receive channels. Cursors 0 to 2 follow centerFrequency and ModeCode, and cursors 3 to 5
 * follow SecondCenterFrequency and SecondaryModeCode. Width and offset values are read from text
 * properties, divided by 1000 to match the plot's frequency scale, and combined with fixed margins
 * chosen per mode. A separate handler applies a new averaging count from a combo box to the
 * averaging component and to the stored settings.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;
using System.Media;
using System.Globalization;
using System.Timers;
using NAudio.Wave;
using Mitov.SignalLab;
using ElmeLix.Properties;
using Mitov;

namespace RadioControl
{
    public partial class SpectrumForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Recomputes every cursor X position from the current form state, so it must run after the
        /// center frequencies, mode codes and width or offset texts change. It needs at least six
        /// cursors on PlotScope, each a DisplayCursor, or the index or cast throws.
        /// </summary>
        public void UpdateCursorPositions()
        {
            string modeCode = ModeCode;
            // Invariant culture means the text must use '.' as the decimal separator; text that is
            // not a number throws FormatException before any cursor moves.
            double primaryWidth = Convert.ToDouble(StartFrequencyText, CultureInfo.InvariantCulture);
            double primaryOffset, secondaryOffset;
            double secondaryWidth = Convert.ToDouble(SecondaryWidthText, CultureInfo.InvariantCulture);
            string secondaryMode = SecondaryModeCode;
            // The same five-name ModeName test appears again inside both the primary and secondary
            // mode switches, so changing the name list means changing all three copies.
            if (ModeName == EmbeddedStrings.ReadString(23419) || ModeName == EmbeddedStrings.ReadString(158332) || ModeName == EmbeddedStrings.ReadString(40890) || ModeName == EmbeddedStrings.ReadString(53132) || ModeName == EmbeddedStrings.ReadString(158353))
            {
                // For the matched names, each offset is the five characters starting at index 4 of
                // the span text; text shorter than nine characters throws
                // ArgumentOutOfRangeException.
                primaryOffset = Convert.ToDouble(SpanLeftText.Substring(4, 5), CultureInfo.InvariantCulture);
                secondaryOffset = Convert.ToDouble(SpanRightText.Substring(4, 5), CultureInfo.InvariantCulture);
            }
            else
            {
                // For other names the five-character field starts one position earlier, at index
                // 3, so the text must hold at least eight characters.
                primaryOffset = Convert.ToDouble(SpanLeftText.Substring(3, 5), CultureInfo.InvariantCulture);
                secondaryOffset = Convert.ToDouble(SpanRightText.Substring(3, 5), CultureInfo.InvariantCulture);
            }
            // Both edge variables are shared by the two switches below and are only read inside
            // the case that has just assigned them.
            double upperEdge, lowerEdge;
            // Guards are tried top to bottom and the first match wins. A null code fails the
            // string type pattern and goes to default.
            switch (modeCode)
            {
                // Cursor 1 is the far edge below center. Example: center 7000, offset 500, width
                // 2400 gives 7000 - (0.5 + 1.5) - 1.2 = 6996.8.
                case string _ when modeCode == EmbeddedStrings.ReadString(17677):
                case string _ when modeCode == EmbeddedStrings.ReadString(23819):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                    lowerEdge = centerFrequency - (primaryOffset / 1000.0 + 1.5) + 0.5 * primaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency - (primaryOffset / 1000.0 + 1.5) - 0.5 * primaryWidth / 1000;
                    // With the same example, lowerEdge is 7000 - 2 + 1.2 = 6999.2, which is below
                    // center, so cursor 2 lands at 6999.17. With offset 0 and width 4000,
                    // lowerEdge is 7000.5, so cursor 2 is held at center - 0.03, which keeps it on
                    // the low side of cursor 0.
                    if (lowerEdge > centerFrequency)
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency - 0.03;
                    }
                    else
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = lowerEdge - 0.03;
                    }
                    break;

                case string _ when modeCode == EmbeddedStrings.ReadString(17654):
                case string _ when modeCode == EmbeddedStrings.ReadString(54781):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                    // This mirrors the case above above center. Example: center 7000, offset 500,
                    // width 2400 gives upperEdge 7000 + 2 - 1.2 = 7001.2, so cursor 1 sits at
                    // 7001.23 and cursor 2 sits at 7003.2.
                    upperEdge = centerFrequency + (primaryOffset / 1000.0 + 1.5) - 0.5 * primaryWidth / 1000;
                    // If the width pushes the near edge below center, cursor 1 is pinned at center
                    // + 0.03 so it stays on the high side of cursor 0.
                    if (upperEdge < centerFrequency)
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency + 0.03;
                    }
                    else
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = upperEdge + 0.03;
                    }
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency + (primaryOffset / 1000.0 + 1.5) + 0.5 * primaryWidth / 1000;
                    break;

                // The passband is centered offset/1000 below the center. Example: center 7000,
                // offset 700, width 500 puts the edges at 6999.05 and 6999.55.
                case string _ when modeCode == EmbeddedStrings.ReadString(17680):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency - primaryOffset / 1000.0 - 0.5 * primaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency - primaryOffset / 1000.0 + 0.5 * primaryWidth / 1000;
                    break;

                case string _ when modeCode == EmbeddedStrings.ReadString(23810):
                case string _ when modeCode == EmbeddedStrings.ReadString(54787):
                    // Named modes size the band from the width text. Other modes use a fixed ±6
                    // around the point offset/1000 below center.
                    if (ModeName == EmbeddedStrings.ReadString(23419) || ModeName == EmbeddedStrings.ReadString(158332) || ModeName == EmbeddedStrings.ReadString(40890) || ModeName == EmbeddedStrings.ReadString(53132) || ModeName == EmbeddedStrings.ReadString(158353))
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency - primaryOffset / 1000.0 - 0.5 * primaryWidth / 1000;
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency - primaryOffset / 1000.0 + 0.5 * primaryWidth / 1000;
                    }
                    else
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency - primaryOffset / 1000.0 - 6;
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency - primaryOffset / 1000.0 + 6;
                    }
                    break;

                // This uses a fixed ±4.5 around the point offset/1000 below center and ignores the
                // width text.
                case string _ when modeCode == EmbeddedStrings.ReadString(23813):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency - primaryOffset / 1000.0 - 4.5;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency - primaryOffset / 1000.0 + 4.5;
                    break;

                // The band is centered offset/1000 above the center and is width/1000 wide in
                // total.
                case string _ when modeCode == EmbeddedStrings.ReadString(17651):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency + primaryOffset / 1000.0 - 0.5 * primaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency + primaryOffset / 1000.0 + 0.5 * primaryWidth / 1000;
                    break;

                case string _ when modeCode == EmbeddedStrings.ReadString(23816):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency + primaryOffset / 1000.0 - 0.5 * primaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency + primaryOffset / 1000.0 + 0.5 * primaryWidth / 1000;
                    break;

                // Only the edge cursors move here, so cursor 0 keeps whatever position it had
                // before this call.
                case string _ when modeCode == EmbeddedStrings.ReadString(23822):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency - primaryOffset / 1000.0 - 0.5 * primaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency - primaryOffset / 1000.0 + 0.5 * primaryWidth / 1000;
                    break;

                // This case ignores both offset and width and brackets the center by a fixed ±4.5.
                case string _ when modeCode == EmbeddedStrings.ReadString(54778):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency - 4.5;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency + 4.5;
                    break;

                // This uses a fixed ±3 around the point offset/1000 below center.
                case string _ when modeCode == EmbeddedStrings.ReadString(54784):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency - primaryOffset / 1000.0 - 3;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency - primaryOffset / 1000.0 + 3;
                    break;

                // The band center is shifted by offset/1000 - 1.5. Example: offset 1500 and width
                // 3000 give edges at center - 1.5 and center + 1.5.
                default:
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[0]).Position.X = centerFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[1]).Position.X = centerFrequency + (primaryOffset / 1000.0 - 1.5) - 0.5 * primaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[2]).Position.X = centerFrequency + (primaryOffset / 1000.0 - 1.5) + 0.5 * primaryWidth / 1000;
                    break;
            }
            // This repeats the primary logic for cursors 3 to 5, using SecondCenterFrequency,
            // secondaryOffset and secondaryWidth. In several cases below, the fixed margins are
            // applied directly around SecondCenterFrequency.
            switch (secondaryMode)
            {
                case string _ when secondaryMode == EmbeddedStrings.ReadString(17677):
                case string _ when secondaryMode == EmbeddedStrings.ReadString(23819):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                    // This reuses lowerEdge from the first switch. Any value left from the primary
                    // case is overwritten here before it is read.
                    lowerEdge = SecondCenterFrequency - (secondaryOffset / 1000.0 + 1.5) + 0.5 * secondaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency - (secondaryOffset / 1000.0 + 1.5) - 0.5 * secondaryWidth / 1000;
                    if (lowerEdge > SecondCenterFrequency)
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency - 0.03;
                    }
                    else
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = lowerEdge - 0.03;
                    }
                    break;

                case string _ when secondaryMode == EmbeddedStrings.ReadString(17654):
                case string _ when secondaryMode == EmbeddedStrings.ReadString(54781):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                    upperEdge = SecondCenterFrequency + (secondaryOffset / 1000.0 + 1.5) - 0.5 * secondaryWidth / 1000;
                    // Cursor 4 is pinned 0.03 above the second center when the width would put the
                    // near edge below it.
                    if (upperEdge < SecondCenterFrequency)
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency + 0.03;
                    }
                    else
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = upperEdge + 0.03;
                    }
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency + (secondaryOffset / 1000.0 + 1.5) + 0.5 * secondaryWidth / 1000;
                    break;

                case string _ when secondaryMode == EmbeddedStrings.ReadString(17680):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency - secondaryOffset / 1000.0 - 0.5 * secondaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency - secondaryOffset / 1000.0 + 0.5 * secondaryWidth / 1000;
                    break;

                case string _ when secondaryMode == EmbeddedStrings.ReadString(23810):
                case string _ when secondaryMode == EmbeddedStrings.ReadString(54787):
                    // Named modes use the width and offset texts. Other modes place cursors 4 and
                    // 5 at a fixed ±6 around SecondCenterFrequency itself.
                    if (ModeName == EmbeddedStrings.ReadString(23419) || ModeName == EmbeddedStrings.ReadString(158332) || ModeName == EmbeddedStrings.ReadString(40890) || ModeName == EmbeddedStrings.ReadString(53132) || ModeName == EmbeddedStrings.ReadString(158353))
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency - secondaryOffset / 1000.0 - 0.5 * secondaryWidth / 1000;
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency - secondaryOffset / 1000.0 + 0.5 * secondaryWidth / 1000;
                    }
                    else
                    {
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency - 6;
                        ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency + 6;
                    }
                    break;

                // Fixed ±4.5 around the second center; the secondary offset and width are not used
                // here.
                case string _ when secondaryMode == EmbeddedStrings.ReadString(23813):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency - 4.5;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency + 4.5;
                    break;

                case string _ when secondaryMode == EmbeddedStrings.ReadString(17651):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency + secondaryOffset / 1000.0 - 0.5 * secondaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency + secondaryOffset / 1000.0 + 0.5 * secondaryWidth / 1000;
                    break;

                case string _ when secondaryMode == EmbeddedStrings.ReadString(23816):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency + secondaryOffset / 1000.0 - 0.5 * secondaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency + secondaryOffset / 1000.0 + 0.5 * secondaryWidth / 1000;
                    break;

                // Unlike the primary switch, this case also sets cursor 3 to the second center.
                case string _ when secondaryMode == EmbeddedStrings.ReadString(23822):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency - secondaryOffset / 1000.0 - 0.5 * secondaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency - secondaryOffset / 1000.0 + 0.5 * secondaryWidth / 1000;
                    break;

                case string _ when secondaryMode == EmbeddedStrings.ReadString(54778):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency - 4.5;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency + 4.5;
                    break;

                // Fixed ±3 around the second center, with no offset applied.
                case string _ when secondaryMode == EmbeddedStrings.ReadString(54784):
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency - 3;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency + 3;
                    break;

                // Each edge here sits a full secondaryWidth/1000 from the shifted center. Example:
                // offset 1500 and width 3000 give edges at SecondCenterFrequency - 3 and + 3.
                default:
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[3]).Position.X = SecondCenterFrequency;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[4]).Position.X = SecondCenterFrequency + (secondaryOffset / 1000.0 - 1.5) - secondaryWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)PlotScope.Cursors[5]).Position.X = SecondCenterFrequency + (secondaryOffset / 1000.0 - 1.5) + secondaryWidth / 1000;
                    break;
            }
        }
        /// <summary>
        /// Runs when the averaging selection changes and applies the new count in memory and in the
        /// settings object. Nothing here calls Save on the settings.
        /// </summary>
        private void OnAveragingChanged(object sender, EventArgs e)
        {
            // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
            // above 32767, and neither is caught.
            AveragingCount = Convert.ToInt16(AveragingComboBox.Text);
            // AutoUpdate is cleared and RefreshState is set to 1 before the window size changes,
            // so other code reading these flags sees the new state once the averaging component is
            // resized.
            AutoUpdate = false;
            RefreshState = 1;
            // The averaging component's window size follows the parsed count, and the same value
            // is written to the settings property on the next line.
            averagingSettings.WindowSize = AveragingCount;
            Settings.Default.KX3ScopeAveragingValue = AveragingCount;
        }
    }
}

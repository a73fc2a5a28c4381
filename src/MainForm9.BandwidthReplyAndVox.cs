/*
 * Handlers that take reply strings from the radio and copy their values into the form's controls.
 * Each handler first moves itself onto the UI thread with Invoke, then parses fixed character
 * positions of the reply. UpdateBandwidth chooses a bandwidth routine from ActiveMode and the
 * cached mode value mdCached, then derives the bandwidth field from the label text that routine
 * set. ApplyBandwidthCode2 maps a two-character code to a slider position, a width and a label,
 * and stores the width as bandwidthValue or subBandWidth depending on IsSplitMode. Every handler
 * except UpdateBandwidth and UpdateFrequency acts only while IsActive is true.
 */
using System;
using System.Linq;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Resources;
using ColorSlider;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// When the fourth character of narrowStatus matches the embedded string 23807, the slider
        /// range is -21 to 0 and the row whose code equals command's two-character code is applied.
        /// A code with no matching row leaves the slider value and label unchanged. Otherwise the
        /// slider is reset to position -16 with width 250.
        /// </summary>
        private void ApplyBandwidthCode2(string command, string narrowStatus)
        {
            if (narrowStatus.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
            {
                bandwidthSlider.Minimum = -21;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 21;

                // Keeps the slider, the stored width and the label in step for one table row. In
                // split mode only the sub-band text is stored, and bandwidthValue keeps its
                // previous value.
                void SetBandwidth(int sliderValue, double width, int subBandWidthId, int labelId)
                {
                    bandwidthSlider.Value = sliderValue;
                    if (!IsSplitMode) bandwidthValue = width;
                    else subBandWidth = EmbeddedStrings.ReadString(subBandWidthId);
                    bandwidthLabel.Text = EmbeddedStrings.ReadString(labelId);
                }

                // Reads the characters at indexes 4 and 5, so command must be at least six
                // characters long or Substring throws. For example, a code equal to the string
                // with id 23458 puts the slider at -16, stores 250 and shows the label with id
                // 70266.
                string code = command.Substring(4, 2);
                if (code == EmbeddedStrings.ReadString(53300)) SetBandwidth(-21, 2400, 25597, 69896);
                else if (code == EmbeddedStrings.ReadString(23438)) SetBandwidth(-20, 50, 23960, 70235);
                else if (code == EmbeddedStrings.ReadString(23443)) SetBandwidth(-19, 100, 24200, 70244);
                else if (code == EmbeddedStrings.ReadString(23448)) SetBandwidth(-18, 150, 26291, 70255);
                else if (code == EmbeddedStrings.ReadString(23453)) SetBandwidth(-17, 200, 24631, 70078);
                else if (code == EmbeddedStrings.ReadString(23458)) SetBandwidth(-16, 250, 26298, 70266);
                else if (code == EmbeddedStrings.ReadString(23463)) SetBandwidth(-15, 300, 11177, 70277);
                else if (code == EmbeddedStrings.ReadString(23468)) SetBandwidth(-14, 350, 26305, 70288);
                else if (code == EmbeddedStrings.ReadString(23473)) SetBandwidth(-13, 400, 24775, 70089);
                else if (code == EmbeddedStrings.ReadString(23478)) SetBandwidth(-12, 450, 26312, 70299);
                else if (code == EmbeddedStrings.ReadString(17646)) SetBandwidth(-11, 500, 24810, 70161);
                else if (code == EmbeddedStrings.ReadString(23483)) SetBandwidth(-10, 600, 24845, 70100);
                else if (code == EmbeddedStrings.ReadString(17641)) SetBandwidth(-9, 800, 24915, 70172);
                else if (code == EmbeddedStrings.ReadString(23488)) SetBandwidth(-8, 1200, 25075, 70183);
                else if (code == EmbeddedStrings.ReadString(23493)) SetBandwidth(-7, 1400, 25165, 70196);
                else if (code == EmbeddedStrings.ReadString(17636)) SetBandwidth(-6, 1700, 25300, 70209);
                else if (code == EmbeddedStrings.ReadString(23498)) SetBandwidth(-5, 2000, 25417, 70222);
                else if (code == EmbeddedStrings.ReadString(17631)) SetBandwidth(-4, 2400, 25597, 69896);
                else if (code == EmbeddedStrings.ReadString(23508)) SetBandwidth(-3, 3000, 25822, 70039);
                else if (code == EmbeddedStrings.ReadString(23503)) SetBandwidth(-2, 3200, 25912, 70052);
                else if (code == EmbeddedStrings.ReadString(17626)) SetBandwidth(-1, 3500, 7195, 70336);
                else if (code == EmbeddedStrings.ReadString(23825)) SetBandwidth(0, 4000, 7204, 70349);
            }
            else
            {
                // Uses the same bounds as the matched branch, so the slider range is identical
                // whichever branch runs. The position -16 and width 250 equal the row for the code
                // with id 23458.
                bandwidthSlider.Minimum = -21;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 21;
                bandwidthSlider.Value = -16;
                if (!IsSplitMode) bandwidthValue = 250;
                else subBandWidth = EmbeddedStrings.ReadString(26298);
                bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
            }
        }

        /// <summary>
        /// Calls from other threads re-enter through Invoke, which blocks until the UI thread has
        /// run the method. Nothing changes unless the third character of command matches the
        /// embedded string 23807.
        /// </summary>
        private void UpdateBandwidth(string command)
        {
            if (InvokeRequired) Invoke(new Action<string>(UpdateBandwidth), command);
            else
            {
                // Outside the mode with id 19780, only two routines are chosen, and the second
                // one's mode list lacks the value with id 69599. Any other mdCached value leaves
                // the label as it was.
                if (ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                    if (command.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                        {
                            ApplyBandwidthStatus(command, naNarrowStatus);
                        }
                        else if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536) || mdCached == EmbeddedStrings.ReadString(69527) || mdCached == EmbeddedStrings.ReadString(69545) || mdCached == EmbeddedStrings.ReadString(69554) || mdCached == EmbeddedStrings.ReadString(69581))
                        {
                            ApplyBandwidthPreset(command, naNarrowStatus);
                        }
                        // bandwidth becomes the label text before the first 'H'. If the label
                        // holds no 'H', IndexOf returns -1 and Substring throws
                        // ArgumentOutOfRangeException.
                        int index = bandwidthLabel.Text.IndexOf('H');
                        bandwidth = bandwidthLabel.Text.Substring(0, index);
                    }

                }
                else
                {
                    // In the mode with id 19780, a third group of mode values goes to
                    // ApplyFallbackBandwidth, which receives only the command.
                    if (command.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                        {
                            ApplyBandwidthCode(command, naNarrowStatus);
                        }
                        else if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536) || mdCached == EmbeddedStrings.ReadString(69527) || mdCached == EmbeddedStrings.ReadString(69545) || mdCached == EmbeddedStrings.ReadString(69554) || mdCached == EmbeddedStrings.ReadString(69581) || mdCached == EmbeddedStrings.ReadString(69599))
                        {
                            ApplyBandwidthCode2(command, naNarrowStatus);
                        }
                        else if (mdCached == EmbeddedStrings.ReadString(69509) || mdCached == EmbeddedStrings.ReadString(69518) || mdCached == EmbeddedStrings.ReadString(69563) || mdCached == EmbeddedStrings.ReadString(69572) || mdCached == EmbeddedStrings.ReadString(69590) || mdCached == EmbeddedStrings.ReadString(69608))
                        {
                            ApplyFallbackBandwidth(command);
                        }
                        // This is derived after whichever routine ran, so bandwidth follows the
                        // label text even when no mode group matched.
                        int index = bandwidthLabel.Text.IndexOf('H');
                        bandwidth = bandwidthLabel.Text.Substring(0, index);
                    }
                }
            }
        }

        /// <summary>
        /// Characters 4 to 6 of the reply are parsed as an integer for ColorSlider3. A non-numeric
        /// value makes Convert.ToInt32 throw FormatException.
        /// </summary>
        private void UpdateFrequency(string command)
        {
            if (InvokeRequired) Invoke(new Action<string>(UpdateFrequency), command);
            else if (command.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                ColorSlider3.Value = Convert.ToInt32(command.Substring(3, 3));
        }

        /// <summary>
        /// DetailButton4 gets inactiveColor and the Popup style only for the exact reply with id
        /// 70471. Every other reply that reaches this method restores activeColor and the Standard
        /// style.
        /// </summary>
        private void ApplyStopButtonStyle(string command)
        {
            // IsActive is checked before marshalling, so a call from a worker thread reads it on
            // that thread.
            if (IsActive)
            {
                if (InvokeRequired) Invoke(new Action<string>(ApplyStopButtonStyle), command);
                else if (command == EmbeddedStrings.ReadString(70471))
                {
                    DetailButton4.ForeColor = inactiveColor;
                    DetailButton4.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    DetailButton4.ForeColor = activeColor;
                    DetailButton4.FlatStyle = FlatStyle.Standard;
                }
            }
        }

        /// <summary>
        /// Two exact replies switch DetailButton3's look and enable or disable ColorSlider8 and
        /// ColorSlider9 together. Other replies are matched by substring and set a slider value
        /// from characters starting at index 2. Replies that match none of these are ignored.
        /// </summary>
        private void UpdateControlState(string command)
        {
            if (IsActive)
            {
                if (InvokeRequired) Invoke(new Action<string>(UpdateControlState), command);
                else if (command == EmbeddedStrings.ReadString(70478))
                {
                    DetailButton3.ForeColor = inactiveColor;
                    DetailButton3.FlatStyle = FlatStyle.Popup;
                    ColorSlider8.Enabled = false;
                    ColorSlider9.Enabled = false;
                }
                else if (command == EmbeddedStrings.ReadString(70485))
                {
                    DetailButton3.ForeColor = activeColor;
                    DetailButton3.FlatStyle = FlatStyle.Standard;
                    ColorSlider8.Enabled = true;
                    ColorSlider9.Enabled = true;
                }
                else if (command.Contains(EmbeddedStrings.ReadString(52583)))
                {
                    ColorSlider8.Value = Convert.ToInt32(command.Substring(2, 3));
                }
                else if (command.Contains(EmbeddedStrings.ReadString(52595)))
                {
                    // The number of digits read for ColorSlider9 depends on the mode: four
                    // characters outside the mode with id 19780, two inside it.
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        ColorSlider9.Value = Convert.ToInt32(command.Substring(2, 4));
                    else
                        ColorSlider9.Value = Convert.ToInt32(command.Substring(2, 2));
                }
            }
        }

        /// <summary>
        /// Uses the last three characters of the reply as micGainSlider's value, so a reply shorter
        /// than three characters makes Substring throw. The tooltip then shows the value the slider
        /// holds after the assignment.
        /// </summary>
        private void UpdateVolume(string command)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<string>(UpdateVolume), command);
                }
                else
                {
                    command = command.Substring(command.Length - 3);
                    micGainSlider.Value = Convert.ToInt32(command);
                    sliderToolTip.SetToolTip(micGainSlider, Convert.ToString(micGainSlider.Value));
                }
            }
        }

        /// <summary>
        /// Parses the reply the same way as UpdateVolume, last three characters as an integer, and
        /// applies it to monitorLevelSlider and its tooltip.
        /// </summary>
        private void UpdateGain(string command)
        {
            if (IsActive)
            {
                if (InvokeRequired) Invoke(new Action<string>(UpdateGain), command);
                else
                {
                    command = command.Substring(command.Length - 3);
                    monitorLevelSlider.Value = Convert.ToInt32(command);
                    sliderToolTip.SetToolTip(monitorLevelSlider, Convert.ToString(monitorLevelSlider.Value));
                }
            }
        }

        /// <summary>
        /// Does nothing with the reply. The Invoke call only re-enters this same method on the UI
        /// thread, where no further branch runs.
        /// </summary>
        private void HandleNoOp(string command)
        {
            if (IsActive)
            {
                if (InvokeRequired) Invoke(new Action<string>(HandleNoOp), command);
            }
        }
    }
}

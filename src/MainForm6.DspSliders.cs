/*
 * Turns slider, key and checkbox events into text commands sent through radioLink, and adds
 * members that fill ChannelTable from a DataTable. Most scroll handlers put a two- or three-letter
 * prefix before the slider value, pad the value with zeros to a fixed width, end it with ';', send
 * it, and keep the same text without the ';' in a field such as nlLevel or isIFShift. The two
 * frequency handlers start from a stored frequency string and add the slider's movement since the
 * last event, which they track in errorCount or sentCount. Several handlers pick their command
 * prefix from CurrentMode and defaultCatPrefix.
 */
using Mitov;
using Newtonsoft.Json;
using System;
using System.Data;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ElmeLix.Properties;
using static System.Net.Mime.MediaTypeNames;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        private void OnNlLevelScroll(object sender, ScrollEventArgs e)
        {
            // The value is padded to three digits, so a slider value of 7 sends "LL007;".
            radioLink.SendCommand("LL" + Convert.ToString(scaleSlider.Value).PadLeft(3, '0') + ";", true);
            // The stored copy has no trailing ';'. It mirrors the command just sent.
            nlLevel = "LL" + Convert.ToString(scaleSlider.Value).PadLeft(3, '0');
            sliderToolTip.SetToolTip(scaleSlider, Convert.ToString(scaleSlider.Value));
        }

        private void OnContourLevelScroll(object sender, ScrollEventArgs e)
        {
            // The value is padded to four digits, so 35 becomes "0035" and the command is
            // "TY0035;".
            string value = Convert.ToString(contourSlider.Value).PadLeft(4, '0');
            radioLink.SendCommand("TY" + value + ";", true);
            coContourLevel = "TY" + value;
            // The tooltip rounds to the nearest ten. For 37: 37 / 10.0 is 3.7, which rounds to 4,
            // and 4 * 10 shows "40".
            sliderToolTip.SetToolTip(contourSlider, Convert.ToString(Math.Round(contourSlider.Value / 10.0) * 10.0));
        }

        private void OnManualNotchScroll(object sender, ScrollEventArgs e)
        {
            // Nothing is sent or stored unless autoApplyCheckBox is checked, so bpManualNotchLevel
            // keeps its last value while the box is clear.
            if (autoApplyCheckBox.Checked)
            {
                string value = Convert.ToString(notchSlider.Value).PadLeft(3, '0');
                radioLink.SendCommand("NA" + value + ";", true);
                bpManualNotchLevel = "NA" + value;
                sliderToolTip.SetToolTip(notchSlider, Convert.ToString(notchSlider.Value));
            }
        }

        private void OnIfShiftScroll(object sender, ScrollEventArgs e)
        {
            if (CurrentMode != "0000")
            {
                // The shift is sent only when mdCached matches none of the listed values.
                // Otherwise the slider moves but no command goes out and isIFShift is unchanged.
                if (mdCached != "C" && mdCached != "CR" && mdCached != "D" && mdCached != "DR" && mdCached != EmbeddedStrings.ReadString(69590))
                {
                    double IFShift = Convert.ToDouble(offsetSlider.Value);

                    // The sign becomes its own character and the magnitude is padded to four
                    // digits: -250 sends "IS-0250;" and 120 sends "IS+0120;".
                    if (IFShift < 0)
                    {
                        IFShift = Math.Abs(IFShift);
                        radioLink.SendCommand("IS-" + Convert.ToString(IFShift).PadLeft(4, '0') + ";", true);
                        isIFShift = "IS-" + Convert.ToString(IFShift).PadLeft(4, '0');
                    }
                    else
                    {
                        radioLink.SendCommand("IS+" + Convert.ToString(IFShift).PadLeft(4, '0') + ";", true);
                        isIFShift = "IS+" + Convert.ToString(IFShift).PadLeft(4, '0');
                    }
                }
            }
            else
            {
                if (mdCached != "C" && mdCached != "CR" && mdCached != "D" && mdCached != "DR" && mdCached != EmbeddedStrings.ReadString(69590))
                {
                    double IFShift = Convert.ToDouble(offsetSlider.Value);

                    if (IFShift < 0)
                    {
                        IFShift = Math.Abs(IFShift);
                        radioLink.SendCommand("IS-" + Convert.ToString(IFShift).PadLeft(4, '0') + ";", true);
                        isIFShift = "IS-" + Convert.ToString(IFShift).PadLeft(4, '0');
                    }
                    else
                    {
                        radioLink.SendCommand("IS+" + Convert.ToString(IFShift).PadLeft(4, '0') + ";", true);
                        isIFShift = "IS+" + Convert.ToString(IFShift).PadLeft(4, '0');
                    }
                }

            }
        }

        private void OnNoiseReductionScroll(object sender, ScrollEventArgs e)
        {
            // Noise reduction is sent only while nbStatus is not "00". A slider value of 5 sends
            // "NL05;".
            if (nbStatus != "00")
            {
                radioLink.SendCommand("NL" + Convert.ToString(toleranceSlider.Value).PadLeft(2, '0') + ";", true);
                nrNoiseReductionLevel = "NL" + Convert.ToString(toleranceSlider.Value).PadLeft(2, '0');
                sliderToolTip.SetToolTip(toleranceSlider, Convert.ToString(toleranceSlider.Value));
            }
        }

        private void OnApfLevelScroll(object sender, ScrollEventArgs e)
        {
            // The slider value is offset by 25 before it is padded, so a slider at -5 sends
            // "CO30020;".
            string value = Convert.ToString(apfSlider.Value + 25).PadLeft(4, '0');
            radioLink.SendCommand("CO3" + value + ";", true);
            coAPFLevel = "CO3" + value;
            // The tooltip shows the slider value multiplied by CodeLength, not the offset value
            // that was sent.
            sliderToolTip.SetToolTip(apfSlider, Convert.ToString(apfSlider.Value * CodeLength));
        }

        private void OnAfFrequencyScroll(object sender, ScrollEventArgs e)
        {
            string frequency;
            string command = "FA";
            frequency = faFrequency;
            // Only the movement since the previous event is added. errorCount holds the slider's
            // last value. With faFrequency "14074000", errorCount 3, the slider at 5 and
            // retryCount 10, the sum is 14074000 + 2 * 10 = 14074020.
            double faValue = Convert.ToDouble(frequency) + (smoothingSlider.Value - errorCount) * retryCount;
            // At either end stop the slider returns to 0. faValue was computed before this reset,
            // so this last movement is still sent. Setting errorCount to 0 and then to the slider
            // value also leaves it at 0.
            if (smoothingSlider.Value == HundredMultiplier || smoothingSlider.Value == -100)
            {
                smoothingSlider.Value = 0;
                errorCount = 0;
            }
            errorCount = smoothingSlider.Value;
            string value = Convert.ToString(faValue);
            // The command field is always nine digits wide, so 14074020 goes out as
            // "FA014074020;".
            command = "FA" + value.PadLeft(9, '0') + ";";
            radioLink.SendCommand(command, true);

            // The display text gets dots every three digits from the right: "14074020" (length 8)
            // shows as "14.074.020". Lengths 5 and 6 are padded on the left instead, so "474000"
            // shows as "0474.000". Any other length is shown unchanged.
            switch (value.Length)
            {
                case 5:
                    value = "00" + value.Substring(0, 2) + "." + value.Substring(2, 3);
                    break;
                case 6:
                    value = "0" + value.Substring(0, 3) + "." + value.Substring(3, 3);
                    break;
                case 7:
                    value = value.Substring(0, 1) + "." + value.Substring(1, 3) + "." + value.Substring(4, 3);
                    break;
                case 8:
                    value = value.Substring(0, 2) + "." + value.Substring(2, 3) + "." + value.Substring(5, 3);
                    break;
                case 9:
                    value = value.Substring(0, 3) + "." + value.Substring(3, 3) + "." + value.Substring(6, 3);
                    break;
            }


            FrequencyBox.Text = value;
        }

        private void OnBfFrequencyScroll(object sender, ScrollEventArgs e)
        {
            string frequency = fbFrequency;
            string command = "";

            // This mirrors the FA handler but uses fbFrequency, sensitivitySlider and sentCount.
            // sentCount holds the slider position from the last event, so only the change since
            // then is added.
            double fbValue = Convert.ToDouble(frequency) + (sensitivitySlider.Value - sentCount) * retryCount;
            if (sensitivitySlider.Value == HundredMultiplier || sensitivitySlider.Value == -100)
            {
                sensitivitySlider.Value = 0;
                sentCount = 0;
            }
            sentCount = sensitivitySlider.Value;
            string value = Convert.ToString(fbValue);
            command = "FB" + value.PadLeft(9, '0') + ";";
            radioLink.SendCommand(command, true);

            // The same display formatting as the FA handler is applied, and the result goes to
            // EditBox.
            switch (value.Length)
            {
                case 5:
                    value = "00" + value.Substring(0, 2) + "." + value.Substring(2, 3);
                    break;
                case 6:
                    value = "0" + value.Substring(0, 3) + "." + value.Substring(3, 3);
                    break;
                case 7:
                    value = value.Substring(0, 1) + "." + value.Substring(1, 3) + "." + value.Substring(4, 3);
                    break;
                case 8:
                    value = value.Substring(0, 2) + "." + value.Substring(2, 3) + "." + value.Substring(5, 3);
                    break;
                case 9:
                    value = value.Substring(0, 3) + "." + value.Substring(3, 3) + "." + value.Substring(6, 3);
                    break;
            }


            EditBox.Text = value;
        }

        private void SendOffsetCommand(object sender, ScrollEventArgs e)
        {
            string command = "";
            // The prefix depends on defaultCatPrefix: "1" selects "EX1016102" and "0" selects
            // "EX1016112", for CurrentMode "0000" or the embedded mode string.
            if (CurrentMode == "0000" && defaultCatPrefix == "1")
            {
                command = "EX1016102";
            }
            else if (CurrentMode == "0000" && defaultCatPrefix == "0")
            {
                command = "EX1016112";
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == "1")
            {
                command = "EX1016102";
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == "0")
            {
                command = "EX1016112";
            }
            else if (CurrentMode == "0000")
            {
                command = "EX10CO";
            }
            // The value is padded to two digits, so 7 sends "EX101610207;". If no branch set a
            // prefix, only the digits and ';' are sent.
            command = command + Convert.ToString(highSlider.Value).PadLeft(2, '0') + ";";
            radioLink.SendCommand(command, true);
        }

        private void SendShiftCommand(object sender, ScrollEventArgs e)
        {
            int shift = lowSlider.Value;
            string command = "";
            if (CurrentMode == "0000" && defaultCatPrefix == "1")
            {
                command = "EX1016103";
            }
            else if (CurrentMode == "0000" && defaultCatPrefix == "0")
            {
                command = "EX1016113";
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == "1")
            {
                command = "EX1016103";
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == "0")
            {
                command = "EX1016113";
            }
            else if (CurrentMode == "0000")
            {
                command = "EX10CO";
            }

            // The sign is written out before the two-digit magnitude: -3 with prefix "EX1016103"
            // sends "EX1016103-03;", and 4 sends "EX1016103+04;".
            if (shift < 0)
            {
                shift = Math.Abs(shift);
                command = command + "-" + Convert.ToString(shift).PadLeft(2, '0') + ";";
            }
            else
            {
                command = command + "+" + Convert.ToString(shift).PadLeft(2, '0') + ";";
            }

            radioLink.SendCommand(command, true);
        }

        private void OnModeChanged(object sender, EventArgs e)
        {
            // Sends a fixed AC command chosen from CurrentMode and defaultCatPrefix. When no
            // branch matches, nothing is sent.
            if (CurrentMode == "0000" && defaultCatPrefix == "1")
            {
                radioLink.SendCommand("AC1005;", true);
            }
            else if (CurrentMode == "0000" && defaultCatPrefix == "0")
            {
                radioLink.SendCommand("AC1115;", true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == "1")
            {
                radioLink.SendCommand("AC1005;", true);
            }
            else if (CurrentMode == "C5" && defaultCatPrefix == "0")
            {
                radioLink.SendCommand("AC1115;", true);
            }
        }

        private void OnFilterChanged(object sender, EventArgs e)
        {
            // This has the same structure as OnModeChanged, but the "1" branches send "AC1015;"
            // instead of "AC1005;".
            if (CurrentMode == "0000" && defaultCatPrefix == "1")
            {
                radioLink.SendCommand("AC1015;", true);
            }
            else if (CurrentMode == "0000" && defaultCatPrefix == "0")
            {
                radioLink.SendCommand("AC1115;", true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == "1")
            {
                radioLink.SendCommand("AC1015;", true);
            }
            else if (CurrentMode == "C5" && defaultCatPrefix == "0")
            {
                radioLink.SendCommand("AC1115;", true);
            }
        }

        private void OnKeyDownSpaceBar(object sender, KeyEventArgs e)
        {
            // The handler only acts when the SpaceBarTransmit setting is on and the key is Space.
            // All other keys are ignored.
            if (Settings.Default.SpaceBarTransmit)
            {
                if (e.KeyCode == Keys.Space)
                {
                    // The command and the UI change depend on the connection type. "Serial Port"
                    // sends "TX1;" and clears TransmitState.Active. Any other type sends "TX;" and
                    // hides MainButtonIcon.
                    if (Settings.Default.ConnectionType == "Serial Port")
                    {
                        radioLink.SendCommand("TX1;", true);
                        TransmitState.Active = false;
                    }
                    else
                    {
                        radioLink.SendCommand("TX;", true);
                        MainButtonIcon.Visible = false;
                    }
                }
            }
        }

        public void SetCellText(int index, string message)
        {

        }

        public int Count()
        {
            // Returns bankIndex as it stands. Nothing here counts rows.
            return bankIndex;
        }

        public void LoadTable(DataTable t)
        {
            // Appends rows and keeps the existing ones. Each source row's ItemArray is added by
            // position, so its columns must line up with ChannelTable's. An array longer than
            // ChannelTable's column count makes Rows.Add throw ArgumentException.
            foreach (DataRow row2 in t.Rows)
            {
                ChannelTable.Rows.Add(row2.ItemArray);
            }
        }

        public void ReplaceRows(DataTable t)
        {
            // Clear empties ChannelTable before the copy, so the result holds only the rows of t,
            // in t's order.
            ChannelTable.Clear();
            foreach (DataRow row2 in t.Rows)
            {
                ChannelTable.Rows.Add(row2.ItemArray);
            }
        }

        public bool IsEmpty()
        {
            // Returns the UseSubBandWidth flag as the result.
            return UseSubBandWidth;
        }

        public void Sort()
        {
            // The only effect is clearing the check mark on audioFftMenuItem. No rows are
            // reordered.
            audioFftMenuItem.Checked = false;
        }
    }
}

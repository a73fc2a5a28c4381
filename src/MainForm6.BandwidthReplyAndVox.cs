/*
 * Refreshes the radio-control form from incoming status strings. Each handler reads characters at
 * fixed positions in the string and sets sliders, buttons and labels to match. If called from
 * another thread, a handler re-runs itself on the UI thread through Invoke. Most handlers do
 * nothing unless IsActive is true. The bandwidth handlers also depend on form state that must
 * already be set: CurrentMode, mdCached and naNarrowStatus. They write their result into
 * bandwidthValue, subBandWidth or bandwidth.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Turns a two-character code into a slider position, a label and a stored width. The code
        /// is at index 3 of command. The range switch is at index 3 of modeBW. Both strings must be
        /// long enough for these Substring calls, or ArgumentOutOfRangeException is thrown.
        /// </summary>
        private void ApplyBandwidthSettings(string command, string modeBW)
        {
            // A "0" here selects the seven-step range from -6 to 0. Any other character selects
            // the ten-step range further down. The slider's Minimum, Maximum and wheel partitions
            // are set before the code is read, so an unknown code still changes the range but
            // leaves Value, the stored width and the label as they were.
            if (modeBW.Substring(3, 1) == "0")
            {
                bandwidthSlider.Minimum = -6;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 6;

                // Codes "30" to "36" map to slider positions -6 to 0. For example, "33" gives
                // position -3 and the label "1.4 kHz", and stores either 1400 or the letter "N".
                switch (command.Substring(3, 2))
                {
                    case "30":
                        bandwidthSlider.Value = -6;
                        // With UseSubBandWidth set, only the letter code goes into subBandWidth
                        // and bandwidthValue keeps its old number. The label is updated either
                        // way.
                        if (!UseSubBandWidth)
                        {
                            bandwidthValue = 500;
                        }
                        else
                        {
                            subBandWidth = "D";
                        }

                        bandwidthLabel.Text = "500 Hz";
                        break;

                    case "31":
                        bandwidthSlider.Value = -5;
                        if (!UseSubBandWidth)
                        {
                            bandwidthValue = 800;
                        }
                        else
                        {
                            subBandWidth = "C";
                        }

                        bandwidthLabel.Text = "800 Hz";
                        break;

                    case "32":
                        bandwidthSlider.Value = -4;
                        if (!UseSubBandWidth)
                        {
                            bandwidthValue = 1200;
                        }
                        else
                        {
                            subBandWidth = "B";
                        }

                        bandwidthLabel.Text = "1.2 kHz";
                        break;

                    case "33":
                        bandwidthSlider.Value = -3;
                        if (!UseSubBandWidth)
                        {
                            bandwidthValue = 1400;
                        }
                        else
                        {
                            subBandWidth = "N";
                        }

                        bandwidthLabel.Text = "1.4 kHz";
                        break;

                    case "34":
                        bandwidthSlider.Value = -2;
                        if (!UseSubBandWidth)
                        {
                            bandwidthValue = 1700;
                        }
                        else
                        {
                            subBandWidth = "M";
                        }

                        bandwidthLabel.Text = "1.7 kHz";
                        break;

                    case "35":
                        bandwidthSlider.Value = -1;
                        if (!UseSubBandWidth)
                        {
                            bandwidthValue = 2000;
                        }
                        else
                        {
                            subBandWidth = "L";
                        }

                        bandwidthLabel.Text = "2.0 kHz";
                        break;

                    case "36":
                        bandwidthSlider.Value = 0;
                        if (!UseSubBandWidth)
                        {
                            bandwidthValue = 2400;
                        }
                        else
                        {
                            subBandWidth = "J";
                        }

                        bandwidthLabel.Text = "2.4 kHz";
                        break;


                }
            }
            else
            {
                // This ten-position range has no sub-bandwidth path: every matched code writes
                // bandwidthValue directly.
                bandwidthSlider.Minimum = -9;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 9;

                switch (command.Substring(3, 2))
                {
                    // Both "38" and "30" map to the top position, 0, at 500 Hz. Codes "08" to "16"
                    // step from -9 at 50 Hz up to -1 at 450 Hz, in 50 Hz steps.
                    case "38":
                        bandwidthSlider.Value = 0;
                        bandwidthValue = 500;
                        bandwidthLabel.Text = "500 Hz";
                        break;
                    case "08":
                        bandwidthSlider.Value = -9;
                        bandwidthValue = 50;
                        bandwidthLabel.Text = "50 Hz";
                        break;
                    case "09":
                        bandwidthSlider.Value = -8;
                        bandwidthValue = 100;
                        bandwidthLabel.Text = "100 Hz";
                        break;
                    case "10":
                        bandwidthSlider.Value = -7;
                        bandwidthValue = 150;
                        bandwidthLabel.Text = "150 Hz";
                        break;
                    case "11":
                        bandwidthSlider.Value = -6;
                        bandwidthValue = 200;
                        bandwidthLabel.Text = "200 Hz";
                        break;
                    case "12":
                        bandwidthSlider.Value = -5;
                        bandwidthValue = 250;
                        bandwidthLabel.Text = "250 Hz";
                        break;
                    case "13":
                        bandwidthSlider.Value = -4;
                        bandwidthValue = 300;
                        bandwidthLabel.Text = "300 Hz";
                        break;
                    case "14":
                        bandwidthSlider.Value = -3;
                        bandwidthValue = 350;
                        bandwidthLabel.Text = "350 Hz";
                        break;
                    case "15":
                        bandwidthSlider.Value = -2;
                        bandwidthValue = 400;
                        bandwidthLabel.Text = "400 Hz";
                        break;
                    case "16":
                        bandwidthSlider.Value = -1;
                        bandwidthValue = 450;
                        bandwidthLabel.Text = "450 Hz";
                        break;
                    case "30":
                        bandwidthSlider.Value = 0;
                        bandwidthValue = 500;
                        bandwidthLabel.Text = "500 Hz";
                        break;
                }
            }
        }
        /// <summary>
        /// Routes a bandwidth reply to one of several helpers based on CurrentMode and the cached
        /// mode string. It then copies the resulting label text into the bandwidth field.
        /// </summary>
        private void UpdateBandwidth(string command)
        {
            if (InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the same method again, this time on
                // the path where InvokeRequired is false.
                Invoke((Action)(() => UpdateBandwidth(command)));
            }
            else
            {
                // Outside "CW-N", only the two data-capable sideband helpers are used. In "CW-N" a
                // wider set of modes is checked, which includes the embedded-string mode names.
                if (CurrentMode != "CW-N")
                {
                    // Only a "0" at index 2 starts an update; any other value leaves everything
                    // unchanged. The first branch below matches "LSB-D" and "LSB-DATA", so the
                    // second branch is reached for them only when the first did not match.
                    if (command.Substring(2, 1) == "0")
                    {
                        if (mdCached == "LSB-D" || mdCached == "LSB-DATA")
                        {
                            ApplyFullRangeLimit(command, naNarrowStatus);
                        }
                        else if (mdCached == "USB" || mdCached == "USB-DATA" || mdCached == "LSB" ||
                                 mdCached == "LSB-DATA" || mdCached == "USB-D" || mdCached == "LSB-D")
                        {
                            ApplyReducedRangeLimit(command, naNarrowStatus);
                        }

                        // The text before the first 'H' of the label becomes bandwidth. For
                        // example, "500 Hz" gives "500 " and "1.2 kHz" gives "1.2 k". The label
                        // must contain an 'H', or IndexOf returns -1 and Substring throws.
                        bandwidth = bandwidthLabel.Text.Substring(0, bandwidthLabel.Text.IndexOf('H'));
                    }
                }
                else
                {
                    if (command.Substring(2, 1) == "0")
                    {
                        // A mode that matches none of these three groups calls no helper, so
                        // bandwidth is taken from the label as it already stands.
                        if (mdCached == "LSB" || mdCached == "LSB-DATA")
                        {
                            ApplyBandwidthSetting(command, naNarrowStatus);
                        }
                        else if (mdCached == "USB" || mdCached == "LSB-DATA" || mdCached == "USB-DATA" ||
                                 mdCached == "USB-D" || mdCached == "LSB-D" || mdCached == "LSB" ||
                                 mdCached == EmbeddedStrings.ReadString(69599))
                        {
                            SetBandwidthFromCode(command, naNarrowStatus);
                        }
                        else if (mdCached == "CW-N" || mdCached == "CW-NRev" ||
                                 mdCached == EmbeddedStrings.ReadString(69563) || mdCached == EmbeddedStrings.ReadString(69572) ||
                                 mdCached == EmbeddedStrings.ReadString(69590) || mdCached == EmbeddedStrings.ReadString(69608))
                        {
                            // This helper takes only the command and not naNarrowStatus, unlike
                            // the other two branches.
                            ApplyHighBandwidth(command);
                        }
                         bandwidth = bandwidthLabel.Text.Substring(0, bandwidthLabel.Text.IndexOf('H'));
                    }
                }
            }
        }

        /// <summary>
        /// Sets SquelchSlider from a reply whose index 2 holds "0" and whose indexes 3 to 5 hold
        /// three digits. For example, "xx0123" sets the slider to 123. Characters that are not
        /// digits make Convert.ToInt32 throw FormatException.
        /// </summary>
        private void UpdatePageSlider(string command)
        {
            if (InvokeRequired)
            {
                Invoke((Action)(() => UpdatePageSlider(command)));
            }
            else
            {
                if (command.Substring(2, 1) == "0")
                {
                    SquelchSlider.Value = Convert.ToInt32(command.Substring(3, 3));
                }
            }
        }
        /// <summary>
        /// Shows the compact button as inactive only for the exact text "Mode: USB-D1". Every other
        /// text shows it as active.
        /// </summary>
        private void UpdateCompactButton(string command)
        {
            // IsActive is checked on the calling thread, and checked again when Invoke re-enters
            // on the UI thread.
            if (IsActive)
            {

                if (InvokeRequired)
                {
                    Invoke((Action)(() => UpdateCompactButton(command)));
                }
                else if (command == "Mode: USB-D1")
                {
                    // The inactive look is inactiveColor with the Popup flat style. The active
                    // look in the else branch is activeColor with the Standard style.
                    compactButton.ForeColor = inactiveColor;
                    compactButton.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    compactButton.ForeColor = activeColor;
                    compactButton.FlatStyle = FlatStyle.Standard;
                }
                
            }


        }
        /// <summary>
        /// Handles transmit-state and transmit-level messages. Transmit ON or OFF toggles the look
        /// of diagnosticsRunButton and whether the two VOX sliders are enabled. The other messages
        /// set one VOX slider from digits read at fixed positions.
        /// </summary>
        private void UpdateToggleButton2(string command)
        {

            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke((Action)(() => UpdateToggleButton2(command)));
                }
                else if (command == "Transmit ON")
                {
                    diagnosticsRunButton.ForeColor = inactiveColor;
                    diagnosticsRunButton.FlatStyle = FlatStyle.Popup;
                    // While transmitting, both VOX sliders are disabled. They are enabled again
                    // only by an exact "Transmit OFF".
                    VoxGainSlider.Enabled = false;
                    VoxDelaySlider.Enabled = false;
                }
                else if (command == "Transmit OFF")
                {
                    diagnosticsRunButton.ForeColor = activeColor;
                    diagnosticsRunButton.FlatStyle = FlatStyle.Standard;
                    VoxGainSlider.Enabled = true;
                    VoxDelaySlider.Enabled = true;
                }
                else if (command.Contains("Mode Transmit Compression Status:"))
                {
                    // Reads three characters starting at index 2 of the whole message, not just
                    // the part after the matched phrase.
                    VoxGainSlider.Value = Convert.ToInt32(command.Substring(2, 3));
                }
                else if (command.Contains("Mode Transmit Mic Gain:"))
                {
                    // Outside FM, four characters from index 2 are read; in FM only two are read.
                    // Text that does not match either phrase, ON or OFF falls through all branches
                    // and changes nothing.
                    if (CurrentMode != "FM")
                    {
                        VoxDelaySlider.Value = Convert.ToInt32(command.Substring(2, 4));
                    }
                    else
                    {
                        VoxDelaySlider.Value = Convert.ToInt32(command.Substring(2, 2));
                    }
                }
            }
        }

        /// <summary>
        /// Sets MicGainSlider from the last three characters of the message and shows the new value
        /// as its tooltip. For example, a message ending in "045" sets the value to 45. The message
        /// must be at least three characters long.
        /// </summary>
        private void UpdateVolumeSlider(string command)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke((Action)(() => UpdateVolumeSlider(command)));
                }
                else
                {
                    command = command.Substring(command.Length - 3);
                    MicGainSlider.Value = Convert.ToInt32(command);
                    sliderToolTip.SetToolTip(MicGainSlider, Convert.ToString(MicGainSlider.Value));
                }
            }
        }
        /// <summary>
        /// Does the same as UpdateVolumeSlider, but for MonitorLevelSlider: the last three
        /// characters become its value and its tooltip text.
        /// </summary>
        private void UpdateRightSlider(string command)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke((Action)(() => UpdateRightSlider(command)));
                }
                else
                {
                    command = command.Substring(command.Length - 3);
                    MonitorLevelSlider.Value = Convert.ToInt32(command);
                    sliderToolTip.SetToolTip(MonitorLevelSlider, Convert.ToString(MonitorLevelSlider.Value));
                }
            }
        }

        /// <summary>
        /// Only the thread switch is carried out here. On the UI thread no control is changed.
        /// </summary>
        private void UpdateReserved(string command)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke((Action)(() => UpdateReserved(command)));
                }
            }
        }

        /// <summary>
        /// Uses the character at index 3 to set the Sub RX button and the notice label.
        /// </summary>
        private void UpdateModeButton2(string command)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke((Action)(() => UpdateModeButton2(command)));
                }
                else
                {
                    string substring = command.Substring(3, 1);
                    switch (substring)
                    {
                        // "0" is the only code that shows Sub RX as OFF with the inactive look.
                        // Every other matched code shows it as ON.
                        case "0":
                            agcButton.Text = "Sub RX OFF";
                            agcButton.ForeColor = inactiveColor;
                            agcButton.FlatStyle = FlatStyle.Popup;
                            noticeLabel.Visible = false;
                            break;
                        // Codes "1", "2" and "3" give the same result: ON, with the notice label
                        // hidden.
                        case "1":
                            agcButton.Text = "Sub RX ON";
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;
                            noticeLabel.Visible = false;
                            break;
                        case "2":
                            agcButton.Text = "Sub RX ON";
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;
                            noticeLabel.Visible = false;
                            break;
                        case "3":
                            agcButton.Text = "Sub RX ON";
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;
                            noticeLabel.Visible = false;
                            break;
                        // Codes "4" and "5" also show the notice label, with "LoCut" or "Manual
                        // Notch" as its text.
                        case "4":
                            agcButton.Text = "Sub RX ON";
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;
                            noticeLabel.Visible = true;
                            noticeLabel.Text = "LoCut";
                            break;
                        case "5":
                            agcButton.Text = "Sub RX ON";
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;
                            noticeLabel.Visible = true;
                            noticeLabel.Text = "Manual Notch";
                            break;
                        default:
                            // Any other character is compared with one embedded string. On a match
                            // the notice shows a second embedded string; otherwise the button and
                            // label keep their previous state.
                            if (substring == EmbeddedStrings.ReadString(17651))
                            {
                                agcButton.Text = "Sub RX ON";
                                agcButton.ForeColor = activeColor;
                                agcButton.FlatStyle = FlatStyle.Standard;
                                noticeLabel.Visible = true;
                                noticeLabel.Text = EmbeddedStrings.ReadString(70573);
                            }
                            break;
                    }
                }
            }
        }

    }
}

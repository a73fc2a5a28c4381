/*
 * Scroll and change handlers that turn slider moves and mode changes into text commands sent
 * through radioLink, most built as a fixed prefix, a zero-padded decimal value and a semicolon.
 * The prefix used depends on the static CurrentMode string and, in some handlers, on IsCompact or
 * isConnected. The clarifier handler keeps the last value sent in the static clarifierOffsetValue,
 * so that outside one mode it can send only the difference as an up or down step. Some handlers
 * also store the built command in voxGain or voxDelay and refresh a tooltip with the new value.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl;
public partial class MainForm4 : Form, IRecordStore
{
    private void OnPitchSliderScroll(object sender, ScrollEventArgs e)
    {
        // Value 7 gives IDM0090F007; PadLeft only widens, so a value of 1000 or more goes out as
        // four digits.
        radioLink.SendCommand("IDM0090F" + Convert.ToString(ProcessorSlider.Value).PadLeft(3, '0') + ";", true);
        toolTip.SetToolTip(ProcessorSlider, Convert.ToString(ProcessorSlider.Value));
    }

    private void OnGainSliderScroll(object sender, ScrollEventArgs e)
    {
        radioLink.SendCommand("IDM0060F" + Convert.ToString(gainSlider.Value).PadLeft(3, '0') + ";", true);

        string gainReply = radioLink.SendCommand("IDM0060F?;", true);
        // voxGain keeps the same command text without the trailing semicolon, e.g. IDM0060F007 for
        // value 7.
        voxGain = "IDM0060F" + Convert.ToString(gainSlider.Value).PadLeft(3, '0');
        toolTip.SetToolTip(gainSlider, Convert.ToString(gainSlider.Value));
    }

    private void OnDelaySliderScroll(object sender, ScrollEventArgs e)
    {
        // The two branches pad the delay differently: value 5 sends IDM005005; when isConnected is
        // true and IDM00500005; otherwise. Only the second branch records voxDelay and updates the
        // tooltip.
        if (isConnected)
        {
            string reply = radioLink.SendCommand("IDM0050" + Convert.ToString(delaySlider.Value).PadLeft(2, '0') + ";", true);
        }
        else
        {
            string reply = radioLink.SendCommand("IDM0050" + Convert.ToString(delaySlider.Value).PadLeft(4, '0') + ";", true);
            string delayReply = radioLink.SendCommand("IDM006AF?;", true);
            voxDelay = "IDM0050" + Convert.ToString(delaySlider.Value).PadLeft(4, '0');

            toolTip.SetToolTip(delaySlider, Convert.ToString(delaySlider.Value));
        }
    }

    private void OnOffsetSliderScroll(object sender, ScrollEventArgs e)
    {
        // Read before any branch overwrites it, because the relative branch below needs the old
        // value to compute the step.
        int previousOffset = MainForm4.clarifierOffsetValue;
        int step;
        // In this mode the absolute offset is sent, with the sign choosing the command text and
        // the magnitude padded to four digits.
        if (MainForm4.CurrentMode == "C1-SEND F-4")
        {
            if (!MainForm4.IsCompact)
            {
                // E.g. +120 gives RF-8F0120; and -120 gives RF-8f0120;, so only the case of the
                // last prefix letter carries the sign.
                if (clarifierSlider.Value >= 0)
                {
                    string offsetText = Convert.ToString(clarifierSlider.Value);
                    string command = "RF-8F";
                    command = command + offsetText.PadLeft(4, '0') + ";";
                    string reply = radioLink.SendCommand(command, true);
                    offsetTextBox.Text = Convert.ToString(clarifierSlider.Value);
                    MainForm4.clarifierOffsetValue = clarifierSlider.Value;
                }
                else
                {
                    string offsetText = Convert.ToString(Math.Abs(clarifierSlider.Value));
                    string command = "RF-8f";
                    command = command + offsetText.PadLeft(4, '0') + ";";
                    string reply = radioLink.SendCommand(command, true);
                    offsetTextBox.Text = Convert.ToString(clarifierSlider.Value);
                    MainForm4.clarifierOffsetValue = clarifierSlider.Value;
                }
            }
            else
            {
                // In compact form the sign is the digit after IS: +35 sends IS00000035; and -35
                // sends IS10000035;.
                if (clarifierSlider.Value >= 0)
                {
                    string offsetText = Convert.ToString(clarifierSlider.Value);
                    string command = "IS0000";
                    command = command + offsetText.PadLeft(4, '0') + ";";
                    radioLink.SendCommand(command, true);
                    offsetTextBox.Text = Convert.ToString(clarifierSlider.Value);
                    MainForm4.clarifierOffsetValue = clarifierSlider.Value;
                }
                else
                {
                    string offsetText = Convert.ToString(Math.Abs(clarifierSlider.Value));
                    string command = "IS1000";
                    command = command + offsetText.PadLeft(4, '0') + ";";
                    string reply = radioLink.SendCommand(command, true);
                    offsetTextBox.Text = Convert.ToString(clarifierSlider.Value);
                    MainForm4.clarifierOffsetValue = clarifierSlider.Value;
                }
            }
        }
        else
        {
            // Outside that mode the radio is moved by the difference from the stored offset.
            // Previous 100 and slider 40 give step 60 and RD0060;, while previous 40 and slider
            // 100 give RU0060;. An unchanged value still sends RU0000;. This works only while
            // clarifierOffsetValue tracks the radio's offset, which is why each branch stores the
            // new value after sending.
            if (clarifierSlider.Value - previousOffset >= 0)
            {
                step = Math.Abs(clarifierSlider.Value - previousOffset);
                radioLink.SendCommand("RU" + Convert.ToString(Math.Abs(step)).PadLeft(4, '0') + ";", true);
                offsetTextBox.Text = Convert.ToString(clarifierSlider.Value);
                MainForm4.clarifierOffsetValue = clarifierSlider.Value;
            }
            else
            {
                step = Math.Abs(clarifierSlider.Value - previousOffset);
                string reply = radioLink.SendCommand("RD" + Convert.ToString(Math.Abs(step)).PadLeft(4, '0') + ";", true);
                offsetTextBox.Text = Convert.ToString(clarifierSlider.Value);
                MainForm4.clarifierOffsetValue = clarifierSlider.Value;
            }
        }
        // Any pending announcement is cancelled before the new one. The number is joined with no
        // spaces and keeps its minus sign, e.g. Clarifier-50Hertz.
        if (Settings.Default.SpeechEnable)
        {
            SpeechAnnouncer.CancelSpeech();
            if (clarifierSlider.Value < 0)
            {
                SpeechAnnouncer.Speak("Clarifier" + Convert.ToString(clarifierSlider.Value) + "Hertz");
            }
            else
            {
                SpeechAnnouncer.Speak("Clarifier" + Convert.ToString(clarifierSlider.Value) + "Hertz");
            }
        }
    }

    /// <summary>
    /// Sends a mode-specific pair of commands chosen by CurrentMode. The final branch runs only
    /// when isConnected is true, so an unlisted mode while disconnected sends nothing. C1-SPECTRUM
    /// sends AG1; and the fallback sends AG0;.
    /// </summary>
    private void OnModeChanged(object sender, EventArgs e)
    {
        if (MainForm4.CurrentMode == "MAIN-VOICEUSB"
        || MainForm4.CurrentMode == "MAIN-VOICELSB")
        {
            string reply = radioLink.SendCommand("IDM0061;", true);
            string status = radioLink.SendCommand("PB000C1D?;", true);
        }
        else if (MainForm4.CurrentMode == "MAIN-SEND9")
        {
            string reply = radioLink.SendCommand("IDM0091;", true);
            string status = radioLink.SendCommand("ST0000?", true);
        }
        else if (MainForm4.CurrentMode == "SUB-VOICEUSB")
        {
            string reply = radioLink.SendCommand("IDS0060;", true);
            string status = radioLink.SendCommand("PB000D1D?;", true);
        }
        else if (MainForm4.CurrentMode == "C1-SPECTRUM")
        {
            string reply = radioLink.SendCommand("IDR0030;", true);
            string status = radioLink.SendCommand("AG1;", true);
            statusCheckBox.Text = "VOX OFF DELAY";
        }
        else if (isConnected)
        {
            string reply = radioLink.SendCommand("IDR0031;", true);
            radioLink.SendCommand("AG0;", true);
            statusCheckBox.Text = "VOX OFF DELAY";
        }
    }

    /// <summary>
    /// Sends the same commands per mode as OnModeChanged and differs only in setting the checkbox
    /// text to VOX ON DELAY instead of VOX OFF DELAY.
    /// </summary>
    private void OnModeChangedAlt(object sender, EventArgs e)
    {
        if (MainForm4.CurrentMode == "MAIN-VOICEUSB"
        || MainForm4.CurrentMode == "MAIN-VOICELSB")
        {
            string reply = radioLink.SendCommand("IDM0061;", true);
            string status = radioLink.SendCommand("PB000C1D?;", true);
        }
        else if (MainForm4.CurrentMode == "MAIN-SEND9")
        {
            string reply = radioLink.SendCommand("IDM0091;", true);
            radioLink.SendCommand("ST0000?", true);
        }
        else if (MainForm4.CurrentMode == "SUB-VOICEUSB")
        {
            string reply = radioLink.SendCommand("IDS0060;", true);
            string status = radioLink.SendCommand("PB000D1D?;", true);
        }
        else if (MainForm4.CurrentMode == "C1-SPECTRUM")
        {
            string reply = radioLink.SendCommand("IDR0030;", true);
            string status = radioLink.SendCommand("AG1;", true);
            statusCheckBox.Text = "VOX ON DELAY";
        }
        else if (isConnected)
        {
            string reply = radioLink.SendCommand("IDR0031;", true);
            radioLink.SendCommand("AG0;", true);
            statusCheckBox.Text = "VOX ON DELAY";
        }
    }

    /// <summary>
    /// Sends the slider value as a two-digit field under a prefix chosen by CurrentMode, then the
    /// same prefix followed by D. For example, value 9 in MAIN-SEND9 sends SG09; and then SGD;.
    /// </summary>
    private void OnLevelSliderScroll(object sender, ScrollEventArgs e)
    {
        if (MainForm4.CurrentMode == "C1-SEND F-4")
        {
            string command = "ML" + Convert.ToString(auxSlider.Value).PadLeft(2, '0') + ";";
            string reply = radioLink.SendCommand(command, true);
            string status = radioLink.SendCommand("MLD;", true);
        }
        else if (MainForm4.CurrentMode == "MAIN-VOICEUSB"
        || MainForm4.CurrentMode == "MAIN-VOICELSB")
        {
            string command = "MG" + Convert.ToString(auxSlider.Value).PadLeft(2, '0') + ";";
            string reply = radioLink.SendCommand(command, true);
            radioLink.SendCommand("MGD;", true);
        }
        else if (MainForm4.CurrentMode == "MAIN-SEND9")
        {
            string command = "SG" + Convert.ToString(auxSlider.Value).PadLeft(2, '0') + ";";
            string reply = radioLink.SendCommand(command, true);
            radioLink.SendCommand("SGD;", true);
        }
        else if (MainForm4.CurrentMode == "SUB-VOICEUSB")
        {
            // SUB-VOICEUSB uses the RL prefix unless IsCompact is set, in which case it sends the
            // same ML pair as C1-SEND F-4.
            if (!MainForm4.IsCompact)
            {
                string command = "RL" + Convert.ToString(auxSlider.Value).PadLeft(2, '0') + ";";
                radioLink.SendCommand(command, true);
                radioLink.SendCommand("RLD;", true);
            }
            else
            {
                string command = "ML" + Convert.ToString(auxSlider.Value).PadLeft(2, '0') + ";";
                radioLink.SendCommand(command, true);
                string status = radioLink.SendCommand("MLD;", true);
            }
        }
        else if (isConnected)
        {
            // Any other mode uses the SL pair, and only while isConnected is true.
            string command = "SL" + Convert.ToString(auxSlider.Value).PadLeft(2, '0') + ";";
            string reply = radioLink.SendCommand(command, true);
            string status = radioLink.SendCommand("SLD;", true);
        }
    }
}

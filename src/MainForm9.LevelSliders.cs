/*
 * Handles scroll events from the form's level and frequency sliders: each handler turns a slider
 * position into a semicolon-terminated text command and sends it through radioLink. The five level
 * handlers also set the slider's tooltip and, when the SpeechEnable setting is on, cancel any
 * speech in progress before speaking the new value. Several handlers keep the command text,
 * without its semicolon, in form fields such as voxGain, voxDelay, kpKeyerPitch and ksKeyerSpeed.
 * Shared form state shapes the commands: ActiveMode picks the VOX delay encoding, mdCached gates
 * the keyer speed command, and the frequency handlers track slider movement through lastScrollA
 * and lastScrollB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Sends the ColorSlider7 position as an SH0 command with the value zero-padded to three
        /// digits; for example, 25 becomes "SH0025;".
        /// </summary>
        private void OnSquelchScroll(object sender, ScrollEventArgs e)
        {
            // Both branches currently build the same command, tooltip and speech, so ActiveMode
            // does not change the result here.
            if (ActiveMode != "B")
            {
                string cmd = radioLink.SendCommand("SH0" + Convert.ToString(ColorSlider7.Value).PadLeft(3, '0') + ";",true);
                sliderToolTip.SetToolTip(ColorSlider7,Convert.ToString(ColorSlider7.Value));
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    // Speech is cancelled before speaking so that rapid scrolling only voices the
                    // latest value rather than queueing every step.
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak("500 Hz Band, frequency set to" + Convert.ToString(ColorSlider7.Value));
                }
            }
            else
            {
                string cmd = radioLink.SendCommand("SH0" + Convert.ToString(ColorSlider7.Value).PadLeft(3, '0') + ";", true);
                sliderToolTip.SetToolTip(ColorSlider7,Convert.ToString(ColorSlider7.Value));
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak("500 Hz Band, frequency set to" + Convert.ToString(ColorSlider7.Value));
                }
            }
        }

        /// <summary>
        /// Sends the ColorSlider8 position as RC053 plus a three-digit value, so 7 becomes
        /// "RC053007;", and keeps the unterminated form in voxGain.
        /// </summary>
        private void OnVoxGainScroll(object sender, ScrollEventArgs e)
        {
            string cmd = radioLink.SendCommand("RC053" + Convert.ToString(ColorSlider8.Value).PadLeft(3, '0') + ";", true);
            voxGain = "RC053" + Convert.ToString(ColorSlider8.Value).PadLeft(3, '0');
            sliderToolTip.SetToolTip(ColorSlider8,Convert.ToString(ColorSlider8.Value));
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("VOX Gain slide set to" + Convert.ToString(ColorSlider8.Value));

            }
        }

        /// <summary>
        /// Encodes the ColorSlider9 position as a DL command whose width depends on ActiveMode and
        /// keeps the unterminated command in voxDelay.
        /// </summary>
        private void OnVoxDelayScroll(object sender, ScrollEventArgs e)
        {
            if (ActiveMode != "B")
            {
                // Outside mode "B", the value is padded to four digits and voiced as milliseconds;
                // for example, 150 becomes "DL0150;".
                string cmd = radioLink.SendCommand("DL" + Convert.ToString(ColorSlider9.Value).PadLeft(4, '0') + ";",true);
                voxDelay = "DL" + Convert.ToString(ColorSlider9.Value).PadLeft(4, '0');
                sliderToolTip.SetToolTip(ColorSlider9,Convert.ToString(ColorSlider9.Value));
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak("500 Hz Band, frequency set to" + Convert.ToString(ColorSlider9.Value) + "Milliseconds.");
                }
            }
            else
            {
                // In mode "B", the value is padded to only two digits, so 3 becomes "DL03;". The
                // tooltip and speech then describe the chosen setting instead of the raw number.
                string cmd = radioLink.SendCommand("DL" + Convert.ToString(ColorSlider9.Value).PadLeft(2, '0') + ";",true);
                voxDelay = "DL" + Convert.ToString(ColorSlider9.Value).PadLeft(2, '0');
                string ex = Convert.ToString(ColorSlider9.Value);
                // Switching on the value's string form means positions 0 through 6 each get a
                // fixed description, and every higher position falls to the default case.
                switch (ex)
                {
                    case "0":
                        sliderToolTip.SetToolTip(ColorSlider9, EmbeddedStrings.ReadString(75528));
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136756));
                        }
                        break;
                    case "1":
                        // The tooltip text and the spoken phrase are written separately, so
                        // changing one label does not update the other.
                        sliderToolTip.SetToolTip(ColorSlider9,"TX-TAIL 30 mS (COPY CW), 300 mS (PHONE)");
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Band Two, Delay is Tie X Tail Thirty milliseconds Copy CW, Or Three hundred milliseconds for Phone.");
                        }
                        break;
                    case "2":
                        sliderToolTip.SetToolTip(ColorSlider9,"TX-TAIL 100 mS (COPY CW), 1 S (PHONE)");
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Band Three, Delay is Tie X Tail One Hundred milliseconds for Copy C W, Or One second for Phone.");
                        }
                        break;
                    case "3":
                        sliderToolTip.SetToolTip(ColorSlider9, "LONG TX-TAIL (LONG TX-TURN AROUND + TX-TAIL)");
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Band Four Long. Delay is Tie X Tail\nPlus Long Tie X Around");
                        }
                        break;
                    case "4":
                        sliderToolTip.SetToolTip(ColorSlider9, "QSK (FULL-BREAK-IN)");
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Band Five, Delay is Queue ess Queue.");
                        }
                        break;
                    case "5":
                        sliderToolTip.SetToolTip(ColorSlider9, "FIXED 11 mS");
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Band Six, Delay is Fixed 11 milliseconds.");
                        }
                        break;
                    case "6":
                        sliderToolTip.SetToolTip(ColorSlider9, EmbeddedStrings.ReadString(75590));
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137070));
                        }
                        break;
                    default:
                        // Positions above 6 are shown as computed milliseconds: for example,
                        // position 8 yields 2 * ChannelCount + 300. The speech repeats the same
                        // formula.
                        string disp = Convert.ToString(((ColorSlider9.Value - 6) * ChannelCount + 300));
                        sliderToolTip.SetToolTip(ColorSlider9, disp+" mS");
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("500 Hz Band, frequency set to" + Convert.ToString(((ColorSlider9.Value - 6) * ChannelCount + 300)) + "Milliseconds.");

                        }
                        break;
                }
                    
            }
        }

        /// <summary>
        /// Sends the keyerPitchSlider position as KP plus two digits and keeps the unterminated
        /// command in kpKeyerPitch.
        /// </summary>
        private void OnKeyerPitchScroll(object sender, ScrollEventArgs e)
        {
            string cmd = radioLink.SendCommand("KP" + Convert.ToString(keyerPitchSlider.Value).PadLeft(2, '0') + ";",true);
            kpKeyerPitch = "KP" + Convert.ToString(keyerPitchSlider.Value).PadLeft(2, '0');
            // The tooltip shows a derived value, position * DigitCount + 300, rather than the raw
            // position that was sent to the radio.
            sliderToolTip.SetToolTip(keyerPitchSlider,Convert.ToString(keyerPitchSlider.Value *DigitCount + 300));
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("Keyer Pitch set to" + Convert.ToString(keyerPitchSlider.Value * DigitCount + 300) + "Frequency.");
            }
        }

        /// <summary>
        /// Sends the keyerSpeedSlider position as KS plus three digits; for example, 20 becomes
        /// "KS020;". The value is voiced as words per minute.
        /// </summary>
        private void OnKeyerSpeedScroll(object sender, ScrollEventArgs e)
        {

            // Only when mdCached is "LSB" or "USB" does anything happen. In any other mode the
            // scroll sends nothing and updates neither the field nor the tooltip.
            if (mdCached == "LSB" || mdCached == "USB")
            {
                string cmd = radioLink.SendCommand("KS" + Convert.ToString(keyerSpeedSlider.Value).PadLeft(3, '0') + ";",true);
                ksKeyerSpeed = "KS" + Convert.ToString(keyerSpeedSlider.Value).PadLeft(3, '0');
                sliderToolTip.SetToolTip(keyerSpeedSlider,Convert.ToString(keyerSpeedSlider.Value));
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak("KEY OUT SPEED slide set to" + Convert.ToString(keyerSpeedSlider.Value) + "Words per minute.");

                }
            }
        }

        /// <summary>
        /// Moves VFO A by the slider's movement since the last event and shows the resulting
        /// frequency in frequencyBox with dot grouping.
        /// </summary>
        private void OnFrequencyAScroll(object sender, ScrollEventArgs e)
        {
            string cmdVfo = string.Concat("FA" + faFrequency);
            // The change is the difference from lastScrollA times frequencyStep, so a move from 3
            // to 5 adds 2 * frequencyStep to faFrequency.
            double updatedVfo = Convert.ToDouble(faFrequency) + (ColorSlider12.Value - lastScrollA) * frequencyStep;
            // When the slider reaches ChannelCount or -100 it snaps back to 0. The delta has
            // already been computed, so the step to the limit still counts, and the next move
            // starts again from zero.
            if (ColorSlider12.Value == ChannelCount || ColorSlider12.Value == -100) { ColorSlider12.Value = 0; lastScrollA = 0; }
            lastScrollA = ColorSlider12.Value;
            string ifstring = System.Convert.ToString(updatedVfo);
            // The number is zero-padded to nine digits, so 7074000 becomes "FA007074000;".
            cmdVfo = "FA" + ifstring.PadLeft(9, '0') + ";";
            string response = radioLink.SendCommand(cmdVfo,true);
            // Groups the digits in threes with dots: a seven-digit value such as 7074000 becomes
            // "7.074.000", and a five-digit value such as 12345 becomes "0012.345". Any other
            // length is shown unchanged.
            switch (ifstring.Length)
            {
                case 5: ifstring = ("00" + ifstring.Substring(0, 2) + "." + ifstring.Substring(2, 3)); break;
                case 6: ifstring = ("0" + ifstring.Substring(0, 3) + "." + ifstring.Substring(3, 3)); break;
                case 7: ifstring = ifstring.Substring(0, 1) + "." + ifstring.Substring(1, 3) + "." + ifstring.Substring(4, 3); break;
                case 8: ifstring = ifstring.Substring(0, 2) + "." + ifstring.Substring(2, 3) + "." + ifstring.Substring(5, 3); break;
                case 9: ifstring = ifstring.Substring(0, 3) + "." + ifstring.Substring(3, 3) + "." + ifstring.Substring(6, 3); break;
            }
            frequencyBox.Text = ifstring;
        }

        /// <summary>
        /// Mirrors the VFO A handler for VFO B, starting from the static fbFrequency and tracking
        /// movement in lastScrollB.
        /// </summary>
        private void OnFrequencyBScroll(object sender, ScrollEventArgs e)
        {
            // VFO B
            string fbFrequency = MainForm9.fbFrequency;
            double fbupdatedVfo = Convert.ToDouble(fbFrequency) + (ColorSlider13.Value - lastScrollB) * frequencyStep;
            // The same snap-back rule applies: at ChannelCount or -100, ColorSlider13 and
            // lastScrollB both return to 0 after the delta is taken.
            if (ColorSlider13.Value == ChannelCount || ColorSlider13.Value == -100) { ColorSlider13.Value = 0; lastScrollB = 0; }
            lastScrollB = ColorSlider13.Value;
            string Ifstring = System.Convert.ToString(fbupdatedVfo);
            string cmd = "FB" + Ifstring.PadLeft(9, '0') + ";";
            // The reply from the FB command is assigned to the local fbFrequency declared at the
            // top of this method.
            fbFrequency = radioLink.SendCommand(cmd,true);
            switch (Ifstring.Length)
            {
                case 5: Ifstring = ("00" + Ifstring.Substring(0, 2) + "." + Ifstring.Substring(2, 3)); break;
                case 6: Ifstring = ("0" + Ifstring.Substring(0, 3) + "." + Ifstring.Substring(3, 3)); break;
                case 7: Ifstring = Ifstring.Substring(0, 1) + "." + Ifstring.Substring(1, 3) + "." + Ifstring.Substring(4, 3); break;
                case 8: Ifstring = Ifstring.Substring(0, 2) + "." + Ifstring.Substring(2, 3) + "." + Ifstring.Substring(5, 3); break;
                case 9: Ifstring = Ifstring.Substring(0, 3) + "." + Ifstring.Substring(3, 3) + "." + Ifstring.Substring(6, 3); break;
            }
            // The formatted VFO B frequency is shown in NameTextBox, using the same digit grouping
            // as VFO A.
            NameTextBox.Text = Ifstring;
        }
    }
}

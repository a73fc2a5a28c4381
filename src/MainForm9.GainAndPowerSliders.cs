/*
 * Handles user events on the main radio form. The level sliders each build a command from a prefix
 * string, the slider value padded to three digits and a shared terminator string; they send it
 * through radioLink, keep the unterminated text in a per-slider field and update the shared
 * sliderToolTip. If the SpeechEnable setting is on, they also speak the value through
 * SpeechAnnouncer. The load handler reads saved meter settings to choose which reading and gauge
 * panels sit in front and which menu items are checked, then puts the caret back in the frequency
 * box. Smaller handlers map command strings, flip a button's text, open or close a FilterForm
 * window and step the frequency.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using NAudio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ColorSlider;

using NAudio.Wave;
using System.Speech.Synthesis;

using RadioControl;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Compares the command, in order, against a fixed chain of embedded strings and returns
        /// the string paired with the first match; the 23498 and 17631 entries both yield the 25867
        /// string.
        /// </summary>
        private string TranslateCommand(string command)
        {
            // Starts as the fallback result, so a command that matches no branch comes back as the
            // 11053 string.
            string e = EmbeddedStrings.ReadString(11053);
            // The first branch assigns the same 11053 string as the fallback, so a match here and
            // no match at all give the same result.
            if (command == EmbeddedStrings.ReadString(53300)) e = EmbeddedStrings.ReadString(11053);
            else if (command == EmbeddedStrings.ReadString(23438)) e = EmbeddedStrings.ReadString(25210);
            else if (command == EmbeddedStrings.ReadString(23443)) e = EmbeddedStrings.ReadString(25255);
            else if (command == EmbeddedStrings.ReadString(23448)) e = EmbeddedStrings.ReadString(25300);
            else if (command == EmbeddedStrings.ReadString(23453)) e = EmbeddedStrings.ReadString(7132);
            else if (command == EmbeddedStrings.ReadString(23458)) e = EmbeddedStrings.ReadString(25372);
            else if (command == EmbeddedStrings.ReadString(23463)) e = EmbeddedStrings.ReadString(25417);
            else if (command == EmbeddedStrings.ReadString(23468)) e = EmbeddedStrings.ReadString(25462);
            else if (command == EmbeddedStrings.ReadString(23473)) e = EmbeddedStrings.ReadString(25507);
            else if (command == EmbeddedStrings.ReadString(23478)) e = EmbeddedStrings.ReadString(25552);
            else if (command == EmbeddedStrings.ReadString(17646)) e = EmbeddedStrings.ReadString(25597);
            else if (command == EmbeddedStrings.ReadString(23483)) e = EmbeddedStrings.ReadString(25642);
            else if (command == EmbeddedStrings.ReadString(17641)) e = EmbeddedStrings.ReadString(25687);
            else if (command == EmbeddedStrings.ReadString(23488)) e = EmbeddedStrings.ReadString(25732);
            else if (command == EmbeddedStrings.ReadString(23493)) e = EmbeddedStrings.ReadString(25777);
            else if (command == EmbeddedStrings.ReadString(17636)) e = EmbeddedStrings.ReadString(26628);
            else if (command == EmbeddedStrings.ReadString(23498)) e = EmbeddedStrings.ReadString(25867);
            else if (command == EmbeddedStrings.ReadString(17631)) e = EmbeddedStrings.ReadString(25867);
            else if (command == EmbeddedStrings.ReadString(23508)) e = EmbeddedStrings.ReadString(25912);
            // The result is never null as long as ReadString returns a value, because e is
            // assigned before any comparison.
            return e;
        }

        /// <summary>
        /// The 71963 string toggles to the 75466 string; any other text, including whatever the
        /// button shows at first, becomes the 71963 string.
        /// </summary>
        private void OnToggleTextClick(object sender, EventArgs e)
        {
            if (RestartButton.Text == EmbeddedStrings.ReadString(71963)) RestartButton.Text = EmbeddedStrings.ReadString(75466);
            else RestartButton.Text = EmbeddedStrings.ReadString(71963);
        }

        /// <summary>
        /// ColorItem2.Checked tracks whether a FilterForm is open: unchecked opens a new one,
        /// checked closes the one kept in AlarmForm.
        /// </summary>
        private void OnMeterToggleCheckedChanged(object sender, EventArgs e)
        {
            if (ColorItem2.Checked == false)
            {
                Form form = new FilterForm(this);
                // The window is kept in AlarmForm so that the next toggle can close the same
                // instance.
                AlarmForm = form; form.Show();
                ColorItem2.Checked = true;
            }
            else
            {
                AlarmForm.Close();
                ColorItem2.Checked = false;
            }
        }

        /// <summary>
        /// buttonsShown chooses which frequency routine takes the +1 step; OnStepDownClick mirrors
        /// this with -1.
        /// </summary>
        private void OnStepUpClick2(object sender, EventArgs e)
        {
            if (buttonsShown)
                AdjustFrequency(1);
            else
                AdjustFrequency2(1);
        }

        private void OnStepDownClick(object sender, EventArgs e)
        {
            if (buttonsShown)
                AdjustFrequency(-1);
            else
                AdjustFrequency2(-1);
        }

        /// <summary>
        /// Restores the meter layout saved in the settings when the form loads, and runs only the
        /// steps shown here.
        /// </summary>
        private void OnFormLoad3(object sender, EventArgs e)
        {
            // Passes the current port state so the promo helper can decide whether to show
            // anything.
            AddOnPacPromo.ShowPromoIfNeeded(this, radioLink.IsPortOpen);

            // When SwitchMeterOnTransmit is set, isKeying is true and the main meter panel choice
            // below is fixed to ReadingPanel1.
            isKeying = ElmeLix.Properties.Settings.Default.SwitchMeterOnTransmit;
            GaugeSettingsItem8.Checked = isKeying;
            VersionText = ElmeLix.Properties.Settings.Default.ActiveMainMeter;
            primaryReadCode = ElmeLix.Properties.Settings.Default.ActiveRightMeter;
            // Each known main meter name brings its own ReadingPanel to the front and checks the
            // matching GaugeSettingsItem. An unknown or empty name leaves the panel order and
            // checks unchanged.
            if (isKeying == false)
            {
                string meter = VersionText;
                if (meter == EmbeddedStrings.ReadString(69339))
                {
                    ReadingPanel1.BringToFront();
                    GaugeSettingsItem1.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69352))
                {
                    ReadingPanel2.BringToFront();
                    GaugeSettingsItem2.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69372))
                {
                    ReadingPanel6.BringToFront();
                    GaugeSettingsItem3.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69379))
                {
                    ReadingPanel7.BringToFront();
                    GaugeSettingsItem4.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69363))
                {
                    ReadingPanel4.BringToFront();
                    GaugeSettingsItem5.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69386))
                {
                    ReadingPanel5.BringToFront();
                    GaugeSettingsItem6.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69391))
                {
                    ReadingPanel3.BringToFront();
                    GaugeSettingsItem7.Checked = true;
                }
            }
            else
            {
                // ReadingPanel1 is shown whatever meter is saved, but the menu check still follows
                // the saved name. So a saved 69352 meter shows ReadingPanel1 with
                // GaugeSettingsItem2 checked.
                ReadingPanel1.BringToFront();
                string meter = VersionText;
                if (meter == EmbeddedStrings.ReadString(69339))
                    GaugeSettingsItem1.Checked = true;
                else if (meter == EmbeddedStrings.ReadString(69352))
                    GaugeSettingsItem2.Checked = true;
                else if (meter == EmbeddedStrings.ReadString(69372))
                    GaugeSettingsItem3.Checked = true;
                else if (meter == EmbeddedStrings.ReadString(69379))
                    GaugeSettingsItem4.Checked = true;
                else if (meter == EmbeddedStrings.ReadString(69363))
                    GaugeSettingsItem5.Checked = true;
                else if (meter == EmbeddedStrings.ReadString(69386))
                    GaugeSettingsItem6.Checked = true;
                else if (meter == EmbeddedStrings.ReadString(69391))
                    GaugeSettingsItem7.Checked = true;
            }

            // The right meter chain has no case for the 69339 name, so that value, like any
            // unknown one, leaves the gauge panels and their menu items untouched.
            string rightMeter = primaryReadCode;
            if (rightMeter == EmbeddedStrings.ReadString(69352))
            {
                GaugePanel3.BringToFront();
                LogClearItem.Checked = true;
            }
            else if (rightMeter == EmbeddedStrings.ReadString(69372))
            {
                GaugePanel5.BringToFront();
                LogExportItem.Checked = true;
            }
            else if (rightMeter == EmbeddedStrings.ReadString(69379))
            {
                GaugePanel4.BringToFront();
                LogFilterItem.Checked = true;
            }
            else if (rightMeter == EmbeddedStrings.ReadString(69363))
            {
                GaugePanel1.BringToFront();
                LogSearchItem.Checked = true;
            }
            else if (rightMeter == EmbeddedStrings.ReadString(69386))
            {
                TrendPanel.BringToFront();
                ViewMenuItem.Checked = true;
            }
            else if (rightMeter == EmbeddedStrings.ReadString(69391))
            {
                GaugePanel2.BringToFront();
                FileMenuItem.Checked = true;
            }

            // Selects one character at cursorIndex and gives the frequency box focus, so the box
            // opens with that digit highlighted.
            frequencyBox.SelectionStart = cursorIndex;
            frequencyBox.SelectionLength = 1;
            frequencyBox.Focus();
        }

        /// <summary>
        /// For one connection type the value goes only to TransmitState.PrimaryGain, with no radio
        /// command, tooltip or speech.
        /// </summary>
        private void OnVolumeScroll(object sender, ScrollEventArgs e)
        {
            // For the matching connection type, the slider value is stored as PrimaryGain and
            // nothing else happens.
            if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021)) TransmitState.PrimaryGain = ColorSlider1.Value;
            else
            {
                // Pads to at least three digits, so 7 becomes "007". A value above 999 keeps all
                // its digits because PadLeft never truncates.
                string level = ColorSlider1.Value.ToString(); level = level.PadLeft(3, '0');
                // Builds prefix, padded level and the 18086 terminator that every slider command
                // here shares, and sends it with the flag set to true.
                radioLink.SendCommand(EmbeddedStrings.ReadString(75475) + level + EmbeddedStrings.ReadString(18086), true);
                // agAudio keeps the command without its terminator, so a level of 42 is stored as
                // the prefix followed by "042".
                agAudio = EmbeddedStrings.ReadString(75475) + level;
                sliderToolTip.SetToolTip(ColorSlider1, Convert.ToString(ColorSlider1.Value));

                // Speech comes after the send and the tooltip update, so it cannot delay the
                // command.
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(75482) + Convert.ToString(ColorSlider1.Value));
                }
            }
        }

        /// <summary>
        /// Same send, cache and speak sequence as the volume slider, using the 75507 prefix,
        /// caching in rgRFGain and reading ColorSlider2.
        /// </summary>
        private void OnRfGainScroll(object sender, ScrollEventArgs e)
        {
            string level = ColorSlider2.Value.ToString(); level = level.PadLeft(3, '0');
            radioLink.SendCommand(EmbeddedStrings.ReadString(75507) + level + EmbeddedStrings.ReadString(18086), true);
            // The cached text and the sent command share the same padded level, since both are
            // built from one level variable.
            rgRFGain = EmbeddedStrings.ReadString(75507) + level; sliderToolTip.SetToolTip(ColorSlider2, Convert.ToString(ColorSlider2.Value));

            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136522) + Convert.ToString(ColorSlider2.Value));
            }
        }

        /// <summary>
        /// Pads the value separately for the command and for sqSquelch. Both read
        /// ColorSlider3.Value, so they match unless the value changes between the two reads.
        /// </summary>
        private void OnSquelchScroll2(object sender, ScrollEventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(75514) + Convert.ToString(ColorSlider3.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
            sqSquelch = EmbeddedStrings.ReadString(75514) + Convert.ToString(ColorSlider3.Value).PadLeft(3, '0'); sliderToolTip.SetToolTip(ColorSlider3, Convert.ToString(ColorSlider3.Value));

            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136541) + Convert.ToString(ColorSlider3.Value));
            }
        }

        /// <summary>
        /// Sends the 52227 power command and caches it in pcRequestPowerOut. The SendCommand return
        /// value is kept in reply but not read afterwards.
        /// </summary>
        private void OnPowerOutScroll(object sender, ScrollEventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + Convert.ToString(ColorSlider4.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
            pcRequestPowerOut = EmbeddedStrings.ReadString(52227) + Convert.ToString(ColorSlider4.Value).PadLeft(3, '0'); sliderToolTip.SetToolTip(ColorSlider4, Convert.ToString(ColorSlider4.Value));

            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                // The spoken text puts the value between two embedded strings, unlike the other
                // sliders, which speak only a prefix and the value.
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136572) + Convert.ToString(ColorSlider4.Value) + EmbeddedStrings.ReadString(136593));
            }
        }

        /// <summary>
        /// Acts only when mdCached matches neither of two embedded strings. Otherwise the slider
        /// moves with no command sent and no change to mgMicGain or the tooltip.
        /// </summary>
        private void OnMicGainScroll(object sender, ScrollEventArgs e)
        {
            // A null mdCached differs from both strings, so it lets the command through.
            if (mdCached != EmbeddedStrings.ReadString(69500) && mdCached != EmbeddedStrings.ReadString(69536))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52059) + Convert.ToString(micGainSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                mgMicGain = EmbeddedStrings.ReadString(52059) + Convert.ToString(micGainSlider.Value).PadLeft(3, '0'); sliderToolTip.SetToolTip(micGainSlider, Convert.ToString(micGainSlider.Value));

                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136606) + Convert.ToString(micGainSlider.Value));
                }
            }
        }

        /// <summary>
        /// Any exception from the send, the tooltip or the speech is caught and dropped here. If
        /// the send throws, mlMonitorLevel and the tooltip keep their earlier values.
        /// </summary>
        private void OnMonitorLevelScroll(object sender, ScrollEventArgs e)
        {
            try
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75521) + Convert.ToString(monitorLevelSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                mlMonitorLevel = EmbeddedStrings.ReadString(75521) + Convert.ToString(monitorLevelSlider.Value).PadLeft(3, '0'); sliderToolTip.SetToolTip(monitorLevelSlider, Convert.ToString(monitorLevelSlider.Value));

                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136625) + Convert.ToString(monitorLevelSlider.Value));
                }
            }
            catch (Exception) { }
        }
    }
}

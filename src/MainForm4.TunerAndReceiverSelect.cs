/*
 * Drives a connected radio from button clicks by sending command strings through
 * radioLink.SendCommand, choosing each string by CurrentMode, IsMuted and IsCompact. The controls
 * themselves hold on/off state: actionButton's Text decides whether the tuner counts as on or off,
 * and optionButton's ForeColor decides which preamp command goes out next. Code that relabels or
 * recolours these buttons elsewhere therefore changes what the next click sends. The two tab
 * handlers switch between receive and transmit setups by sending fixed command sequences in order,
 * and they write IsCompact, which HandleOptionClick reads. When Settings.Default.SpeechEnable is
 * true, most handlers cancel any speech in progress and then announce the new state.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        private void HandleFormLoad2(object sender, EventArgs e)
        {
            /* Nothing happens */
        }

        /// <summary>
        /// Toggles the tuner using actionButton.Text as the current state. IsMuted picks between
        /// two command pairs: AC001/AC000 when false, AC111/AC100 when true. Only the exact text
        /// "ATU OFF" counts as off, so any other text, including an empty one, takes the turn-off
        /// branch.
        /// </summary>
        private void HandleActionClick(object sender, EventArgs e)
        {
            if (IsMuted == false)
            {   // first test is current state of ATU
                if (actionButton.Text == "ATU OFF")
                {
                    string output = radioLink.SendCommand("AC001", true);   // give the code to turn it on
                    // The reply in output is not inspected, so the button is relabelled right
                    // after the send, and the next click reads this new text as the current state.
                    actionButton.Text = "ATU ON";
                    // On is drawn with inactiveColor and Popup style, off with activeColor and
                    // Standard style; HandleOptionClick uses the same pairing.
                    actionButton.ForeColor = inactiveColor;
                    actionButton.FlatStyle = FlatStyle.Popup;
                    AntennaTuner = "ON";
                    if (Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("ATU ON");
                    }
                }
                else
                {
                    string output = radioLink.SendCommand("AC000", true);  // tell it to turn off
                    actionButton.Text = "ATU OFF";
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = FlatStyle.Standard;
                    AntennaTuner = "OFF";
                    if (Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("ATU OFF");
                    }
                }
            }
            else
            {   // first test is current state of ATU
                if (actionButton.Text == "ATU OFF")
                {
                    string output = radioLink.SendCommand("AC111", true);   // give the code to turn it on
                    actionButton.Text = "ATU ON";
                    actionButton.ForeColor = inactiveColor;
                    actionButton.FlatStyle = FlatStyle.Popup;
                    // AntennaTuner becomes "A" here instead of "ON", so the value stored for an
                    // enabled tuner depends on IsMuted at the time of the click.
                    AntennaTuner = "A";
                    if (Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("ATU ON");
                    }
                }
                else
                {
                    string output = radioLink.SendCommand("AC100", true);  // tell it to turn off
                    actionButton.Text = "ATU OFF";
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = FlatStyle.Standard;
                    AntennaTuner = "OFF";
                    if (Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("ATU OFF");
                    }
                }
            }
        }

        /// <summary>
        /// Sends a one-shot tune command, but only while actionButton reads "ATU OFF"; with any
        /// other text the click does nothing. The command depends on mode: any mode other than
        /// FT857 sends AC902;, FT857 with IsMuted false sends AC002;, and FT857 with IsMuted true
        /// sends AC102;.
        /// </summary>
        private void HandleAlertClick(object sender, EventArgs e)
        {
            if (CurrentMode != "FT857")
            {
                if (actionButton.Text == "ATU OFF")
                {
                    string output = radioLink.SendCommand("AC902;", true);   // Tuner right now
                    // Flashes the button: Update forces a synchronous repaint in activeColor
                    // before the colour is set back to inactiveColor. Without Update, both colour
                    // changes would be folded into one later paint and no flash would appear.
                    alertButton.ForeColor = activeColor;
                    alertButton.Update();
                    alertButton.ForeColor = inactiveColor;
                    if (Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("Tune");
                    }
                }
            }
            else
            {
                if (IsMuted == false)
                {
                    if (actionButton.Text == "ATU OFF")
                    {
                        string output = radioLink.SendCommand("AC002;", true);   // Tuner right now
                        alertButton.ForeColor = activeColor;
                        alertButton.Update();
                        alertButton.ForeColor = inactiveColor;

                        if (Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Tune");
                        }
                    }
                }
                else
                {
                    if (actionButton.Text == "ATU OFF")
                    {
                        string output = radioLink.SendCommand("AC102;", true);   // Tuner right now
                        alertButton.ForeColor = activeColor;
                        alertButton.Update();
                        alertButton.ForeColor = inactiveColor;

                        if (Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Tune");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the preamp using optionButton.ForeColor as the stored state. activeColor means
        /// off, so the click sends the on command and switches to inactiveColor; any other colour
        /// takes the off branch.
        /// </summary>
        private void HandleOptionClick(object sender, EventArgs e)
        {                           //button for preamp

            if (CurrentMode == "FT2000" || CurrentMode == "FT891")
            {
                if (optionButton.ForeColor == activeColor) //  ON as preamp is currently off
                {
                    optionButton.ForeColor = inactiveColor;
                    optionButton.FlatStyle = FlatStyle.Popup;
                    string output = radioLink.SendCommand("PA01;", true);
                }
                else
                {
                    optionButton.ForeColor = activeColor;
                    optionButton.FlatStyle = FlatStyle.Standard;
                    string output = radioLink.SendCommand("PA00;", true);
                }
            }
            else
            {
                // IsCompact is written by HandleTabOneClick and HandleTabTwoClick, so the command
                // width sent here depends on which setup ran last. Compact mode sends the
                // three-digit PA001;/PA000; forms.
                if (IsCompact == false)
                {
                    if (optionButton.ForeColor == activeColor) //  ON as preamp is currently off
                    {
                        optionButton.ForeColor = inactiveColor;
                        optionButton.FlatStyle = FlatStyle.Popup;
                        string output = radioLink.SendCommand("PA01;", true);
                    }
                    else
                    {
                        optionButton.ForeColor = activeColor;
                        optionButton.FlatStyle = FlatStyle.Standard;
                        string output = radioLink.SendCommand("PA00;", true);
                    }
                }
                else  
                {
                    if (optionButton.ForeColor == activeColor) //  ON as preamp is currently off
                    {
                        optionButton.ForeColor = inactiveColor;
                        optionButton.FlatStyle = FlatStyle.Popup;
                        string output = radioLink.SendCommand("PA001;", true);
                    }
                    else
                    {
                        optionButton.ForeColor = activeColor;
                        optionButton.FlatStyle = FlatStyle.Standard;
                        string output = radioLink.SendCommand("PA000;", true);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the receive setup. It marks tabTwoButton as the selectable tab, clears IsCompact
        /// and sends a fixed command sequence that starts with TX0;.
        /// </summary>
        private void HandleTabOneClick(object sender, EventArgs e)
        {   // This is RX function
            tabTwoButton.ForeColor = activeColor;
            tabOneButton.ForeColor = inactiveColor;

            // FT2000 and FT891 get a short sequence. Every other mode first refreshes the status
            // labels and then sends a longer list.
            if (CurrentMode == "FT2000" || CurrentMode == "FT891")
            {
                IsCompact = false;
                string output = radioLink.SendCommand("TX0;", true);  // Get into RX
                frFunctionRX = "RX";
                radioLink.SendCommand("CF00;", true);
                radioLink.SendCommand("MF000;", true);
                string output1 = radioLink.SendCommand("PA00;", true);   // PRE-AMP is turned OFF
                string output2 = radioLink.SendCommand("AG0255;", true);
            }
            else
            {
                UpdateStatusLabels(false);
                IsCompact = false;
                string output = radioLink.SendCommand("TX0;", true);
                frFunctionRX = "RX";
                string output1 = radioLink.SendCommand("CF00;", true);
                string output2 = radioLink.SendCommand("PA0;", true);
                string output3 = radioLink.SendCommand("MF012;", true);
                string output4 = radioLink.SendCommand("MD00;", true);
                string output5 = radioLink.SendCommand("EX020101000;", true);
                string output6 = radioLink.SendCommand("EX080202001;", true);
                string output7 = radioLink.SendCommand("PA00;", true);
                string output8 = radioLink.SendCommand("AG0255;", true);
                // For FT857, PA000; and PC001; go out after the common list, so they are the last
                // commands sent.
                if (CurrentMode == "FT857")
                {
                    string output9 = radioLink.SendCommand("PA000;", true);
                    string output10 = radioLink.SendCommand("PC001;", true);
                }
            }

            // The RX announcement runs for every mode, after all commands have been sent.
            if (Settings.Default.SpeechEnable == true)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("RX");
            }
        }

        /// <summary>
        /// Applies the transmit setup. The mode cases are checked in order: FT450, then
        /// FT891/FT2000, then any other mode while isConnected, and finally the rest. The colour
        /// and style of both tab buttons are set before any command is sent.
        /// </summary>
        private void HandleTabTwoClick(object sender, EventArgs e)
        {

            tabOneButton.ForeColor = activeColor;
            tabOneButton.FlatStyle = FlatStyle.Standard;
            tabTwoButton.ForeColor = inactiveColor;
            tabTwoButton.FlatStyle = FlatStyle.Popup;

            if (CurrentMode == "FT450")
            {
                string output = radioLink.SendCommand("TX05;", true); 
                // Only the FT450 case toggles IsCompact instead of setting it true, so two clicks
                // in that mode bring it back to false.
                if (IsCompact)  //toggle
                    IsCompact = false;
                else
                    IsCompact = true;
                // FT450 is the only case that calls BuildFrequencyCommands, and it runs after
                // IsCompact has already changed.
                BuildFrequencyCommands(); 
                NoiseToggleButton.ForeColor = inactiveColor;

            }
            else if (CurrentMode == "FT891" || CurrentMode == "FT2000")  
            {
                IsCompact = true;
                string output = radioLink.SendCommand("TX2;", true);
                // frFunctionRX is set to "TX" only in this branch. The other transmit cases leave
                // whatever value was last written, which may still be "RX".
                frFunctionRX = "TX";
                radioLink.SendCommand("CF11;", true);
                string output1 = radioLink.SendCommand("PA0;", true);
                string output2 = radioLink.SendCommand("MF012;", true);
                radioLink.SendCommand("MF000;", true);
                string output3 = radioLink.SendCommand("MF012;", true);
                string output4 = radioLink.SendCommand("PA00;", true);
                string output5 = radioLink.SendCommand("AG0255;", true);
            }
            else if (isConnected)
            {
                IsCompact = true;
                // For FT857, TX3; is sent before TX1; and again after MD00;, so that mode receives
                // it twice around the rest of the sequence.
                if (CurrentMode == "FT857")
                {
                    string output = radioLink.SendCommand("TX3;", true);
                }
                string outputA = radioLink.SendCommand("TX1;", true);
                string output1 = radioLink.SendCommand("CF11;", true);
                radioLink.SendCommand("MF012;", true);
                radioLink.SendCommand("MF012;", true);
                string output2 = radioLink.SendCommand("MD00;", true);
                string output3 = radioLink.SendCommand("TX3;", true);
                string output4 = radioLink.SendCommand("PC100;", true);
                string output5 = radioLink.SendCommand("PC005;", true);

                // FT857 also gets PB003; and BP111000; after the two PC power commands.
                if (CurrentMode == "FT857")
                {
                    string output8 = radioLink.SendCommand("PB003;", true);
                    radioLink.SendCommand("BP111000;", true);
                }
                // Speech runs only in the last two cases, so clicks in FT450, FT891 or FT2000 mode
                // make no announcement.
                if (Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak("TX satte");
                }
            }
            else
            {
                // Reached when the mode is none of FT450, FT891 or FT2000 and isConnected is
                // false. Commands are still sent through radioLink, and this sequence uses EX and
                // SH commands in place of the PC ones.
                IsCompact = true;
                string output = radioLink.SendCommand("TX1;", true);
                string output1 = radioLink.SendCommand("CF11;", true);
                string output2 = radioLink.SendCommand("MF012;", true);
                radioLink.SendCommand("MF012;", true);
                string output3 = radioLink.SendCommand("MD00;", true);
                string output4 = radioLink.SendCommand("EX080201000;", true);
                radioLink.SendCommand("SH0311;", true);
                string output5 = radioLink.SendCommand("SH0003;", true);
                string output6 = radioLink.SendCommand("TX3;", true);
                if (Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak("TX satte");
                }
            }
        }
    }
}

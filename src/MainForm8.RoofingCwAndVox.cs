/*
 * Handles the events that set the radio's roofing filter, CW side tone (QSK), keyer and VOX, and
 * opens or closes a CW memory popup. Each handler sends a command string through radioLink and
 * records the new setting as text in a field such as rfRoofingFilter, cwSideTone, krKeyer or
 * voxStatus. The roofing-filter handlers share one three-way split. When isSecondaryMode is false,
 * or CurrentMode is "YSK-70", "C4FM DN" or "FT-70DR", they use the main command and
 * rfRoofingFilter; otherwise they use the SUB_ command and rfSubRoofingFilter. The toggles read a
 * button's ForeColor as their current on/off state, and spoken feedback calls CancelSpeech before
 * Speak so the new message replaces one still playing.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Sets the roofing filter to off through the shared three-way split. Only the first branch
        /// speaks, and it returns before speaking when CurrentMode contains "Standby". The field is
        /// updated whatever reply comes back.
        /// </summary>
        private void OnRoofingFilterChanged(object sender, EventArgs e)
        {
            if (!isSecondaryMode)
            {
                string reply = radioLink.SendCommand("RF_ROOFING_FILTER", true);
                rfRoofingFilter = "Off";
                if (CurrentMode.Contains("Standby"))
                    return;
                if (Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak("Roofing Filter now off.");
                }
            }
            else if (CurrentMode == "YSK-70" || CurrentMode == "C4FM DN" ||
                     CurrentMode == "FT-70DR")
            {
                string reply = radioLink.SendCommand("RF_ROOFING_FILTER", true);
                rfRoofingFilter = "Off";
            }
            else
            {
                string reply = radioLink.SendCommand("SUB_RF_ROOFING_FILTER", true);
                rfSubRoofingFilter = "Off";
            }
        }

        /// <summary>
        /// Selects the 15 kHz roofing filter. Unlike its sibling handlers, it has no "Standby"
        /// check, and the speech block after the branches runs for every branch, the sub-receiver
        /// path included.
        /// </summary>
        private void OnRoofingFilterMenuClick(object sender, EventArgs e)
        {
            if (!isSecondaryMode)
            {
                radioLink.SendCommand("RF_ROOFING_FILTER_15kHz", true);
                rfRoofingFilter = "15 kHz";
            }
            else if (CurrentMode == "YSK-70" || CurrentMode == "C4FM DN" ||
                     CurrentMode == "FT-70DR")
            {
                string reply = radioLink.SendCommand(
                    "RF_ROOFING_FILTER_15kHz", true);
                rfRoofingFilter = "15 kHz";
                // This branch speaks even when SpeechEnable is off. With speech on, the closing
                // block cancels this message and speaks its own.
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("Roofing Filter now 15 kilohertz.");
            }
            else
            {
                string reply = radioLink.SendCommand(
                    "SUB_RF_ROOFING_FILTER_15kHz", true);
                rfSubRoofingFilter = "15 kHz";
            }

            // The text depends only on CurrentMode: "FT-70DR" gets the "YSK-70" prefix, and every
            // other mode gets the plain message.
            if (Settings.Default.SpeechEnable)
            {
                if (CurrentMode == "FT-70DR")
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(
                        "YSK-70 Roofing Filter now 15 kilohertz.");
                }
                else
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak("Roofing Filter now 15 kilohertz.");
                }
            }
        }

        /// <summary>
        /// Selects the 50 kHz roofing filter with the same shape as the off handler. It speaks only
        /// when isSecondaryMode is false and CurrentMode does not contain "Standby".
        /// </summary>
        private void OnRoofingSubFilterChanged(object sender, EventArgs e)
        {
            if (!isSecondaryMode)
            {
                string reply = radioLink.SendCommand(
                    "RF_ROOFING_FILTER_50kHz", true);
                rfRoofingFilter = "50 kHz";
                if (CurrentMode.Contains("Standby"))
                    return;
                if (Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(
                        "Roofing Filter now 50 kilohertz.");
                }
            }
            else if (CurrentMode == "YSK-70" || CurrentMode == "C4FM DN" ||
                     CurrentMode == "FT-70DR")
            {
                string reply = radioLink.SendCommand(
                    "RF_ROOFING_FILTER_50kHz", true);
                rfRoofingFilter = "50 kHz";
            }
            else
            {
                string reply = radioLink.SendCommand(
                    "SUB_RF_ROOFING_FILTER_50kHz", true);
                rfSubRoofingFilter = "50 kHz";
            }
        }

        /// <summary>
        /// Selects the 6 kHz roofing filter, but only when the relevant cached mode is none of
        /// "CW-U", "CW-L", "CWR" or "CWL". In a CW mode nothing is sent, and the stored filter text
        /// keeps its previous value.
        /// </summary>
        private void OnRoofingMdCacheChanged(object sender, EventArgs e)
        {
            if (!isSecondaryMode)
            {
                if (mdCached != "CW-U" && mdCached != "CW-L" && mdCached != "CWR" && mdCached != "CWL")
                {
                    radioLink.SendCommand("RF_ROOFING_FILTER_6kHz", true);
                    rfRoofingFilter = "6 kHz";
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(
                            "Roofing Filter now 6 kilohertz.");
                    }
                }
            }
            else if (CurrentMode == "YSK-70" || CurrentMode == "C4FM DN" ||
                     CurrentMode == "FT-70DR")
            {
                if (mdCached != "CW-U" && mdCached != "CW-L" && mdCached != "CWR" && mdCached != "CWL")
                {
                    radioLink.SendCommand("RF_ROOFING_FILTER_6kHz", true);
                    rfRoofingFilter = "6 kHz";
                }
            }
            else if (mdSubCached != "CW-U" && mdSubCached != "CW-L" && mdSubCached != "CWR" && mdSubCached != "CWL")
            {
                radioLink.SendCommand("SUB_RF_ROOFING_FILTER_6kHz", true);
                rfSubRoofingFilter = "6 kHz";
            }
        }

        /// <summary>
        /// Toggles QSK, and acts only when mdCached is "CW-U" or "CW-L". The five listed models add
        /// a special case when the button text is "QSK OFF". Otherwise an active ForeColor means
        /// QSK is off: the click sends "KY 1", dims the button and records "QSK ON", while the
        /// opposite click sends "KY 0" and records "QSK OFF".
        /// </summary>
        private void OnSideToneClick(object sender, EventArgs e)
        {
            if (CurrentMode == "YSK-70" || CurrentMode == "C4FM DN" ||
                CurrentMode == "FT-70DR" || CurrentMode == "FT-891" ||
                CurrentMode == "FT-857")
            {
                if (mdCached == "CW-U" || mdCached == "CW-L")
                {
                    // The text test is checked before the color, so while the button reads "QSK
                    // OFF" these models never reach the on/off toggle below. This path only
                    // flashes the button and leaves cwSideTone unchanged.
                    if (ChannelButton.Text == "QSK OFF")
                    {
                        ChannelButton.ForeColor = activeColor;
                        string reply = radioLink.SendCommand("KY", true);
                        // Blocks the UI thread for 200 ms between the two color changes, so the
                        // form handles no other events during that time.
                        System.Threading.Thread.Sleep(200);
                        ChannelButton.ForeColor = inactiveColor;
                        ChannelButton.FlatStyle = FlatStyle.Popup;
                    }
                    else if (ChannelButton.ForeColor == activeColor)
                    {
                        string reply = radioLink.SendCommand("KY 1", true);
                        ChannelButton.ForeColor = inactiveColor;
                        ChannelButton.FlatStyle = FlatStyle.Popup;
                        cwSideTone = "QSK ON";
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Continuous cue on.");
                        }
                    }
                    else
                    {
                        string reply = radioLink.SendCommand("KY 0", true);
                        ChannelButton.ForeColor = activeColor;
                        ChannelButton.FlatStyle = FlatStyle.Standard;
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("Continuous cue off.");
                        }

                        cwSideTone = "QSK OFF";
                    }
                }
            }
            else if (mdCached == "CW-U" || mdCached == "CW-L")
            {
                if (ChannelButton.ForeColor == activeColor)
                {
                    string reply = radioLink.SendCommand("KY 1", true);
                    ChannelButton.ForeColor = inactiveColor;
                    ChannelButton.FlatStyle = FlatStyle.Popup;
                    cwSideTone = "QSK ON";
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("Continuous cue on.");
                    }
                }
                else
                {
                    string reply = radioLink.SendCommand("KY 0", true);
                    ChannelButton.ForeColor = activeColor;
                    ChannelButton.FlatStyle = FlatStyle.Standard;
                    cwSideTone = "QSK OFF";
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("Continuous cue off.");
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the internal keyer only in "CW-U" or "CW-L" mode. As with QSK, an active
        /// ForeColor stands for keyer off, so clicking it sends "KR 1". No speech is produced here.
        /// </summary>
        private void OnKeyerClick(object sender, EventArgs e)
        {
            if (mdCached == "CW-U" || mdCached == "CW-L")
            {
                if (keyerButton.ForeColor == activeColor)
                {
                    string reply = radioLink.SendCommand("KR 1", true);
                    keyerButton.ForeColor = inactiveColor;
                    keyerButton.FlatStyle = FlatStyle.Popup;
                    krKeyer = "Internal Keyer ON";
                }
                else
                {
                    string reply = radioLink.SendCommand("KR 0", true);
                    keyerButton.ForeColor = activeColor;
                    keyerButton.FlatStyle = FlatStyle.Standard;
                    krKeyer = "Internal Keyer OFF";
                }
            }
        }

        /// <summary>
        /// IsCommandPending doubles as the open flag for the CW memory popup. The first call
        /// creates a new CwMemoryForm owned by this form, keeps it in popupForm and shows it
        /// modelessly. The next call closes that stored form and clears the flag, so popupForm and
        /// the flag must change together.
        /// </summary>
        private void TogglePopup(object sender, EventArgs e)
        {
            if (!IsCommandPending)
            {
                Form memoryForm = new CwMemoryForm(this);
                popupForm = memoryForm;
                popupForm.Show(this);
                IsCommandPending = true;
            }
            else
            {
                popupForm.Close();
                IsCommandPending = false;
            }
        }

        /// <summary>
        /// Toggles VOX only when mdCached is one of the six listed modes, and ignores the click in
        /// any other mode. Here the inactive color means VOX is off, the reverse of the QSK and
        /// keyer buttons. The click therefore sends "VX 1" and marks the button active.
        /// </summary>
        private void OnVoxClick(object sender, EventArgs e)
        {
            if (mdCached == "USB" || mdCached == "LSB" || mdCached == "CW-U" || mdCached == "CW-L" || mdCached == "FM" ||
                mdCached == "WFM")
            {
                if (voxButton.ForeColor == inactiveColor)
                {
                    radioLink.SendCommand("VX 1", true);
                    voxButton.ForeColor = activeColor;
                    voxButton.FlatStyle = FlatStyle.Standard;
                    voxStatus = "VOX ON";
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("VOX is on.");
                    }
                }
                else
                {
                    string reply = radioLink.SendCommand("VX 0", true);
                    voxButton.ForeColor = inactiveColor;
                    voxButton.FlatStyle = FlatStyle.Popup;
                    voxStatus = "VOX OFF";
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("VOX is off.");
                    }
                }
            }
        }
    }
}

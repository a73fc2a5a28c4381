/*
 * Click handlers for the radio's roofing filter, CW side tone, keyer, CW memory window, VOX and
 * clarifier controls. Each handler checks the cached operating mode (mdCached, mdSubCached) and
 * CurrentMode to decide whether to act and which command string to send through
 * radioLink.SendCommand. It then restyles the button and stores "ON" or "OFF" in a matching status
 * field. A button's ForeColor, compared with activeColor and inactiveColor, serves as its on/off
 * state, so the next click reads it to choose the opposite command.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Media;
using System.Net.Sockets;
using System.Data.SQLite;
using Newtonsoft.Json;
using ElmeLix.Properties;
using ColorSlider;
using System.Drawing.Drawing2D;
using RadioControl;

namespace RadioControl {
	public partial class MainForm4 : Form, IRecordStore {
        /// <summary>
        /// Sends a roofing filter command and clears the cached filter text for either the main or
        /// the sub receiver. The reply from SendCommand is kept only in a local variable.
        /// </summary>
        void UpdateRoofingFilter(object sender, EventArgs e) {
            if (!IsCompact) {
                if ((mdCached != "FM") || (mdCached != "AM") || (mdCached != "C4FM") || (mdCached != "DIG")) {
                    // Outside compact layout, only the main receiver is addressed, using "RF;" and
                    // rfRoofingFilter.
                    String ra = radioLink.SendCommand("RF;", true);
                    rfRoofingFilter = "";
                }
            }
            else {
                // In compact layout, GEN and HFDG work on the main receiver. Every other
                // CurrentMode uses the "$" form of the command and the sub receiver's cached mode
                // and field.
                if ((CurrentMode == "GEN")||(CurrentMode=="HFDG")) {
                    if ((mdCached != "FM") || (mdCached != "AM") || (mdCached != "C4FM") || (mdCached != "DIG")) {
                        String rb = radioLink.SendCommand("RF;", true);
                        rfRoofingFilter = "";
                    }
                }
                else {
                    if ((mdSubCached != "FM") || (mdSubCached != "AM") || (mdSubCached != "C4FM") || (mdSubCached != "DIG")) {
                        String rc = radioLink.SendCommand("RF$;", true);
                        rfSubRoofingFilter = "";
                    }
                }
            }
        }

        /// <summary>
        /// In the first group of modes, a button whose Text is "ON" takes a separate path that
        /// sends "CW0;". All other cases flip the side tone between "CW7;" and "CW8;" based on the
        /// button colour. In both groups, nothing happens unless the cached mode is FM or NFM.
        /// </summary>
        void ToggleSideTone(object sender, EventArgs e) {
            // Three of the accepted modes are read from EmbeddedStrings by number and are compared
            // as they stand.
            if (CurrentMode == "GEN" || CurrentMode == "HFDG" || CurrentMode == EmbeddedStrings.ReadString(54332) || CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328)) {
                if ((mdCached == "FM") || (mdCached == "NFM")) {
                    if (toggleButton.Text == "ON") {
                        toggleButton.ForeColor = activeColor;
                        radioLink.SendCommand("CW0;", true); //side tone off
                        // The button is set to activeColor, held there for 200 ms on the calling
                        // thread, then set back to inactiveColor. This leaves it in the same style
                        // as the "CW7;" path.
                        Thread.Sleep(200);
                        toggleButton.ForeColor = inactiveColor;
                        toggleButton.FlatStyle = FlatStyle.Popup;
                    }
                    else {
                        // An active-coloured button sends "CW7;", records "ON" and switches to the
                        // inactive style. The inactive style then makes the next click take the
                        // "CW8;" branch.
                        if (toggleButton.ForeColor == activeColor) {
                            radioLink.SendCommand("CW7;", true);
                            toggleButton.ForeColor = inactiveColor;
                            toggleButton.FlatStyle = FlatStyle.Popup;
                            cwSideTone = "ON";
                        }
                        else {
                            radioLink.SendCommand("CW8;", true);
                            toggleButton.ForeColor = activeColor;
                            toggleButton.FlatStyle = FlatStyle.Standard;
                            cwSideTone = "OFF";
                        }
                    }
                }
            }
            else {
                // Same colour-driven flip as above, for modes outside the first group. Here the
                // button Text is not checked.
                if ((mdCached == "FM") || (mdCached == "NFM")) {
                    if (toggleButton.ForeColor == activeColor) {
                        String bm = radioLink.SendCommand("CW7;", true);
                        toggleButton.ForeColor = inactiveColor;
                        toggleButton.FlatStyle = FlatStyle.Popup;
                        cwSideTone = "ON";
                    }
                    else {
                        String bq = radioLink.SendCommand("CW8;", true);
                        toggleButton.ForeColor = activeColor;
                        toggleButton.FlatStyle = FlatStyle.Standard;
                        cwSideTone = "OFF";
                    }
                }
            }
        }

        /// <summary>
        /// Flips the keyer with "KR1;" or "KR0;", but only when the cached mode is FM or NFM. As
        /// with the side tone, an active-coloured button leads to "ON" and the inactive style.
        /// </summary>
        void ToggleKeyer(object sender, EventArgs e) {
            if ((mdCached == "FM") || (mdCached == "NFM")) {
                if (keyerButton.ForeColor == activeColor) {
                    String ae = radioLink.SendCommand("KR1;", true); //keyer on
                    keyerButton.ForeColor = inactiveColor;
                    keyerButton.FlatStyle = FlatStyle.Popup;
                    krKeyer = "ON";
                }
                else {
                    String ai = radioLink.SendCommand("KR0;", true); //keyer off
                    keyerButton.ForeColor = activeColor;
                    keyerButton.FlatStyle = FlatStyle.Standard;
                    krKeyer = "OFF";
                }
            }
        }

        /// <summary>
        /// IsPowerOn is used here as the open/closed flag for the CW memory window. Each click
        /// either creates and shows a new window or closes the one held in cwMemoryForm.
        /// </summary>
        void TogglePopup(object sender, EventArgs e) {
            if (!IsPowerOn) //if the form is not open
            {
                // The window gets this form in its constructor and is shown modeless as an owned
                // window, so the main form stays usable.
                Form m = new CwMemoryForm(this); //create object
                cwMemoryForm = m;
                cwMemoryForm.Show(this);//open form
                IsPowerOn = true; // set bool true
            }
            else//if window is open
            {
                // Closing does not null cwMemoryForm. The next open click replaces it with a new
                // instance.
                cwMemoryForm.Close();//close it
                IsPowerOn = false; //set bool false
            }
        }

        /// <summary>
        /// VOX can be switched only in LSB, USB, FM, AM, C4FM and DIG. In any other mode the click
        /// does nothing.
        /// </summary>
        void ToggleVox(object sender, EventArgs e) {
            if ((mdCached == "LSB" || mdCached == "USB" || mdCached == "FM" || mdCached == "AM" || mdCached == "C4FM" || mdCached == "DIG")) {
                // An inactive-coloured button sends "VX1;" and shows the active style. Otherwise
                // "VX0;" is sent and the inactive style is restored.
                if (voxButton.ForeColor == inactiveColor) {
                    String au = radioLink.SendCommand("VX1;", true);
                    voxButton.ForeColor = activeColor;
                    voxButton.FlatStyle = FlatStyle.Standard;
                    voxStatus = "ON";
                }
                else {
                    String ay = radioLink.SendCommand("VX0;", true);
                    voxButton.ForeColor = inactiveColor;
                    voxButton.FlatStyle = FlatStyle.Popup;
                    voxStatus = "OFF";
                }
            }
        }

        /// <summary>
        /// Turns the clarifier on or off, updates rtButton and rtClarifierStatus, enables or
        /// disables clarifierSlider, and speaks the new state when Settings.Default.SpeechEnable is
        /// set.
        /// </summary>
        void UpdateClarifier(object sender, EventArgs e) {
            //toggle clarifier on and off here

            if (CurrentMode == EmbeddedStrings.ReadString(148357)) {
                // The compact and non-compact branches below send the same commands and make the
                // same UI changes.
                if (!IsCompact) {
                    if (rtButton.ForeColor == inactiveColor) {
                        // In this mode, vfoAButton's colour picks the command family. Inactive
                        // sends the RT command, and any other colour sends XT.
                        if (vfoAButton.ForeColor == inactiveColor) {
                            radioLink.SendCommand("RT1;", true);
                        }
                        else {
                            String bn = radioLink.SendCommand("XT1;", true);
                        }

                        rtButton.ForeColor = activeColor;
                        rtButton.FlatStyle = FlatStyle.Standard;
                        rtClarifierStatus = "ON";
                        clarifierSlider.Enabled = true;
                        if (Settings.Default.SpeechEnable)
						{
						    // CancelSpeech is called before each Speak call.
						    SpeechAnnouncer.CancelSpeech();
						    SpeechAnnouncer.Speak("Clarifier On");
						}
                    }
                    else {
                        if (vfoAButton.ForeColor == inactiveColor) {
                            String bv = radioLink.SendCommand("RT0;", true);
                        }
                        else {
                            String by = radioLink.SendCommand("XT0;", true);
                        }

                        rtButton.ForeColor = inactiveColor;
                        rtButton.FlatStyle = FlatStyle.Popup;
                        rtClarifierStatus = "OFF";
                        clarifierSlider.Enabled = false;
                        if (Settings.Default.SpeechEnable)
						{
						    SpeechAnnouncer.CancelSpeech();
						    SpeechAnnouncer.Speak("Clarifier Off");
						}
                    }
                }
                else {
                    if (rtButton.ForeColor == inactiveColor) {
                        if (vfoAButton.ForeColor == inactiveColor) {
                            radioLink.SendCommand("RT1;", true);
                        }
                        else {
                            String by = radioLink.SendCommand("XT1;", true);
                        }

                        rtButton.ForeColor = activeColor;
                        rtButton.FlatStyle = FlatStyle.Standard;
                        rtClarifierStatus = "ON";
                        clarifierSlider.Enabled = true;
                        if (Settings.Default.SpeechEnable)
						{
						    SpeechAnnouncer.CancelSpeech();
						    SpeechAnnouncer.Speak("Clarifier On");
						}
                    }
                    else {
                        if (vfoAButton.ForeColor == inactiveColor) {
                            String bv = radioLink.SendCommand("RT0;", true);
                        }
                        else {
                            String by = radioLink.SendCommand("XT0;", true);
                        }

                        rtButton.ForeColor = inactiveColor;
                        rtButton.FlatStyle = FlatStyle.Popup;
                        rtClarifierStatus = "OFF";
                        clarifierSlider.Enabled = false;
                        if (Settings.Default.SpeechEnable)
						{
						    SpeechAnnouncer.CancelSpeech();
						    SpeechAnnouncer.Speak("Clarifier Off");
						}
                    }
                }
            }
            else {
                // In all other modes, only the RT command is sent, whatever the VFO button shows.
                if (rtButton.ForeColor == inactiveColor) {
                    String ce = radioLink.SendCommand("RT1;", true);
                    rtButton.ForeColor = activeColor;
                    rtButton.FlatStyle = FlatStyle.Standard;
                    clarifierSlider.Enabled = true;
                    rtClarifierStatus = "ON";
                    if (Settings.Default.SpeechEnable)
					{
					    SpeechAnnouncer.CancelSpeech();
					    SpeechAnnouncer.Speak("Clarifier On");
					}
                }
                else {
                    String cl = radioLink.SendCommand("RT0;", true);
                    rtButton.ForeColor = inactiveColor;
                    rtButton.FlatStyle = FlatStyle.Popup;
                    rtClarifierStatus = "OFF";
                    // The slider stays enabled while xtClarifierStatus is "ON", because it is
                    // still in use for that setting. For example, with RT turned off and XT on,
                    // the slider remains usable.
                    if (xtClarifierStatus != "ON") {
                        clarifierSlider.Enabled = false;
                    }
                    if (Settings.Default.SpeechEnable)
					{
					    SpeechAnnouncer.CancelSpeech();
					    SpeechAnnouncer.Speak("Clarifier Off");
					}
                }
            }
        }
    }
}

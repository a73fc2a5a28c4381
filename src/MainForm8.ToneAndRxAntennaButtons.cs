/*
 * Handles button, mouse and form-closing events on the main form. Each handler first checks a mode
 * string (mdMode or the static CurrentMode) against entries read from EmbeddedStrings. When it
 * matches, the handler moves a button through a fixed cycle of captions and sends the matching
 * command through radioLink. If speech is enabled in the settings, it also cancels speech and then
 * speaks a new announcement. The caption a button shows serves as its state: the next caption and
 * the command both depend on it, so captions must equal their table entries exactly. The form can
 * only close while CurrentMode is one of a fixed set of entries.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : global::System.Windows.Forms.Form, IRecordStore
    {
        /// <summary>
        /// Compares radioModel against table entries in order and returns the label for the first
        /// match. A null, empty or unmatched model falls through to the default label, entry 11053.
        /// The first branch assigns that same entry, so a match there gives the same result as no
        /// match. For example, a model equal to entry 23438 yields entry 25210. Every comparison
        /// reads the table again.
        /// </summary>
        private string GetModeLabel(string radioModel)
        {
            // Default label, returned when no branch below matches.
            string text = EmbeddedStrings.ReadString(11053);
            if (radioModel == EmbeddedStrings.ReadString(53300))
            {
                text = EmbeddedStrings.ReadString(11053);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23438))
            {
                text = EmbeddedStrings.ReadString(25210);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23443))
            {
                text = EmbeddedStrings.ReadString(25255);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23448))
            {
                text = EmbeddedStrings.ReadString(25300);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23453))
            {
                text = EmbeddedStrings.ReadString(7132);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23458))
            {
                text = EmbeddedStrings.ReadString(25372);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23463))
            {
                text = EmbeddedStrings.ReadString(25417);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23468))
            {
                text = EmbeddedStrings.ReadString(25462);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23473))
            {
                text = EmbeddedStrings.ReadString(25507);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23478))
            {
                text = EmbeddedStrings.ReadString(25552);
            }
            else if (radioModel == EmbeddedStrings.ReadString(17646))
            {
                text = EmbeddedStrings.ReadString(25597);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23483))
            {
                text = EmbeddedStrings.ReadString(25642);
            }
            else if (radioModel == EmbeddedStrings.ReadString(17641))
            {
                text = EmbeddedStrings.ReadString(25687);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23488))
            {
                text = EmbeddedStrings.ReadString(25732);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23493))
            {
                text = EmbeddedStrings.ReadString(25777);
            }
            else if (radioModel == EmbeddedStrings.ReadString(17636))
            {
                text = EmbeddedStrings.ReadString(26628);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23498) || radioModel == EmbeddedStrings.ReadString(17631))
            {
                text = EmbeddedStrings.ReadString(25867);
            }
            else if (radioModel == EmbeddedStrings.ReadString(23508))
            {
                text = EmbeddedStrings.ReadString(25912);
            }
            return text;
        }

        /// <summary>
        /// Writes value into column index 1 of row rowIndex in the static ChannelTable, so every
        /// MainForm8 instance sees the change. There is no bounds check here, so rowIndex must name
        /// an existing row.
        /// </summary>
        public void SetCellText(int rowIndex, string value)
        {
            MainForm8.ChannelTable.Rows[rowIndex][1] = value;
        }

        /// <summary>
        /// Returns the channelIndex2 field unchanged rather than counting table rows, so it is only
        /// as current as the code that updates that field.
        /// </summary>
        public int Count()
        {
            return this.channelIndex2;
        }

        /// <summary>
        /// Only acts when mdMode matches one of four entries. The button cycles from caption 228621
        /// to 128447, then to 128530, then back to 228621. Each step sends one command and may
        /// announce it. Any caption other than the first two falls into the last branch, which puts
        /// the cycle back at its starting caption.
        /// </summary>
        private void OnPttButtonClick(object sender, System.EventArgs e)
        {
            // Outside these four modes the button is only restyled as inactive; its caption is
            // kept and nothing is sent.
            if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116))
            {
                // Starting caption: moves to 128447, sends command 71130 and shows the button as
                // active.
                if (this.ConnectButton.Text == EmbeddedStrings.ReadString(228621))
                {
                    this.ConnectButton.ForeColor = this.activeColor;
                    this.ConnectButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Standard;
                    this.ConnectButton.Text = EmbeddedStrings.ReadString(128447);
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(71130), true);
                    // CancelSpeech runs before Speak in every announcing branch in this file, so
                    // each new announcement follows a cancel of the previous one.
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128458));
                    }
                }
                else if (this.ConnectButton.Text == EmbeddedStrings.ReadString(128447))
                {
                    this.ConnectButton.ForeColor = this.activeColor;
                    this.ConnectButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Standard;
                    this.ConnectButton.Text = EmbeddedStrings.ReadString(128530);
                    this.radioLink.SendCommand(EmbeddedStrings.ReadString(71141), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128541));
                    }
                }
                else
                {
                    // Only the step back to the starting caption uses inactiveColor and Popup; the
                    // other steps use activeColor and Standard, so the button's look shows whether
                    // the cycle is at its start.
                    this.ConnectButton.ForeColor = this.inactiveColor;
                    this.ConnectButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
                    this.ConnectButton.Text = EmbeddedStrings.ReadString(228621);
                    string text = this.radioLink.SendCommand(EmbeddedStrings.ReadString(71152), true);
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129999));
                    }
                }
            }
            else
            {
                this.ConnectButton.ForeColor = this.inactiveColor;
                this.ConnectButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            }
        }
        
        /// <summary>
        /// A right click opens contextMenu at the cursor, but only in the same four mdMode values;
        /// any other button drives the ModeButton cycle. The cycle goes from caption 149513 to
        /// 78316, then to 130151, then back to 149513. Unlike the PTT handler, a caption that
        /// matches none of the three entries hits no branch, so nothing is sent or spoken.
        /// </summary>
        private void OnModeButtonMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == global::System.Windows.Forms.MouseButtons.Right)
            {
                if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116))
                {
                    this.contextMenu.Show(global::System.Windows.Forms.Cursor.Position);
                }
            }
            else
            {
                if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116))
                {
                    // The active style is applied before the caption is checked, so even an
                    // unrecognised caption leaves the button looking active.
                    this.ModeButton.ForeColor = this.activeColor;
                    this.ModeButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Standard;
                    if (this.ModeButton.Text == EmbeddedStrings.ReadString(149513))
                    {
                        // Starting caption: moves to 78316 and sends command 71163.
                        this.ModeButton.ForeColor = this.activeColor;
                        this.ModeButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Standard;
                        this.ModeButton.Text = EmbeddedStrings.ReadString(78316);
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(71163), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266018));
                        }
                    }
                    else if (this.ModeButton.Text == EmbeddedStrings.ReadString(78316))
                    {
                        // Middle caption: moves to 130151 and sends command 71174.
                        this.ModeButton.ForeColor = this.activeColor;
                        this.ModeButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Standard;
                        this.ModeButton.Text = EmbeddedStrings.ReadString(130151);
                        this.radioLink.SendCommand(EmbeddedStrings.ReadString(71174), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266121));
                        }
                    }
                    else if (this.ModeButton.Text == EmbeddedStrings.ReadString(130151))
                    {
                        // Last caption: returns to 149513, sends command 71207 and restores the
                        // inactive look.
                        this.ModeButton.ForeColor = this.inactiveColor;
                        this.ModeButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
                        this.ModeButton.Text = EmbeddedStrings.ReadString(149513);
                        string text = this.radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266222));
                        }
                    }
                }
                else
                {
                    // Outside the four modes only the style is reset; the caption stays, so the
                    // cycle resumes from that caption later.
                    this.ModeButton.ForeColor = this.inactiveColor;
                    this.ModeButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
                }
            }
        }

        /// <summary>
        /// Runs only when CurrentMode matches one of two entries. isSecondaryMode selects one of
        /// two parallel command sets that share the same branch structure. If lockButton's
        /// ForeColor equals activeColor, RefreshButton's caption picks the command; otherwise one
        /// fixed command is sent. This handler changes no control's caption or style.
        /// </summary>
        private void OnStatusButtonClick(object sender, System.EventArgs e)
        {
            if (MainForm8.CurrentMode == EmbeddedStrings.ReadString(42041) || MainForm8.CurrentMode == EmbeddedStrings.ReadString(42112)) 
            {
               if(!MainForm8.isSecondaryMode)
                {
                    if (this.lockButton.ForeColor == this.activeColor)
                    {
                        // For example, a caption equal to entry 128700 sends 229187 here and
                        // 229251 in the secondary set. A caption matching none of the four entries
                        // sends nothing.
                        string text = this.RefreshButton.Text;
                        if (!(text == EmbeddedStrings.ReadString(111005)))
                        {
                            if (text == EmbeddedStrings.ReadString(128654))
                            {
                                string text2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229165), true);
                            }
                            else if (text == EmbeddedStrings.ReadString(128700))
                            {
                                string text2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229187), true);
                            }
                            else if (text == EmbeddedStrings.ReadString(128746))
                            {
                                string text2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229209), true);
                            }
                        }
                        else
                        {
                            string text2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229176), true);
                        }

                        // This announcement (266239) is spoken even when the caption matched no
                        // entry and no command was sent.
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266239));
                        }
                    }
                    else
                    {
                        // If the lock colour is not active, the caption is ignored and command
                        // 229198 is sent, followed by announcement 266268.
                        string text2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229198), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266268));
                        }
                    }
                }
               else
                {
                    // The secondary set mirrors the primary one: the captions are checked in the
                    // same order and the same announcements are used, but the commands come from
                    // different entries.
                    if (this.lockButton.ForeColor == this.activeColor)
                    {
                        string text = this.RefreshButton.Text;
                        if (!(text == EmbeddedStrings.ReadString(111005)))
                        {
                            if (text == EmbeddedStrings.ReadString(128654))
                            {
                                string text2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229229), true);
                            }
                            else if (text == EmbeddedStrings.ReadString(128700))
                            {
                                string text2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229251), true);
                            }
                            else if (text == EmbeddedStrings.ReadString(128746))
                            {
                                string text2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229273), true);
                            }
                        }
                        else
                        {
                            // The caption equal to entry 111005 maps to 229262 in this set,
                            // matching 229176 in the primary set.
                            string text2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229262), true);
                        }

                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266239));
                        }
                    }
                    else
                    {
                        // If the lock colour is not active, the fixed secondary command 229240 is
                        // sent.
                        string text2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229240), true);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266268));
                        }
                    }
                }
            }
        }
            
        /// <summary>
        /// Switches ChannelButton between two captions. Any other caption, including an empty one,
        /// becomes entry 71963. No command is sent to the radio.
        /// </summary>
        private void OnToggleButtonClick(object sender, System.EventArgs e)
        {
            if (this.ChannelButton.Text == EmbeddedStrings.ReadString(71963))
            {
                this.ChannelButton.Text = EmbeddedStrings.ReadString(75466);
            }
            else
            {
                this.ChannelButton.Text = EmbeddedStrings.ReadString(71963);
            }
        }

        /// <summary>
        /// Allows closing only when CurrentMode equals one of five entries; the empty block is the
        /// path that allows it.
        /// </summary>
        private void OnFormClosing(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            if (MainForm8.CurrentMode == EmbeddedStrings.ReadString(42139) || MainForm8.CurrentMode == EmbeddedStrings.ReadString(42068) || MainForm8.CurrentMode == EmbeddedStrings.ReadString(54332) || MainForm8.CurrentMode == EmbeddedStrings.ReadString(148301) || MainForm8.CurrentMode == EmbeddedStrings.ReadString(148328))
            {
            }
            else
            {
                // Any other mode cancels the close and keeps the form open. A null CurrentMode
                // fails every string comparison, so it also ends up here.
                e.Cancel = true;
            }
        }
    }
}

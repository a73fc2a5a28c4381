/*
 * Turns keyboard shortcuts into focus changes, panel switches, spoken status and radio commands,
 * and sets the radio up when the form loads. Both KeyDown and KeyUp pass their events to
 * ProcessShortcut, which tests key combinations in a fixed order and acts only on the first match.
 * Every spoken message depends on the SpeechEnable setting and first cancels any speech in
 * progress. Loading sends two commands over radioLink chosen by ActiveMode, and each activation
 * resets channelIndex to 0.
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        private void OnFormKeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			ProcessShortcut(sender, e);
		}
		
		/// <summary>
		/// Because both key handlers call this, a single shortcut press reaches it twice, once on
		/// key down and once on key up.
		/// </summary>
		private void ProcessShortcut(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.B)
			{
				// The panel is raised before focus moves; Focus returns false when the control
				// cannot take focus, and that result is stored but not used.
				ExitPanel.BringToFront();
				bool bw = ConnectButton.Focus();
			}
			else if (e.Control && e.KeyCode == Keys.M)
			{
				ShareButton7.Focus();
			}
			else if (e.Control && e.KeyCode == Keys.R)
			{
                // A disabled button is skipped, so the shortcut then changes nothing.
                if (UpdateButton2.Enabled)
                {
                    bool cd = UpdateButton2.Focus();
                }
			}
			else if (e.Control && e.KeyCode == Keys.C)
			{
				ViewPanel1.BringToFront();
				bool ch = RestartButton.Focus();
			}
			else if (e.Control && e.KeyCode == Keys.A)
			{
                bool cl = ColorSlider1.Focus();
			}
			else if (e.Control && e.KeyCode == Keys.T)
			{
                bool co = ColorSlider4.Focus();
			}
			else if (e.Control && e.KeyCode == Keys.F)
			{
                bool cs = bandwidthSlider.Focus();
			}
			else if (e.Control && e.KeyCode == Keys.X)
			{
				bool cw = FilterClearButton.Focus();
			}
			else if (e.Control && e.KeyCode == Keys.V)
			{
				frequencyBox.Focus();
			}
			else if (e.Control && e.KeyCode == Keys.P)
			{
                keyerPitchSlider.BringToFront();
                bool dc = keyerPitchSlider.Focus();
                ViewLabel.Text = "Modem Tone (Cq active)";
			}
			else if (e.Control && e.KeyCode == Keys.W)
			{
                keyerSpeedSlider.BringToFront();
                bool di = keyerSpeedSlider.Focus();
                ViewLabel.Text = "Modem Tone (Cq not active)";
			}
			else if (e.Control && e.KeyCode == Keys.D)
			{
				bool dl = HelpButton.Focus();
			}
			else if (e.Control && e.KeyCode == Keys.I)
			{
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					// The frequency box may carry a "kHz" suffix, which is stripped before
					// parsing.
					string ap = frequencyBox.Text.Replace("kHz", "");
					// An empty or non-numeric box leaves nothing to speak.
					double aq;
					if (!double.TryParse(ap, out aq)) { return; }
					// Converts the parsed value from kHz to MHz for speech, so "14074" is spoken
					// as 14.074.
					aq /= 1000;
					string ar = NameTextBox.Text.Replace("kHz", "");
					double @as;
					// Either parse failing ends the method without speaking, so a partial
					// announcement is never made.
					if (!double.TryParse(ar, out @as)) { return; }
					@as /= 1000;
					SpeechAnnouncer.Speak("Decode started, frequency " + Convert.ToString(aq) + ", offset range " + Convert.ToString(@as) + "kHz, tx mode " + currentMode + ", tx tone offset " + ColorSlider4.Value + " hertz");
				}
			}
			else if (e.Control && e.KeyCode == Keys.E)
			{
				// The entry form receives this form and is shown modally; nothing happens until it
				// closes.
				FrequencyEntryForm au = new FrequencyEntryForm(this);
				DialogResult av = au.ShowDialog();
				if (av == DialogResult.OK)
				{
					string ax = au.Frequency;
					// The entry is in kHz, times 1000, rounded to the nearest whole number: "14074"
					// becomes 14074000, which PadLeft widens to the nine digits of "FA014074000;".
					int ay = Convert.ToInt32(Convert.ToDouble(ax) * 1000);
					string fc = radioLink.SendCommand("FA" + Convert.ToString(ay).PadLeft(9, '0') + ";", true);
				}
				else
				{
					// Any result other than OK sends no command and only announces the return when
					// speech is on.
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak("Return from equipment control");
					}
				}
			}
            else if (e.Alt)
			{
                MainMenu.Focus();
			}
			else if (e.Control && e.KeyCode == Keys.L)
			{
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					// Band boundaries are tested in ascending order with lower bound inclusive: an
					// offset of 14.074 falls in the 13 to 15 range and selects "12 meter".
					double bd = frequencyOffset;
					string be = "";
					if (bd >= 0 && bd < 3)
					{
						be = "420 kilohertz, only UK has an amateur license on this frequency";
					}
					else if (bd >= 3 && bd < 4)
					{
						be = "80 meter";
					}
					else if (bd >= 4 && bd < 5)
					{
						be = "80 meter";
					}
					else if (bd >= 5 && bd < 6)
					{
						be = "60 meter";
					}
					else if (bd >= 6 && bd < 7)
					{
						be = "40 meter";
					}
					else if (bd >= 7 && bd < 8)
					{
						be = "30 meter";
					}
					else if (bd >= 8 && bd < 10)
					{
						be = "20 meter";
					}
					else if (bd >= 10 && bd < 11)
					{
						be = "17 meter";
					}
					else if (bd >= 11 && bd < 13)
					{
						be = "15 meter";
					}
					else if (bd >= 13 && bd < 15)
					{
						be = "12 meter";
					}
					else if (bd >= 15 && bd < 16)
					{
						be = "10 meter";
					}
					else if (bd >= 16 && bd < 18)
					{
						be = "11 meter";
					}
					else if (bd > 18 && bd < 20)
					{
						be = "6 meter";
					}
					else if (bd > 20)
					{
						be = "2 meter";
					}
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak("Your callsign is in the " + be);
				}
			}
		}
		
		private void OnFormLoad(System.Object sender, System.EventArgs e)
		{
			// Any ActiveMode other than "Extra" takes the second pair of commands.
			if (ActiveMode == "Extra")
			{
				radioLink.SendCommand("MD01;", true);
				// Waits 50 ms after the first command before sending the second.
				Thread.Sleep(50);
				string af = radioLink.SendCommand("PC050;", true);
			}
			else
			{
				radioLink.SendCommand("MD02;", true);
				Thread.Sleep(50);
				string ak = radioLink.SendCommand("PC006;", true);
			}
			
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak("CW enabled");
			}
			
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak("CW enabled");
			}
		}
		
		private void OnFormResize(System.Object sender, System.EventArgs e)
		{
		}
		
		private void OnFormKeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			ProcessShortcut(sender, e);
		}
		
		private void OnFormActivated(System.Object sender, System.EventArgs e)
		{
			// Each time the form is activated, channelIndex starts again from 0, whatever it held
			// before.
			channelIndex = 0;
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("QSK enabled");
			}
		}

    }
}

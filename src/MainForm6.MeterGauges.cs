/*
 * Drives a radio control form's session button, meter gauges and band button highlighting from
 * text replies of a radio link. PollMeters picks a query command from currentTask and sends it
 * through radioLink.SendCommand. It passes only replies that contain an expected marker on to
 * UpdateProgressBars. Replies are read by position: the character at index 2 picks a target and
 * characters 3 to 5 give a reading. The public update methods hop onto the UI thread with Invoke
 * when needed. They read shared form state such as CurrentMode, mdMode, meterType, IsMainToggled
 * and IsActive, and store raw replies in Meter3Reading, Meter4Reading and Meter5Reading.
 */
using System;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm6 : Form, IRecordStore    {

		/// <summary>
		/// Restyles SessionOpenButton from a status string, using CurrentMode to choose between two
		/// near-copies of the same logic. When mdMode is not one of the accepted four, the button
		/// turns inactive and str is ignored.
		/// </summary>
		public void UpdateStatus(string str)
		{
			// WinForms controls may only be touched on their creating thread, so off-thread calls
			// re-run this method through Invoke, which blocks until the UI thread finishes; the
			// returned object is unused.
			if (this.InvokeRequired)
			{
				object result = this.Invoke((Action<string>)UpdateStatus, str);
            }
			else if (CurrentMode != EmbeddedStrings.ReadString(19780))
			{
				if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116))
				{
					// Sets the active style before the marker checks, so a status with none of the
					// markers still shows an active button with its text unchanged.
					SessionOpenButton.ForeColor = activeColor;
					SessionOpenButton.FlatStyle = FlatStyle.Standard;

					// The markers are tested in order and the first one found wins, so a status
					// containing several markers gets the earliest branch.
					if (str.Contains(EmbeddedStrings.ReadString(69245)))
					{
						SessionOpenButton.ForeColor = inactiveColor;
						SessionOpenButton.FlatStyle = FlatStyle.Popup;
						SessionOpenButton.Text = EmbeddedStrings.ReadString(53505);
					}
					else if (str.Contains(EmbeddedStrings.ReadString(69254)))
					{
						SessionOpenButton.ForeColor = activeColor;
						SessionOpenButton.FlatStyle = FlatStyle.Standard;
						SessionOpenButton.Text = EmbeddedStrings.ReadString(69263);
					}
					else if (str.Contains(EmbeddedStrings.ReadString(69282)))
					{
						SessionOpenButton.ForeColor = activeColor;
						SessionOpenButton.FlatStyle = FlatStyle.Standard;
						SessionOpenButton.Text = EmbeddedStrings.ReadString(53551);
					}
					else if (str.Contains(EmbeddedStrings.ReadString(69291)))
					{
						SessionOpenButton.ForeColor = activeColor;
						SessionOpenButton.FlatStyle = FlatStyle.Standard;
						SessionOpenButton.Text = EmbeddedStrings.ReadString(69300);
					}
					else if (str.Contains(EmbeddedStrings.ReadString(69315)))
					{
						SessionOpenButton.ForeColor = activeColor;
						SessionOpenButton.FlatStyle = FlatStyle.Standard;
						SessionOpenButton.Text = EmbeddedStrings.ReadString(53593);
					}
				}
				else
				{
					SessionOpenButton.ForeColor = inactiveColor;
					SessionOpenButton.FlatStyle = FlatStyle.Popup;
				}

			}
			else
			{
				// Differs from the branch above in the fourth accepted mdMode (69240 vs 69116),
				// the text shown for marker 69254, and the lack of the 69291 and 69315 cases.
				if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69240))
				{
					SessionOpenButton.ForeColor = activeColor;
					SessionOpenButton.FlatStyle = FlatStyle.Standard;

					if (str.Contains(EmbeddedStrings.ReadString(69245)))
					{
						SessionOpenButton.ForeColor = inactiveColor;
						SessionOpenButton.FlatStyle = FlatStyle.Popup;
						SessionOpenButton.Text = EmbeddedStrings.ReadString(53505);
					}
					else if (str.Contains(EmbeddedStrings.ReadString(69254)))
					{
						SessionOpenButton.ForeColor = activeColor;
						SessionOpenButton.FlatStyle = FlatStyle.Standard;
						SessionOpenButton.Text = EmbeddedStrings.ReadString(69324);
					}
					else if (str.Contains(EmbeddedStrings.ReadString(69282)))
					{
						SessionOpenButton.ForeColor = activeColor;
						SessionOpenButton.FlatStyle = FlatStyle.Standard;
						SessionOpenButton.Text = EmbeddedStrings.ReadString(53551);
					}
				}
				else
				{
					SessionOpenButton.ForeColor = inactiveColor;
					SessionOpenButton.FlatStyle = FlatStyle.Popup;
				}
			}
		}

		/// <summary>
		/// Runs one query per call and does nothing when currentTask equals the string at 69339.
		/// Each task has its own command and reply marker, and a reply without its marker is
		/// dropped.
		/// </summary>
		private void PollMeters()
		{
			if (currentTask != EmbeddedStrings.ReadString(69339))
			{
				string s;
				// All of the branch tests below compare against this one copy.
				string task = currentTask;
				if (task == EmbeddedStrings.ReadString(69352))
				{
					s = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
					if (s.Contains(EmbeddedStrings.ReadString(69398)))
					{
						UpdateProgressBars(s);
						// Only this task also stores the raw reply in Meter5Reading here, after
						// UpdateProgressBars has run.
						Meter5Reading = s;
					}
				}
				else if (task == EmbeddedStrings.ReadString(69363))
				{
					s = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
					if (s.Contains(EmbeddedStrings.ReadString(69405)))
					{
						UpdateProgressBars(s);
					}
				}
				else if (task == EmbeddedStrings.ReadString(69372))
				{
					s = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
					if (s.Contains(EmbeddedStrings.ReadString(69412)))
					{
						UpdateProgressBars(s);
					}
				}
				else if (task == EmbeddedStrings.ReadString(69379))
				{
					s = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
					if (s.Contains(EmbeddedStrings.ReadString(69419)))
					{
						UpdateProgressBars(s);
					}
				}
				else if (task == EmbeddedStrings.ReadString(69386))
				{
					s = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
					if (s.Contains(EmbeddedStrings.ReadString(69426)))
					{
						UpdateProgressBars(s);
					}
				}
				else if (task == EmbeddedStrings.ReadString(69391))
				{
					s = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
					if (s.Contains(EmbeddedStrings.ReadString(69433)))
					{
						UpdateProgressBars(s);
					}
				}
			}
		}

		public void UpdateProgressBars (string str)
		{
			if (!IsActive)
			{
				return;
			}

			if (this.InvokeRequired)
			{
				object result = this.Invoke((Action<string>)UpdateProgressBars, str);
            }
			else if (CurrentMode != EmbeddedStrings.ReadString(19780))
			{
				 // Worked example: a reading of "128" gives w = 128 * 24 / 255 ≈ 12.05, and the
				 // extra .95 factor used on some targets brings it to about 11.44.
				 string chunkType = str.Substring(2, 1);

			double w = Convert.ToDouble(str.Substring(3, 3));

				// The 23807 type always drives angularGauge, whatever IsMainToggled is.
				if (chunkType == EmbeddedStrings.ReadString(23807))
				{
					w = (w*24/255)*.95;
					angularGauge.Value = w ;
				}
				else
				{
					// In this mode the bar is picked by meterType, not by the type character. Any
					// non-gauge reply therefore lands on the bar for the current meterType.
					if (IsMainToggled)
					{
						string type = meterType;
						if (type == EmbeddedStrings.ReadString(69440))
						{
							w = (w * 24 / 255) * .95;
							ChannelProgressBar1.Value = w;
							Meter3Reading = str;
						}
						else if (type == EmbeddedStrings.ReadString(69447))
						{
							// ChannelProgressBar5 receives the raw three-digit reading with no
							// 24/255 scaling, here and in the other mode.
							ChannelProgressBar5.Value = w;
							Meter4Reading = str;
						}
						else if (type == EmbeddedStrings.ReadString(69454))
						{
							w = (w * 24 / 255);
							ChannelProgressBar6.Value = w;
							Meter5Reading = str;
						}
						else if (type == EmbeddedStrings.ReadString(69461))
						{
							w = (w * 24 / 255);
							ChannelProgressBar4.Value = w;
						}
						else if (type == EmbeddedStrings.ReadString(69468))
						{
							w = (w * 24 / 255);
							ChannelProgressBar2.Value = w;
						}
						else if (type == EmbeddedStrings.ReadString(69475))
						{
							w = (w * 24 / 255) * .95;
							ChannelProgressBar3.Value = w;
						}
					}
					else
					{
						// When the toggle is off, every non-gauge reply zeroes all six bars.
						ChannelProgressBar1.Value = 0;
						ChannelProgressBar5.Value = 0;
						ChannelProgressBar6.Value = 0;
						ChannelProgressBar4.Value = 0;
						ChannelProgressBar2.Value = 0;
						ChannelProgressBar3.Value = 0;
					}

				}
			}
			else
			{
				// In the 19780 mode the type character itself selects the bar. Bars are left
				// untouched when IsMainToggled is false.
				string chunkType = str.Substring(2, 1);

				double w = Convert.ToDouble(str.Substring(3, 3));

				if (chunkType == EmbeddedStrings.ReadString(23807))
				{
					w = (w * 24 / 255) * .95;
					angularGauge.Value = w;
				}
				else if (IsMainToggled)
				{
					if (chunkType == EmbeddedStrings.ReadString(17680))
					{
						w = (w * 24 / 255) * .95;
						ChannelProgressBar1.Value = w;
						Meter3Reading = str;
					}
					else if (chunkType == EmbeddedStrings.ReadString(23810))
					{
						ChannelProgressBar5.Value = w;
						Meter4Reading = str;
					}
					else if (chunkType == EmbeddedStrings.ReadString(23813))
					{
						w = (w * 24 / 255);
						ChannelProgressBar6.Value = w;
						Meter5Reading = str;
					}
					else if (chunkType == EmbeddedStrings.ReadString(17651))
					{
						w = (w * 24 / 255);
						ChannelProgressBar4.Value = w;
					}
					else if (chunkType == EmbeddedStrings.ReadString(23816))
					{
						w = (w * 24 / 255);
						ChannelProgressBar2.Value = w;
					}
					else if (chunkType == EmbeddedStrings.ReadString(23819))
					{
						w = (w * 24 / 255) * .95;
						ChannelProgressBar3.Value = w;
					}
				}
			}
		}

		/// <summary>
		/// Reads a two-digit channel number from indexes 2 and 3; for example "xx07…" gives 7 and
		/// lights BandButton8. Shorter or non-numeric input throws from Substring or
		/// Convert.ToInt32.
		/// </summary>
		public void HighlightChannel(string str)
		{
			if (!IsActive)
			{
				return;
			}

			if (this.InvokeRequired)
			{
				object result = this.Invoke((Action<string>)HighlightChannel, str);
			}
			else
			{
				int channel = Convert.ToInt32(str.Substring(2, 2));
				// Runs before the switch, so the active style set below is the last one applied to
				// the chosen button.
				ApplyIdleButtonStyles();
				switch (channel)
				{
					case 0:
						BandButton1.ForeColor = activeColor;
						BandButton1.FlatStyle = FlatStyle.Standard;
						break;
					case 1:
						BandButton2.ForeColor = activeColor;
						BandButton2.FlatStyle = FlatStyle.Standard;
						break;
					case 2:
						BandButton3.ForeColor = activeColor;
						BandButton3.FlatStyle = FlatStyle.Standard;
						break;
					case 3:
						BandButton4.ForeColor = activeColor;
						BandButton4.FlatStyle = FlatStyle.Standard;
						break;
					case 4:
						BandButton5.ForeColor = activeColor;
						BandButton5.FlatStyle = FlatStyle.Standard;
						break;
					case 5:
						BandButton6.ForeColor = activeColor;
						BandButton6.FlatStyle = FlatStyle.Standard;
						break;
					case 6:
						BandButton7.ForeColor = activeColor;
						BandButton7.FlatStyle = FlatStyle.Standard;
						break;
					case 7:
						BandButton8.ForeColor = activeColor;
						BandButton8.FlatStyle = FlatStyle.Standard;
						break;
					case 8:
						BandButton9.ForeColor = activeColor;
						BandButton9.FlatStyle = FlatStyle.Standard;
						break;
					case 9:
						BandButton10.ForeColor = activeColor;
						BandButton10.FlatStyle = FlatStyle.Standard;
						break;
					case 10:
						BandButton11.ForeColor = activeColor;
						BandButton11.FlatStyle = FlatStyle.Standard;
						break;
					// Channels 15 and 16 map to BandButton13 and BandButton14. Numbers 11 to 14,
					// and any others outside the cases, match nothing, so no button is set active
					// here.
					case 15:
						BandButton13.ForeColor = activeColor;
						BandButton13.FlatStyle = FlatStyle.Standard;
						break;
					case 16:
						BandButton14.ForeColor = activeColor;
						BandButton14.FlatStyle = FlatStyle.Standard;
						break;
				}
			}
		}
    }
}

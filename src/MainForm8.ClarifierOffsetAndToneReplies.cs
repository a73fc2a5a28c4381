/*
 * Takes reply strings from the radio link and mirrors them onto the form's buttons, sliders,
 * labels and check boxes, and sends the startup command sequence. Each updater that may be called
 * from a worker thread re-enters itself on the UI thread through Invoke before touching any
 * control. Button state is carried by pairing activeColor with a Standard or System flat style and
 * inactiveColor with Popup, and some methods read that colour back as state. Fields such as
 * isAltMode, isSecondaryMode, CurrentMode and mdMode decide which parts of a reply are read.
 */
namespace RadioControl
{
	using System;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using ColorSlider;
	using ElmeLix.Properties;

	public partial class MainForm8 : Form, IRecordStore
	{
		/// <summary>
		/// Foreground colour that marks a control as on. UpdateStatus compares button ForeColor
		/// against this value to decide the clarifier slider, so it must not change while the form
		/// runs.
		/// </summary>
		private Color activeColor = Color.FromKnownColor(KnownColor.DarkOrange);

		/// <summary>
		/// Foreground colour that marks a control as off; it is always paired with FlatStyle.Popup.
		/// </summary>
		private Color inactiveColor = Color.FromKnownColor(KnownColor.SlateGray);

		/// <summary>
		/// Picks a branch from the character at index 4, so a reply shorter than five characters
		/// throws from Substring.
		/// </summary>
		public void UpdateStatus(string response)
		{
			// Invoke runs the call again on the UI thread and waits for it, and the return keeps
			// the worker-thread call away from the controls.
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateStatus), new object[]{response});
				return;
			}
			else if (response.Substring(4, 1) == EmbeddedStrings.ReadString(23807))
			{
				// The characters at index 5 and 6 set the Cut and Mute buttons independently, and
				// a match with the guard string means off.
				if (response.Substring(5, 1) == EmbeddedStrings.ReadString(23807))
				{
					CutButton.ForeColor = this.inactiveColor;
					CutButton.FlatStyle = FlatStyle.Popup;
				}
				else
				{
					CutButton.ForeColor = this.activeColor;
					CutButton.FlatStyle = FlatStyle.Standard;
				}
				
				if (response.Substring(6, 1) == EmbeddedStrings.ReadString(23807))
				{
					MuteButton.ForeColor = this.inactiveColor;
					MuteButton.FlatStyle = FlatStyle.Popup;
				}
				else
				{
					MuteButton.ForeColor = this.activeColor;
					MuteButton.FlatStyle = FlatStyle.Standard;
				}
				
				// Both buttons were just set to one of the two colours, so one of these branches
				// always runs. The slider stays usable while either button is on.
				if (CutButton.ForeColor == this.inactiveColor && MuteButton.ForeColor == this.inactiveColor)
				{
					this.clarifierSlider.Enabled = false;
					return;
				}
				else if (CutButton.ForeColor == this.activeColor || MuteButton.ForeColor == this.activeColor)
				{
					this.clarifierSlider.Enabled = true;
					return;
				}
			}
			else
			{
				// When the character at index 2 matches, index 5 holds the sign and indexes 6 to 9
				// a four-digit magnitude. For example, digits "0150" with a non-matching sign give
				// the slider -150, and the text box shows the prefix string followed by "0150".
				// Non-digit text throws FormatException from Convert.ToInt32.
				if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
				{
					string offsetText;
					
					if (response.Substring(5, 1) == EmbeddedStrings.ReadString(23516))
					{
						offsetText = response.Substring(6, 4);
						this.clarifierSlider.Value = Convert.ToInt32(offsetText);
						this.FrequencyTextBox.Text = offsetText;
					}
					else
					{
						offsetText = response.Substring(6, 4);
						this.clarifierSlider.Value = Convert.ToInt32(offsetText) * -1;
						this.FrequencyTextBox.Text = EmbeddedStrings.ReadString(23513) + offsetText;
					}
				}
			}
		}

		/// <summary>
		/// Compares the whole reply with one expected string, and any other reply, null included,
		/// switches the lock display off. It also writes CutButton, which UpdateStatus sets as
		/// well, so whichever call runs last wins.
		/// </summary>
		public void UpdateLockState(string response)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateLockState), new object[]{response});
				return;
			}
			
			if (response == EmbeddedStrings.ReadString(69889))
			{
				CutButton.ForeColor = this.activeColor;
				CutButton.FlatStyle = FlatStyle.System;
				this.LockLabel.Visible = true;
				this.LockLabel.ForeColor = this.activeColor;
			}
			else
			{
				CutButton.ForeColor = this.inactiveColor;
				CutButton.FlatStyle = FlatStyle.Popup;
				this.LockLabel.Visible = false;
			}
		}

		/// <summary>
		/// Same pattern as UpdateLockState, but for MuteButton and MuteLabel.
		/// </summary>
		public void UpdateMuteState(string response)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateMuteState), new object[]{response});
				return;
			}
			
			if (response == EmbeddedStrings.ReadString(69882))
			{
				MuteButton.ForeColor = this.activeColor;
				MuteButton.FlatStyle = FlatStyle.Standard;
				this.MuteLabel.Visible = true;
				this.MuteLabel.ForeColor = this.activeColor;
			}
			else
			{
				MuteButton.ForeColor = this.inactiveColor;
				MuteButton.FlatStyle = FlatStyle.Popup;
				this.MuteLabel.Visible = false;
			}
		}

		/// <summary>
		/// Works only while the form is active, and IsActive is checked again after marshalling.
		/// Only the last three characters count: a reply ending in "025" sets the slider to 25.
		/// Replies shorter than three characters throw.
		/// </summary>
		private void UpdateKeyerSpeedSlider(string response)
		{
			if (this.IsActive)
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new Action<string>(this.UpdateKeyerSpeedSlider), new object[]{response});
					return;
				}
				else
				{
					response = response.Substring(response.Length - 3);
					this.keyerSpeedSlider.Value = Convert.ToInt32(response.Substring(0, 3));
					this.toolTip.SetToolTip(this.keyerSpeedSlider, Convert.ToString(this.keyerSpeedSlider.Value));
				}
			}
		}

		/// <summary>
		/// The slot digit sits at index 2. All four buttons are reset before one is lit, so a digit
		/// outside 1 to 4 leaves every slot off.
		/// </summary>
		private void UpdateSlotButtons(string response)
		{
			if (this.IsActive)
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new Action<string>(this.UpdateSlotButtons), new object[]{response});
					return;
				}
				else
				{
					int slot = Convert.ToInt32(response.Substring(2, 1));
					this.SlotButton1.ForeColor = this.inactiveColor;
					this.SlotButton2.ForeColor = this.inactiveColor;
					this.SlotButton3.ForeColor = this.inactiveColor;
					this.SlotButton4.ForeColor = this.inactiveColor;
					this.SlotButton1.FlatStyle = FlatStyle.Popup;
					this.SlotButton2.FlatStyle = FlatStyle.Popup;
					this.SlotButton3.FlatStyle = FlatStyle.Popup;
					this.SlotButton4.FlatStyle = FlatStyle.Popup;
					switch (slot)
					{
						case 1:
							this.SlotButton1.ForeColor = this.activeColor;
							this.SlotButton1.FlatStyle = FlatStyle.Standard;
							break;
						case 2:
							this.SlotButton2.ForeColor = this.activeColor;
							this.SlotButton2.FlatStyle = FlatStyle.Standard;
							break;
						case 3:
							this.SlotButton3.ForeColor = this.activeColor;
							this.SlotButton3.FlatStyle = FlatStyle.Standard;
							break;
						case 4:
							this.SlotButton4.ForeColor = this.activeColor;
							this.SlotButton4.FlatStyle = FlatStyle.Standard;
							break;
					}
				}
			}
		}

		/// <summary>
		/// The button is reset to off first and lit only when the three-character prefix matches.
		/// Alt mode accepts either of two prefixes.
		/// </summary>
		private void UpdateMemoryButton(string response)
		{
			if (this.IsActive)
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new Action<string>(this.UpdateMemoryButton), new object[]{response});
					return;
				}
				else
				{
					this.MemoryButton2.ForeColor = this.inactiveColor;
					this.MemoryButton2.FlatStyle = FlatStyle.Popup;

					if (this.isAltMode)
					{
						if (response.Substring(0, 3) == EmbeddedStrings.ReadString(131740) || response.Substring(0, 3) == EmbeddedStrings.ReadString(228630))
						{
							this.MemoryButton2.ForeColor = this.activeColor;
							this.MemoryButton2.FlatStyle = FlatStyle.Standard;
						}
					}
					else
					{
						if (response.Substring(0, 3) == EmbeddedStrings.ReadString(70631))
						{
							this.MemoryButton2.ForeColor = this.activeColor;
							this.MemoryButton2.FlatStyle = FlatStyle.Standard;
						}
					}
				}
			}
		}

		/// <summary>
		/// IsActive is checked only when the call arrives off the UI thread, so a reply from a
		/// worker thread is dropped while the form is inactive. A call already on the UI thread
		/// always runs.
		/// </summary>
		private void UpdateStepSlider(string response)
		{
			if (this.InvokeRequired)
			{
				if (this.IsActive)
				{
					this.Invoke(new Action<string>(this.UpdateStepSlider), new object[]{response});
				}
				return;
			}
			
			// In these two modes five digits are read from index 3 with no guard character at
			// index 2.
			if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
			{
				this.FineSlider.Value = Convert.ToInt32(response.Substring(3, 5));
				this.ValueLabel.Text = Convert.ToString(this.FineSlider.Value) + EmbeddedStrings.ReadString(69702);
			}
			else if (this.isAltMode)
			{
				if (!isSecondaryMode || CurrentMode == EmbeddedStrings.ReadString(54332))
				{
					if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
					{
						// Alt mode reads five digits from index 4 and keeps the slider in units of
						// 20. For example, "00510" gives 510 / 20 = 25, and the label shows 500
						// because integer division drops the remainder.
						int step = Convert.ToInt32(response.Substring(4, 5)) / 20;
						this.FineSlider.Value = step;
						this.ValueLabel.Text = Convert.ToString(this.FineSlider.Value * 20) + EmbeddedStrings.ReadString(69702);
					}
				}
				else
				{				
					// The secondary alt path takes replies whose index-2 character is the
					// secondary guard instead of the primary one.
					if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677) || CurrentMode == EmbeddedStrings.ReadString(54332))
					{
						int step = Convert.ToInt32(response.Substring(4, 5)) / 20;
						this.FineSlider.Value = step;
						this.ValueLabel.Text = Convert.ToString(this.FineSlider.Value * 20) + EmbeddedStrings.ReadString(69702);
					}
				}
			}
			else
			{
				// Outside alt mode, the guard character at index 2 must match the receiver in use,
				// so replies meant for the other receiver leave the slider untouched.
				if (isSecondaryMode)
				{
					if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
					{
						this.FineSlider.Value = Convert.ToInt32(response.Substring(3, 5));
						this.ValueLabel.Text = Convert.ToString(this.FineSlider.Value) + EmbeddedStrings.ReadString(69702);
					}
				}
				else
				{
					if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
					{
						this.FineSlider.Value = Convert.ToInt32(response.Substring(3, 5));
						this.ValueLabel.Text = Convert.ToString(this.FineSlider.Value) + EmbeddedStrings.ReadString(69702);
					}
				}
			}
		}

		/// <summary>
		/// Acts only in two modes. A four-character code at index 2 is compared with four codes,
		/// and the primary and secondary receivers each have their own set. Two codes turn the
		/// second box off or on, two turn the first box off or on, and any other code changes
		/// nothing.
		/// </summary>
		private void UpdateOptionBoxes(string response)
		{
			if (this.IsActive)
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new Action<string>(this.UpdateOptionBoxes), new object[]{response});
					return;
				}
				else if (CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112))
				{
					if (!isSecondaryMode)
					{
						string optionCode = response.Substring(2, 4);
						
						if (!(optionCode == EmbeddedStrings.ReadString(228637)))
						{
							if (!(optionCode == EmbeddedStrings.ReadString(228646)))
							{
								if (!(optionCode == EmbeddedStrings.ReadString(228655)))
								{
									if (optionCode == EmbeddedStrings.ReadString(228664))
									{
										this.FirstOptionBox.Checked = true;
									}
								}
								else
								{
									this.FirstOptionBox.Checked = false;
								}
							}
							else
							{
								this.SecondOptionBox.Checked = true;
							}
						}
						else
						{
							this.SecondOptionBox.Checked = false;
						}
					}
					else
					{
						string optionCode = response.Substring(2, 4);
						
						if (!(optionCode == EmbeddedStrings.ReadString(228673)))
						{
							if (!(optionCode == EmbeddedStrings.ReadString(228682)))
							{
								if (!(optionCode == EmbeddedStrings.ReadString(228691)))
								{
									if (optionCode == EmbeddedStrings.ReadString(228700))
									{
										this.FirstOptionBox.Checked = true;
									}
								}
								else
								{
									this.FirstOptionBox.Checked = false;
								}
							}
							else
							{
								this.SecondOptionBox.Checked = true;
							}
						}
						else
						{
							this.SecondOptionBox.Checked = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// modeMatches is true for four mdMode values. Otherwise the button is greyed and its text
		/// is kept. The Contains checks run in order and the first hit wins, and a reply matching
		/// none of them leaves the button as it was.
		/// </summary>
		public void UpdateToneButton(string response)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateToneButton), new object[]{response});
				return;
			}
			else
			{
				bool modeMatches;

				if (!(mdMode == EmbeddedStrings.ReadString(23453)) && !(mdMode == EmbeddedStrings.ReadString(39806)) && !(mdMode == EmbeddedStrings.ReadString(39811)))
					modeMatches = mdMode == EmbeddedStrings.ReadString(69116);
				else
					modeMatches = true;
				if (modeMatches)
				{
					if (response.Contains(EmbeddedStrings.ReadString(69179)))
					{
						ConnectButton.ForeColor = inactiveColor;
                        ConnectButton.FlatStyle = FlatStyle.Popup;
						ConnectButton.Text = EmbeddedStrings.ReadString(228621);
					}
					else if (response.Contains(EmbeddedStrings.ReadString(69188)))
					{
						ConnectButton.ForeColor = activeColor;
						ConnectButton.FlatStyle = FlatStyle.Standard;
						ConnectButton.Text = EmbeddedStrings.ReadString(128447);
					}
					else if (response.Contains(EmbeddedStrings.ReadString(69214)))
					{
						ConnectButton.ForeColor = activeColor;
						ConnectButton.FlatStyle = FlatStyle.Standard;
						ConnectButton.Text = EmbeddedStrings.ReadString(128530);
					}
				}
				else
				{
					ConnectButton.ForeColor = inactiveColor;
					ConnectButton.FlatStyle = FlatStyle.Popup;
				}
			}
		}

		/// <summary>
		/// The button is first set on and then overridden by the first matching Contains check. A
		/// reply matching none leaves it on with its previous text.
		/// </summary>
		public void UpdateModeButton(string response)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateModeButton), new object[]{response});
				return;
			}
			else
			{
				bool modeMatches;

				if (!(mdMode == EmbeddedStrings.ReadString(23453)) && !(mdMode == EmbeddedStrings.ReadString(39806)) && !(mdMode == EmbeddedStrings.ReadString(39811)))
					modeMatches = mdMode == EmbeddedStrings.ReadString(69116);
				else
					modeMatches = true;
				if (modeMatches)
				{
					this.ModeButton.ForeColor = this.activeColor;
					this.ModeButton.FlatStyle = FlatStyle.Standard;
					if (response.Contains(EmbeddedStrings.ReadString(69245)))
					{
						ModeButton.ForeColor = inactiveColor;
						ModeButton.FlatStyle = FlatStyle.Popup;
						ModeButton.Text = EmbeddedStrings.ReadString(149513);
					}
					else if (response.Contains(EmbeddedStrings.ReadString(69254)))
					{
						ModeButton.ForeColor = activeColor;
						ModeButton.FlatStyle = FlatStyle.Standard;
						ModeButton.Text = EmbeddedStrings.ReadString(78316);
					}
					else if (response.Contains(EmbeddedStrings.ReadString(69282)))
					{
						ModeButton.ForeColor = activeColor;
						ModeButton.FlatStyle = FlatStyle.Standard;
						ModeButton.Text = EmbeddedStrings.ReadString(130151);
					}
				}
				else
				{
					ModeButton.ForeColor = inactiveColor;
					ModeButton.FlatStyle = FlatStyle.Popup;
				}
			}
		}

		/// <summary>
		/// Forwards the command to radioLink.SendCommand with the same second argument every other
		/// call in this class uses.
		/// </summary>
		public void SendCommand(string command)
		{
			string reply = this.radioLink.SendCommand(command, true);
		}

		/// <summary>
		/// Runs its steps in a fixed order: an optional spoken announcement, a command sent only
		/// while DialButton shows activeColor, then a mode-dependent command or pair of commands.
		/// </summary>
		private void HandleStartup(object sender, EventArgs e)
		{
			if (Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131747));
			}
			if (this.DialButton.ForeColor == activeColor)
			{
				string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
			}
			// Outside the one mode checked here a single command is sent. In that mode the command
			// depends on the receiver, and the secondary receiver gets an extra command.
			if (CurrentMode != EmbeddedStrings.ReadString(148357))
			{
				string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70645), true);
			}
			else
			{
				if (!isSecondaryMode)
				{
					string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(228709), true);
				}
				else
				{
					string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(228722), true);
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
				}
			}
			// Both branches pause 500 ms and send the same final command. Only the high-band
			// branch also clears isHighBand, so this reset happens once. Thread.Sleep blocks the
			// calling thread, which is the UI thread when a control raises the event.
			if (this.isHighBand)
			{
				Thread.Sleep(500);
				this.radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
				this.isHighBand = false;
			}
			else
			{
				Thread.Sleep(500);
				string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
			}
		}
	}
}

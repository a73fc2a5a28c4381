/*
 * Handlers that turn reply strings into changes on this form's gauge, sliders, status buttons,
 * labels and tooltips. Each one first checks InvokeRequired and, off the UI thread, calls itself
 * again through Invoke, so control changes only happen on the form's thread. Most handlers also
 * return without doing anything while IsActive is false; UpdateChannelDisplay and UpdateModeButton
 * skip that check. Fields are read at fixed character offsets and compared with strings from
 * EmbeddedStrings. Shared state includes activeColor and inactiveColor, the CurrentMode,
 * isConnected and IsCompact flags, and mcMemoryChannel, which UpdateChannelDisplay writes.
 */
using System;
using System.Windows.Forms;
namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		/// <summary>
		/// Looks for one of two markers anywhere in the message. The first marker is tested first,
		/// so a message holding both takes the first branch, and a message holding neither changes
		/// nothing.
		/// </summary>
		void UpdateGaugeButton(string message)
		{
			if (IsActive)
			{
				if (this.InvokeRequired)
				{
					// Invoke blocks until the call finishes on the UI thread, where InvokeRequired
					// is false, so the else branches run there.
					this.Invoke(new Action<string>(UpdateGaugeButton), new object[] { message });
				}
				else if (message.Contains(EmbeddedStrings.ReadString(228603)))
				{
					gaugeButton.ForeColor = inactiveColor;
					gaugeButton.FlatStyle = FlatStyle.Popup;
					gaugeButton.Text = EmbeddedStrings.ReadString(11053);
				}
				else if (message.Contains(EmbeddedStrings.ReadString(228612)))
				{
					gaugeButton.ForeColor = activeColor;
					gaugeButton.FlatStyle = FlatStyle.Standard;
					gaugeButton.Text = EmbeddedStrings.ReadString(30172);
					// Reads three characters from offset 4, so "abcd042..." gives 42. Any
					// exception from Substring, Convert or the Value setter is caught, so the
					// button keeps its new look while barGauge keeps its old value.
					try
					{
						barGauge.Value = Convert.ToInt32(message.Substring(4, 3));
					}
					catch (Exception)
					{
					}
				}
			}
		}
		/// <summary>
		/// The slider value is the message's last three characters. If the message has fewer than
		/// three, is not numeric, or is outside the slider's range, Substring, Convert or the Value
		/// setter throws, and nothing here catches it.
		/// </summary>
		void UpdateChannelOneSlider(string message)
		{
			if (IsActive)
			{
				if (this.InvokeRequired)
				{
					var result = this.Invoke(new Action<string>(UpdateChannelOneSlider), new object[] { message });
				}
				else
				{
					// Taking the characters from the end makes the result independent of how long
					// the front of the reply is. For example, "...075" gives 75.
					message = message.Substring(message.Length - 3);
					VolumeSlider.Value = Convert.ToInt32(message);
				}
			}
		}
		/// <summary>
		/// Works the same way as UpdateChannelOneSlider but drives FourthSlider.
		/// </summary>
		void UpdateChannelThreeSlider(string message)
		{
			if (IsActive)
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new Action<string>(UpdateChannelThreeSlider), new object[] { message });
				}
				else
				{
					message = message.Substring(message.Length - 3);
					FourthSlider.Value = Convert.ToInt32(message);
					// The tooltip is built from the slider's value after it is assigned, so
					// leading zeros are dropped: "007" shows as "7".
					toolTip.SetToolTip(FourthSlider, Convert.ToString(FourthSlider.Value));
				}
			}
		}
		/// <summary>
		/// Works the same way as UpdateChannelThreeSlider but drives ThirdSlider.
		/// </summary>
		void UpdateChannelTwoSlider(string message)
		{
			if (IsActive)
			{
				if (this.InvokeRequired)
				{
					var result = this.Invoke(new Action<string>(UpdateChannelTwoSlider), new object[] { message });
				}
				else
				{
					message = message.Substring(message.Length - 3);
					ThirdSlider.Value = Convert.ToInt32(message);
					toolTip.SetToolTip(ThirdSlider, Convert.ToString(ThirdSlider.Value));
				}
			}
		}
		/// <summary>
		/// Marshals to the UI thread like the other handlers but changes nothing, so a reply routed
		/// here leaves the form as it is.
		/// </summary>
		void HandleNoOp(string message)
		{
			if (IsActive)
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new Action<string>(HandleNoOp), new object[] { message });
				}
				else
				{
				}
			}
		}
		/// <summary>
		/// Chooses a pair of controls, then sets the pair's look from the character at offset 3.
		/// The message must be at least four characters long.
		/// </summary>
		void UpdateFirstStatus(string message)
		{
			if (IsActive)
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new Action<string>(UpdateFirstStatus), new object[] { message });
				}
				else
				{
					// Because IsCompact short-circuits, the offset-2 character is only checked in
					// the non-compact layout. When this condition holds, the branch updates
					// SubModeButton and secondStatusLabel exactly as UpdateSecondStatus does, so a
					// change to the mapping must be made in both places.
					if (IsCompact || (message.Substring(2, 1) == EmbeddedStrings.ReadString(17677)))
					{
						// There are seven recognised values. The first shows the button as
						// inactive, with popup style, and the rest show it as active. A character
						// that matches none of them leaves the controls unchanged.
						string subMode = message.Substring(3, 1);
						if (subMode == EmbeddedStrings.ReadString(23807))
						{
							SubModeButton.Text = EmbeddedStrings.ReadString(70492);
							SubModeButton.ForeColor = inactiveColor;
							SubModeButton.FlatStyle = FlatStyle.Popup;
							// In the first four cases the mode needs no qualifier, so the label is
							// hidden.
							secondStatusLabel.Visible = false;
						}
						else if (subMode == EmbeddedStrings.ReadString(17677))
						{
							SubModeButton.Text = EmbeddedStrings.ReadString(70503);
							SubModeButton.ForeColor = activeColor;
							SubModeButton.FlatStyle = FlatStyle.Standard;
							secondStatusLabel.Visible = false;
						}
						else if (subMode == EmbeddedStrings.ReadString(17654))
						{
							SubModeButton.Text = EmbeddedStrings.ReadString(70514);
							SubModeButton.ForeColor = activeColor;
							SubModeButton.FlatStyle = FlatStyle.Standard;
							secondStatusLabel.Visible = false;
						}
						else if (subMode == EmbeddedStrings.ReadString(17680))
						{
							SubModeButton.Text = EmbeddedStrings.ReadString(70525);
							SubModeButton.ForeColor = activeColor;
							SubModeButton.FlatStyle = FlatStyle.Standard;
							secondStatusLabel.Visible = false;
						}
						else if (subMode == EmbeddedStrings.ReadString(23810))
						{
							SubModeButton.Text = EmbeddedStrings.ReadString(70536);
							SubModeButton.ForeColor = activeColor;
							SubModeButton.FlatStyle = FlatStyle.Standard;
							// The last three cases share the same button caption and are told
							// apart only by the label text. That is why the label is shown here.
							secondStatusLabel.Visible = true;
							secondStatusLabel.Text = EmbeddedStrings.ReadString(70547);
						}
						else if (subMode == EmbeddedStrings.ReadString(23813))
						{
							SubModeButton.Text = EmbeddedStrings.ReadString(70536);
							SubModeButton.ForeColor = activeColor;
							SubModeButton.FlatStyle = FlatStyle.Standard;
							secondStatusLabel.Visible = true;
							secondStatusLabel.Text = EmbeddedStrings.ReadString(70560);
						}
						else if (subMode == EmbeddedStrings.ReadString(17651))
						{
							SubModeButton.Text = EmbeddedStrings.ReadString(70536);
							SubModeButton.ForeColor = activeColor;
							SubModeButton.FlatStyle = FlatStyle.Standard;
							secondStatusLabel.Visible = true;
							secondStatusLabel.Text = EmbeddedStrings.ReadString(70573);
						}
					}
					else
					{
						// This mirrors the branch above, but targets firstStatusButton and
						// firstStatusLabel.
						string subMode = message.Substring(3, 1);
						if (subMode == EmbeddedStrings.ReadString(23807))
						{
							firstStatusButton.Text = EmbeddedStrings.ReadString(70492);
							firstStatusButton.ForeColor = inactiveColor;
							firstStatusButton.FlatStyle = FlatStyle.Popup;
							firstStatusLabel.Visible = false;
						}
						else if (subMode == EmbeddedStrings.ReadString(17677))
						{
							firstStatusButton.Text = EmbeddedStrings.ReadString(70503);
							firstStatusButton.ForeColor = activeColor;
							firstStatusButton.FlatStyle = FlatStyle.Standard;
							firstStatusLabel.Visible = false;
						}
						else if (subMode == EmbeddedStrings.ReadString(17654))
						{
							firstStatusButton.Text = EmbeddedStrings.ReadString(70514);
							firstStatusButton.ForeColor = activeColor;
							firstStatusButton.FlatStyle = FlatStyle.Standard;
							firstStatusLabel.Visible = false;
						}
						else if (subMode == EmbeddedStrings.ReadString(17680))
						{
							firstStatusButton.Text = EmbeddedStrings.ReadString(70525);
							firstStatusButton.ForeColor = activeColor;
							firstStatusButton.FlatStyle = FlatStyle.Standard;
							firstStatusLabel.Visible = false;
						}
						else if (subMode == EmbeddedStrings.ReadString(23810))
						{
							firstStatusButton.Text = EmbeddedStrings.ReadString(70536);
							firstStatusButton.ForeColor = activeColor;
							firstStatusButton.FlatStyle = FlatStyle.Standard;
							firstStatusLabel.Visible = true;
							firstStatusLabel.Text = EmbeddedStrings.ReadString(70547);
						}
						else if (subMode == EmbeddedStrings.ReadString(23813))
						{
							firstStatusButton.Text = EmbeddedStrings.ReadString(70536);
							firstStatusButton.ForeColor = activeColor;
							firstStatusButton.FlatStyle = FlatStyle.Standard;
							firstStatusLabel.Visible = true;
							firstStatusLabel.Text = EmbeddedStrings.ReadString(70560);
						}
						else if (subMode == EmbeddedStrings.ReadString(17651))
						{
							firstStatusButton.Text = EmbeddedStrings.ReadString(70536);
							firstStatusButton.ForeColor = activeColor;
							firstStatusButton.FlatStyle = FlatStyle.Standard;
							firstStatusLabel.Visible = true;
							firstStatusLabel.Text = EmbeddedStrings.ReadString(70573);
						}
					}
				}
			}
		}
		/// <summary>
		/// Applies the same seven-way mapping as the compact branch of UpdateFirstStatus, but
		/// always to SubModeButton and secondStatusLabel, whatever the layout or the offset-2
		/// character.
		/// </summary>
		private void UpdateSecondStatus(string message)
		{
			if (IsActive)
			{
				if (this.InvokeRequired)
				{
					object result = this.Invoke(new Action<string>(UpdateSecondStatus), new object[] { message });
				}
				else
				{
					string subMode = message.Substring(3, 1);
					if (subMode == EmbeddedStrings.ReadString(23807))
					{
						SubModeButton.Text = EmbeddedStrings.ReadString(70492);
						SubModeButton.ForeColor = inactiveColor;
						SubModeButton.FlatStyle = FlatStyle.Popup;
						secondStatusLabel.Visible = false;
					}
					else if (subMode == EmbeddedStrings.ReadString(17677))
					{
						SubModeButton.Text = EmbeddedStrings.ReadString(70503);
						SubModeButton.ForeColor = activeColor;
						SubModeButton.FlatStyle = FlatStyle.Standard;
						secondStatusLabel.Visible = false;
					}
					else if (subMode == EmbeddedStrings.ReadString(17654))
					{
						SubModeButton.Text = EmbeddedStrings.ReadString(70514);
						SubModeButton.ForeColor = activeColor;
						SubModeButton.FlatStyle = FlatStyle.Standard;
						secondStatusLabel.Visible = false;
					}
					else if (subMode == EmbeddedStrings.ReadString(17680))
					{
						SubModeButton.Text = EmbeddedStrings.ReadString(70525);
						SubModeButton.ForeColor = activeColor;
						SubModeButton.FlatStyle = FlatStyle.Standard;
						secondStatusLabel.Visible = false;
					}
					else if (subMode == EmbeddedStrings.ReadString(23810))
					{
						SubModeButton.Text = EmbeddedStrings.ReadString(70536);
						SubModeButton.ForeColor = activeColor;
						SubModeButton.FlatStyle = FlatStyle.Standard;
						secondStatusLabel.Visible = true;
						secondStatusLabel.Text = EmbeddedStrings.ReadString(70547);
					}
					else if (subMode == EmbeddedStrings.ReadString(23813))
					{
						SubModeButton.Text = EmbeddedStrings.ReadString(70536);
						SubModeButton.ForeColor = activeColor;
						SubModeButton.FlatStyle = FlatStyle.Standard;
						secondStatusLabel.Visible = true;
						secondStatusLabel.Text = EmbeddedStrings.ReadString(70560);
					}
					else if (subMode == EmbeddedStrings.ReadString(17651))
					{
						SubModeButton.Text = EmbeddedStrings.ReadString(70536);
						SubModeButton.ForeColor = activeColor;
						SubModeButton.FlatStyle = FlatStyle.Standard;
						secondStatusLabel.Visible = true;
						secondStatusLabel.Text = EmbeddedStrings.ReadString(70573);
					}
				}
			}
		}
		/// <summary>
		/// The offset of the flag character depends on state: 24 when CurrentMode matches the
		/// tested string, otherwise 22 when isConnected is true and 21 when it is false. This
		/// handler has no IsActive check, so it updates the form even while inactive.
		/// </summary>
		void UpdateChannelDisplay(string message)
		{
			if (this.InvokeRequired)
			{
				object result = this.Invoke(new Action<string>(UpdateChannelDisplay), new object[] { message });
			}
			else
			{
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					// In the first case statusButton2 is greyed and both labels are hidden. In the
					// second case the labels are hidden but statusButton2 keeps whatever colour it
					// had.
					if (message.Substring(24, 1) == EmbeddedStrings.ReadString(23807))
					{
						statusButton2.ForeColor = inactiveColor;
						channelLabel.Visible = false;
						MemoryChannelLabel.Visible = false;
					}
					else if (message.Substring(24, 1) == EmbeddedStrings.ReadString(151769))
					{
						channelLabel.Visible = false;
						MemoryChannelLabel.Visible = false;
					}
					else
					{
						statusButton2.ForeColor = activeColor;
						channelLabel.Visible = true;
						// If the flag matches neither tested value, channelLabel is shown but
						// MemoryChannelLabel keeps its previous text and visibility.
						if (message.Substring(24, 1) == EmbeddedStrings.ReadString(17677))   //memory channel
						{
							// Takes four digits from offset 3: "abc0123..." gives "0123". These
							// are stored behind a prefix in the shared mcMemoryChannel field, and
							// the label shows four characters of that field from offset 2, after
							// its own prefix.
							mcMemoryChannel = EmbeddedStrings.ReadString(51924) + message.Substring(3, 4);
							MemoryChannelLabel.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 4);
							MemoryChannelLabel.Visible = true;
						}
						else if (message.Substring(24, 1) == EmbeddedStrings.ReadString(17680))
						{
							MemoryChannelLabel.Text = EmbeddedStrings.ReadString(70586);
							MemoryChannelLabel.Visible = true;
						}
					}
				}
				else
				{
					// Here the flag sits at 22 or 21, and the channel number has three digits at
					// offset 2, not four at offset 3.
					if (isConnected)
					{
						if (message.Substring(22, 1) == EmbeddedStrings.ReadString(23807))
						{
							statusButton2.ForeColor = inactiveColor;
							channelLabel.Visible = false;
							MemoryChannelLabel.Visible = false;
						}
						else
						{
							statusButton2.ForeColor = activeColor;
							channelLabel.Visible = true;
							if (message.Substring(22, 1) == EmbeddedStrings.ReadString(17677))  //memory channel
							{
								// With "ab012..." the digits taken are "012". The label reads
								// three characters from mcMemoryChannel starting at offset 2.
								mcMemoryChannel = EmbeddedStrings.ReadString(51924) + message.Substring(2, 3);
								MemoryChannelLabel.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
								MemoryChannelLabel.Visible = true;
							}
							else if (message.Substring(22, 1) == EmbeddedStrings.ReadString(17680))
							{
								MemoryChannelLabel.Text = EmbeddedStrings.ReadString(70586);
								MemoryChannelLabel.Visible = true;
							}
						}
					}
					else
					{
						// This is the same sequence as the connected branch, with the flag read
						// one position earlier.
						if (message.Substring(21, 1) == EmbeddedStrings.ReadString(23807))
						{
							statusButton2.ForeColor = inactiveColor;
							channelLabel.Visible = false;
							MemoryChannelLabel.Visible = false;
						}
						else
						{
							statusButton2.ForeColor = activeColor;
							channelLabel.Visible = true;
							if (message.Substring(21, 1) == EmbeddedStrings.ReadString(17677))  //memory channel
							{
								mcMemoryChannel = EmbeddedStrings.ReadString(51924) + message.Substring(2, 3);
								MemoryChannelLabel.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
								MemoryChannelLabel.Visible = true;
							}
							else if (message.Substring(21, 1) == EmbeddedStrings.ReadString(17680))
							{
								MemoryChannelLabel.Text = EmbeddedStrings.ReadString(70586);
								MemoryChannelLabel.Visible = true;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The choice is binary, so every message sets keyerButton's look. It is active with
		/// standard style when the offset-2 character matches the tested string, and inactive with
		/// popup style for anything else. Like UpdateChannelDisplay, it runs regardless of
		/// IsActive.
		/// </summary>
		void UpdateModeButton(string message)
		{
			if (this.InvokeRequired)
			{
				object result = this.Invoke(new Action<string>(UpdateModeButton), new object[] { message });
			}
			else
			{
				if (message.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
				{
					keyerButton.ForeColor = activeColor;
					keyerButton.FlatStyle = FlatStyle.Standard;
				}
				else
				{
					keyerButton.ForeColor = inactiveColor;
					keyerButton.FlatStyle = FlatStyle.Popup;
				}
			}
		}
	}
}

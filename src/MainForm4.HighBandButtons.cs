/*
 * Sends command strings over radioLink in response to UI events, gated by which embedded string
 * CurrentMode currently equals. The two click handlers may speak an announcement, then send a
 * fixed sequence of commands whose middle step depends on IsCompact. UpdateAntennaSelection picks
 * one command, and sometimes a trailing second one, from CurrentMode, IsCompact, the text in
 * bandTextBox and several rx flags, then records a matching value in anAntenna. ApplyButtonColors
 * resets the look of the antenna buttons. Commands go out in the order written, so the position of
 * each SendCommand call is part of what the radio receives.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
			/// <summary>
			/// Does nothing unless CurrentMode equals string 148357. With statusButton2 active, a
			/// non-compact layout sends 70638, 229069, 229095 and a compact one sends 70638,
			/// 229082, 51858, 229095.
			/// </summary>
			private void HandleFirstModeClick(object sender, EventArgs e)
			{
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					// Only the announcement depends on the SpeechEnable user setting; the commands
					// below are sent whether speech is on or off.
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132263));
					}

					// The foreground colour of statusButton2 acts as the state flag here: command
					// 70638 leads the sequence only while that button shows activeColor.
					if (statusButton2.ForeColor == activeColor)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
					}

					// The compact arm sends two commands instead of one, and its second, 51858, is
					// the same one the second handler sends in its compact arm.
					if (!IsCompact)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229069), true);
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229082), true);
						radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
					}
					// Command 229095 closes the sequence in both layouts, after the
					// layout-specific commands.
					radioLink.SendCommand(EmbeddedStrings.ReadString(229095), true);
				}
			}
			/// <summary>
			/// Same shape as HandleFirstModeClick, differing only in the spoken string 229104 and
			/// the layout commands 229139 or 229152. Edits to the shared steps need to be made in
			/// both handlers to keep them in step.
			/// </summary>
			private void HandleSecondModeClick(object sender, EventArgs e)
			{
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229104));
					}

					if (statusButton2.ForeColor == activeColor)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
					}

					if (!IsCompact)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229139), true);
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229152), true);
						radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
					}
					radioLink.SendCommand(EmbeddedStrings.ReadString(229095), true);
				}
			}
			/// <summary>
			/// Sets all fifteen antennaButton controls to inactiveColor and Popup style and marks
			/// none as active, so a caller that highlights the selected button has to do so after
			/// this call.
			/// </summary>
			private void ApplyButtonColors()
			{
				antennaButton01.ForeColor = inactiveColor;
				antennaButton02.ForeColor = inactiveColor;
				antennaButton03.ForeColor = inactiveColor;
				antennaButton04.ForeColor = inactiveColor;
				antennaButton05.ForeColor = inactiveColor;
				antennaButton06.ForeColor = inactiveColor;
				antennaButton07.ForeColor = inactiveColor;
				antennaButton08.ForeColor = inactiveColor;
				antennaButton09.ForeColor = inactiveColor;
				antennaButton10.ForeColor = inactiveColor;
				antennaButton11.ForeColor = inactiveColor;
				antennaButton12.ForeColor = inactiveColor;
				antennaButton13.ForeColor = inactiveColor;
				antennaButton15.ForeColor = inactiveColor;
				antennaButton14.ForeColor = inactiveColor;

				antennaButton01.FlatStyle = FlatStyle.Popup;
				antennaButton02.FlatStyle = FlatStyle.Popup;
				antennaButton03.FlatStyle = FlatStyle.Popup;
				antennaButton04.FlatStyle = FlatStyle.Popup;
				antennaButton05.FlatStyle = FlatStyle.Popup;
				antennaButton06.FlatStyle = FlatStyle.Popup;
				antennaButton07.FlatStyle = FlatStyle.Popup;
				antennaButton08.FlatStyle = FlatStyle.Popup;
				antennaButton09.FlatStyle = FlatStyle.Popup;
				antennaButton10.FlatStyle = FlatStyle.Popup;
				antennaButton11.FlatStyle = FlatStyle.Popup;
				antennaButton12.FlatStyle = FlatStyle.Popup;
				antennaButton13.FlatStyle = FlatStyle.Popup;
				antennaButton15.FlatStyle = FlatStyle.Popup;
				antennaButton14.FlatStyle = FlatStyle.Popup;
			}
			/// <summary>
			/// Branches first on CurrentMode (42139, 42068, anything else), then on the exact
			/// bandTextBox.Text. A band text that matches none of the listed strings sends nothing
			/// and leaves anAntenna as it was. Each match sends its command or commands before
			/// assigning anAntenna.
			/// </summary>
			private void UpdateAntennaSelection(object sender, EventArgs e)
			{
				if (CurrentMode == EmbeddedStrings.ReadString(42139))
				{
					// In this branch both IsCompact arms send the same commands and set the same
					// values, and only bands 111005 and 128654 are recognised.
					if (!IsCompact)
					{
						string band = bandTextBox.Text;
						if (band == EmbeddedStrings.ReadString(111005))
						{
							radioLink.SendCommand(EmbeddedStrings.ReadString(229165), true);
							anAntenna = EmbeddedStrings.ReadString(227756);
						}
						else if (band == EmbeddedStrings.ReadString(128654))
						{
							radioLink.SendCommand(EmbeddedStrings.ReadString(229176), true);
							anAntenna = EmbeddedStrings.ReadString(227747);
						}
					}
					else
					{
						string band = bandTextBox.Text;
						if (band == EmbeddedStrings.ReadString(111005))
						{
							radioLink.SendCommand(EmbeddedStrings.ReadString(229165), true);
							anAntenna = EmbeddedStrings.ReadString(227756);
						}
						else if (band == EmbeddedStrings.ReadString(128654))
						{
							radioLink.SendCommand(EmbeddedStrings.ReadString(229176), true);
							anAntenna = EmbeddedStrings.ReadString(227747);
						}
					}
				}

				else if (CurrentMode == EmbeddedStrings.ReadString(42068))
				{
					// Adds band 128700. Here band 128654 maps to 229187 and 227765, while 128700
					// takes the 229176 and 227747 pair that 128654 used in the branch above.
					if (!IsCompact)
					{
						string band = bandTextBox.Text;
						if (band == EmbeddedStrings.ReadString(111005))
						{
							radioLink.SendCommand(EmbeddedStrings.ReadString(229165), true);
							anAntenna = EmbeddedStrings.ReadString(227756);
						}
						else if (band == EmbeddedStrings.ReadString(128654))
						{
							radioLink.SendCommand(EmbeddedStrings.ReadString(229187), true);
							anAntenna = EmbeddedStrings.ReadString(227765);
						}
						else if (band == EmbeddedStrings.ReadString(128700))
						{
							radioLink.SendCommand(EmbeddedStrings.ReadString(229176), true);
							anAntenna = EmbeddedStrings.ReadString(227747);
						}
					}
					else
					{
						string band = bandTextBox.Text;
						if (band == EmbeddedStrings.ReadString(111005))
						{
							radioLink.SendCommand(EmbeddedStrings.ReadString(229165), true);
							anAntenna = EmbeddedStrings.ReadString(227756);
						}
						else if (band == EmbeddedStrings.ReadString(128654))
						{
							radioLink.SendCommand(EmbeddedStrings.ReadString(229187), true);
							anAntenna = EmbeddedStrings.ReadString(227765);
						}
						else if (band == EmbeddedStrings.ReadString(128700))
						{
							radioLink.SendCommand(EmbeddedStrings.ReadString(229176), true);
							anAntenna = EmbeddedStrings.ReadString(227747);
						}
					}
				}

				else
				{
					// Covers every CurrentMode not matched above and recognises four bands. A
					// per-band rx flag decides whether 229198 follows the antenna command.
					// Example: band 111005 with rxAntenna2 true sends 229165 then 229198; with it
					// false only 229165 is sent, and anAntenna becomes 227756 either way.
					if (!IsCompact)
					{
						string band = bandTextBox.Text;
						if (band == EmbeddedStrings.ReadString(111005))
						{
							if (rxAntenna2)
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(229165), true);
								radioLink.SendCommand(EmbeddedStrings.ReadString(229198), true);
							}
							else
								radioLink.SendCommand(EmbeddedStrings.ReadString(229165), true);
							anAntenna = EmbeddedStrings.ReadString(227756);
						}
						else if (band == EmbeddedStrings.ReadString(128654))
						{
							if (rxAntenna3)
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(229187), true);
								radioLink.SendCommand(EmbeddedStrings.ReadString(229198), true);
							}
							else
								radioLink.SendCommand(EmbeddedStrings.ReadString(229187), true);
							anAntenna = EmbeddedStrings.ReadString(227765);
						}
						else if (band == EmbeddedStrings.ReadString(128700))
						{
							// For band 128700, isConnected chooses the antenna. When true, 229176
							// is sent and anAntenna becomes 227747, and both rxAntenna1 arms send
							// that same command. When false, 229209 is sent, followed by 229198 if
							// rxAntenna4 is set, and anAntenna becomes 229220.
							if (isConnected)
							{
								if (rxAntenna1)
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(229176), true);
								}
								else
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(229176), true);
								}
								anAntenna = EmbeddedStrings.ReadString(227747);
							}
							else
							{
								if (rxAntenna4)
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(229209), true);
									radioLink.SendCommand(EmbeddedStrings.ReadString(229198), true);
								}
								else
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(229209), true);
								}
								anAntenna = EmbeddedStrings.ReadString(229220);
							}
						}
						else if (band == EmbeddedStrings.ReadString(128746))
						{
							if (rxAntenna1)
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(229176), true);
								radioLink.SendCommand(EmbeddedStrings.ReadString(229198), true);
							}
							else
								radioLink.SendCommand(EmbeddedStrings.ReadString(229176), true);
							anAntenna = EmbeddedStrings.ReadString(227747);
						}
					}

					else
					{
						// The compact layout mirrors the structure above but reads the
						// rxSubAntenna flags, sends its own antenna commands and uses 229240 as
						// the trailing command in place of 229198.
						string band = bandTextBox.Text;
						if (band == EmbeddedStrings.ReadString(111005))
						{
							if (rxSubAntenna2)
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(229229), true);
								radioLink.SendCommand(EmbeddedStrings.ReadString(229240), true);
							}
							else
								radioLink.SendCommand(EmbeddedStrings.ReadString(229229), true);
							anAntenna = EmbeddedStrings.ReadString(227783);
						}
						else if (band == EmbeddedStrings.ReadString(128654))
						{
							if (rxSubAntenna3)
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(229251), true);
								radioLink.SendCommand(EmbeddedStrings.ReadString(229240), true);
							}
							else
								radioLink.SendCommand(EmbeddedStrings.ReadString(229251), true);
							anAntenna = EmbeddedStrings.ReadString(211211);
						}
						else if (band == EmbeddedStrings.ReadString(128700))
						{
							// Same isConnected split as the non-compact arm. The connected case
							// sends 229262 and sets 227774, which matches what band 128746 does
							// below.
							if (isConnected)
							{
								if (rxAntenna1)
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(229262), true);
								}
								else
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(229262), true);
								}
								anAntenna = EmbeddedStrings.ReadString(227774);
							}
							else
							{
								if (rxSubAntenna4)
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(229273), true);
									radioLink.SendCommand(EmbeddedStrings.ReadString(229240), true);
								}
								else
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(229273), true);
								}
								anAntenna = EmbeddedStrings.ReadString(229284);
							}
						}
						else if (band == EmbeddedStrings.ReadString(128746))
						{
							if (rxSubAntenna1)
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(229262), true);
								radioLink.SendCommand(EmbeddedStrings.ReadString(229240), true);
							}
							else
								radioLink.SendCommand(EmbeddedStrings.ReadString(229262), true);
							anAntenna = EmbeddedStrings.ReadString(227774);
						}
					}
				}
			}
	}
}

/*
 * Handles clicks on the attenuator status button. It decides what to do from CurrentMode,
 * isConnected, IsCompact and the button's current text, then sends a command over radioLink,
 * restyles statusButton, stores a value in raAttenuator or raSubAttenuator, and may speak an
 * announcement. The button text works as a state selector: each recognised text maps to one
 * SendCommand string, one colour and flat style pair, one stored value and one spoken string. The
 * handler reads statusButton.Text but never writes it, so clicking again while the text is
 * unchanged resends the same command.
 */
using System;

namespace RadioControl
{
	public partial class MainForm4 : System.Windows.Forms.Form, IRecordStore
	{
		/// <summary>
		/// There are three outer paths. The first is for the three modes tested first. The second
		/// is taken when the mode equals ReadString(42041) or isConnected is true. The third is a
		/// fallback for everything else. Within each path, IsCompact chooses the command set and
		/// the field that gets written. Except in the ForeColor toggle case, text that matches none
		/// of the tested strings makes the click do nothing: no command, no restyle and no speech.
		/// </summary>
		void OnAttenuatorClick(object sender, System.EventArgs e)
		{
			// These three modes share one mapping whether or not IsCompact is set, and they always
			// write raAttenuator, never raSubAttenuator. This test runs before isConnected is
			// checked, so these modes take this path even when connected.
			if ((CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332)))
			{
				if (!IsCompact)
				{
					// The else-if chain compares with string equality, so the first matching
					// string wins and any other text falls through with no effect.
					string buttonText = statusButton.Text;
					if (buttonText == EmbeddedStrings.ReadString(128792))
					{
						// Command, colour, style and stored value go together: ReadString(70810)
						// pairs with activeColor, Standard style and raAttenuator =
						// ReadString(69734). Keep all four in step when editing, because the other
						// paths reuse the same pairs.
						radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69734);
						// Announcements happen only when the SpeechEnable setting is true. Every
						// case that speaks calls CancelSpeech first, then Speak.
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(79080))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70832), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69743);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128905))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70843), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69752);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128951))
					{
						// This is the only text that switches the indicator off here. It sends
						// ReadString(70821), sets inactiveColor with Popup style and stores
						// ReadString(69725). The ForeColor toggle below uses the same command and
						// styling.
						radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
						statusButton.ForeColor = inactiveColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
						raAttenuator = EmbeddedStrings.ReadString(69725);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
						}
					}
				}
				else
				{
					// Compact layout for these modes is identical to the non-compact branch above,
					// so a change to either mapping has to be repeated here to keep them matching.
					string buttonText = statusButton.Text;
					if (buttonText == EmbeddedStrings.ReadString(128792))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69734);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(79080))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70832), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69743);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128905))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70843), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69752);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128951))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
						statusButton.ForeColor = inactiveColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
						raAttenuator = EmbeddedStrings.ReadString(69725);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
						}
					}
				}
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42041) || isConnected)
			{
				// For mode ReadString(148357) the text is not examined at all. The button flips
				// between two states based on its current ForeColor, updates neither attenuator
				// field and does not speak.
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					// ForeColor holds the on/off state. If it is activeColor, the click sends
					// ReadString(70821) and restyles to inactiveColor with Popup. Any other colour
					// sends ReadString(70810) and restyles to activeColor with Standard.
					if (statusButton.ForeColor == activeColor)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
						statusButton.ForeColor = inactiveColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					}
				}
				else if (!IsCompact)
				{
					// Non-compact layout on this path uses the same four texts, commands, stored
					// values and speech strings as the first mode set.
					string buttonText = statusButton.Text;
					if (buttonText == EmbeddedStrings.ReadString(128792))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69734);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(79080))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70832), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69743);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128905))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70843), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69752);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128951))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
						statusButton.ForeColor = inactiveColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
						raAttenuator = EmbeddedStrings.ReadString(69725);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
						}
					}
				}
				else
				{
					// Compact layout on this path keeps the same text tests and speech strings but
					// sends a separate command set: ReadString(229417), 229428, 229439 and 229450.
					// It writes raSubAttenuator and leaves raAttenuator unchanged.
					string buttonText = statusButton.Text;
					if (buttonText == EmbeddedStrings.ReadString(128792))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229417), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raSubAttenuator = EmbeddedStrings.ReadString(228135);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(79080))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229428), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raSubAttenuator = EmbeddedStrings.ReadString(228144);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128905))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229439), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raSubAttenuator = EmbeddedStrings.ReadString(211371);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128951))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229450), true);
						statusButton.ForeColor = inactiveColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
						raSubAttenuator = EmbeddedStrings.ReadString(228126);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
						}
					}
				}
			}
			else
			{
				// This fallback runs only when the mode is none of the first three, is not
				// ReadString(42041), and isConnected is false. It recognises five texts instead of
				// four, adding ReadString(128830) in second place. That shifts the mapping, so a
				// text no longer pairs with the same command, stored value or spoken string as on
				// the other paths.
				if (!IsCompact)
				{
					string buttonText = statusButton.Text;
					if (buttonText == EmbeddedStrings.ReadString(128792))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69734);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							// The first case speaks ReadString(128839) here, whereas the other
							// paths speak ReadString(128872) for the same text.
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128839));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128830))
					{
						// Example of the shift: on the first path ReadString(79080) sent
						// ReadString(70832). Here ReadString(128830) takes 70832 and value 69743,
						// while ReadString(79080), in the next case, sends 70843 and stores
						// ReadString(69752).
						radioLink.SendCommand(EmbeddedStrings.ReadString(70832), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69743);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(79080))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70843), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(69752);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128905))
					{
						// ReadString(128905) on this path sends ReadString(229461) and stores
						// ReadString(228153), a pair that appears only here.
						radioLink.SendCommand(EmbeddedStrings.ReadString(229461), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raAttenuator = EmbeddedStrings.ReadString(228153);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128951))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
						statusButton.ForeColor = inactiveColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
						raAttenuator = EmbeddedStrings.ReadString(69725);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
						}
					}
				}
				else
				{
					// The compact fallback mirrors the five cases above, using the compact command
					// set and raSubAttenuator. Its first three texts take ReadString(229417),
					// 229428 and 229439 in order, so ReadString(79080) sends 229439 here instead
					// of 229428.
					string buttonText = statusButton.Text;
					if (buttonText == EmbeddedStrings.ReadString(128792))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229417), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raSubAttenuator = EmbeddedStrings.ReadString(228135);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128839));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128830))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229428), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raSubAttenuator = EmbeddedStrings.ReadString(228144);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(79080))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229439), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raSubAttenuator = EmbeddedStrings.ReadString(211371);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128905))
					{
						// ReadString(229472) and ReadString(228162) appear only in this case.
						radioLink.SendCommand(EmbeddedStrings.ReadString(229472), true);
						statusButton.ForeColor = activeColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						raSubAttenuator = EmbeddedStrings.ReadString(228162);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
						}
					}
					else if (buttonText == EmbeddedStrings.ReadString(128951))
					{
						// As on every path, the ReadString(128951) text restores inactiveColor and
						// Popup. It sends ReadString(229450), the same command as the compact
						// connected branch.
						radioLink.SendCommand(EmbeddedStrings.ReadString(229450), true);
						statusButton.ForeColor = inactiveColor;
						statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
						raSubAttenuator = EmbeddedStrings.ReadString(69725);
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
						}
					}
				}
			}
		}
	}
}

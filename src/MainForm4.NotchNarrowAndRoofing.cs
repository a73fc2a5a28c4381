/*
 * Click handlers for the auto-notch, narrow and five roofing-filter buttons send commands through
 * radioLink, store the choice in a form field and, in most toggle branches, restyle the button.
 * Each handler picks its command set from IsCompact and CurrentMode. When IsCompact is false, or
 * the mode matches one of a few listed strings, it uses the commands and fields without "Sub" in
 * their names; otherwise it uses the "Sub" variants. The toggles keep no separate flag: a button's
 * ForeColor, compared with activeColor or inactiveColor, is the on/off state, so it must change
 * only together with the command that matches it.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		/// <summary>
		/// Flips auto notch based on autoNotchButton's color. The first two branches are identical
		/// and write bcAutoNotch; the last sends other commands and writes bcSubAutoNotch. Example:
		/// IsCompact true, a mode matching neither string and an inactive button sends string
		/// 230978, sets bcSubAutoNotch and shows autoNotchLabel.
		/// </summary>
		private void OnAutoNotchClick(object sender, System.EventArgs e)
		{
			if (!IsCompact)
			{
				// ForeColor is the stored state; FlatStyle and label visibility are set with it,
				// so all three agree after every click.
				if (autoNotchButton.ForeColor == activeColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(71892), true);
					autoNotchButton.ForeColor = inactiveColor;
					autoNotchButton.FlatStyle = FlatStyle.Popup;
					bcAutoNotch = EmbeddedStrings.ReadString(71903);
					autoNotchLabel.Visible = false;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(71912), true);
					autoNotchButton.ForeColor = activeColor;
					autoNotchButton.FlatStyle = FlatStyle.Standard;
					bcAutoNotch = EmbeddedStrings.ReadString(71923);
					autoNotchLabel.Visible = true;
				}
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
			{
				// Only these two modes share the non-compact commands and bcAutoNotch in the
				// compact layout.
				if (autoNotchButton.ForeColor == activeColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(71892), true);
					autoNotchButton.ForeColor = inactiveColor;
					autoNotchButton.FlatStyle = FlatStyle.Popup;
					bcAutoNotch = EmbeddedStrings.ReadString(71903);
					autoNotchLabel.Visible = false;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(71912), true);
					autoNotchButton.ForeColor = activeColor;
					autoNotchButton.FlatStyle = FlatStyle.Standard;
					bcAutoNotch = EmbeddedStrings.ReadString(71923);
					autoNotchLabel.Visible = true;
				}
			}
			else
			{
				// Every other compact mode drives bcSubAutoNotch with its own command strings,
				// while still reading and styling the same autoNotchButton.
				if (autoNotchButton.ForeColor == activeColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(230958), true);
					autoNotchButton.ForeColor = inactiveColor;
					autoNotchButton.FlatStyle = FlatStyle.Popup;
					bcSubAutoNotch = EmbeddedStrings.ReadString(230969);
					autoNotchLabel.Visible = false;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(230978), true);
					autoNotchButton.ForeColor = activeColor;
					autoNotchButton.FlatStyle = FlatStyle.Standard;
					bcSubAutoNotch = EmbeddedStrings.ReadString(211220);
					autoNotchLabel.Visible = true;
				}
			}
		}

		/// <summary>
		/// Tests in order: a mode match at the top only sends a command chosen by languageButton's
		/// color and changes nothing on screen; a live connection sends a fixed command pair and a
		/// status message regardless of the button; only otherwise is languageButton toggled and
		/// the result stored in naNarrowStatus or naSubNarrowStatus.
		/// </summary>
		private void OnNarrowClick(object sender, System.EventArgs e)
		{
			// This check runs before isConnected, so in this mode the connected path is never
			// reached.
			if (CurrentMode == EmbeddedStrings.ReadString(148357))
			{
				if (!IsCompact)
				{
					// Reads the color without changing it, so repeated clicks keep sending the
					// same command.
					if (languageButton.ForeColor == inactiveColor)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(71932), true);
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(71952), true);
					}
				}
				else
				{
					if (languageButton.ForeColor == inactiveColor)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(230989), true);
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(231000), true);
					}
				}
			}
			else if (isConnected)
			{
				// Neither reads nor changes languageButton or the na fields. The first two
				// sub-branches send the same pair and the last a different pair, but all three set
				// the same status text and announcement.
				if (!IsCompact)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(76540), true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(76260), true);
					statusLabel2.Text = EmbeddedStrings.ReadString(79747);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						// Cancels first so the new announcement is not queued behind an earlier
						// one.
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231011));
					}
				}
				else if (CurrentMode == EmbeddedStrings.ReadString(54332))
				{
					// Mode 54332 shares the non-compact commands here; the auto-notch handler does
					// not test this mode.
					radioLink.SendCommand(EmbeddedStrings.ReadString(76540), true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(76260), true);
					statusLabel2.Text = EmbeddedStrings.ReadString(79747);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231011));
					}
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(231038), true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(231059), true);
					statusLabel2.Text = EmbeddedStrings.ReadString(79747);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231011));
					}
				}
			}
			else if (!IsCompact)
			{
				// Offline toggle: send the command for the new state, recolor the button, record
				// the status, then send two more commands. The spoken text depends on direction:
				// 135042 when switching to active, 135089 when switching back.
				if (languageButton.ForeColor == inactiveColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(71932), true);
					languageButton.ForeColor = activeColor;
					languageButton.FlatStyle = FlatStyle.Standard;
					naNarrowStatus = EmbeddedStrings.ReadString(71943);
					// Both directions of the toggle send these two follow-up commands, after the
					// state command.
					radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135042));
					}
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(71952), true);
					languageButton.ForeColor = inactiveColor;
					languageButton.FlatStyle = FlatStyle.Popup;
					naNarrowStatus = EmbeddedStrings.ReadString(69716);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135089));
					}
				}
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
			{
				// Same as the non-compact branch, but it writes naSubNarrowStatus instead of
				// naNarrowStatus.
				if (languageButton.ForeColor == inactiveColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(71932), true);
					languageButton.ForeColor = activeColor;
					languageButton.FlatStyle = FlatStyle.Standard;
					naSubNarrowStatus = EmbeddedStrings.ReadString(71943);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135042));
					}
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(71952), true);
					languageButton.ForeColor = inactiveColor;
					languageButton.FlatStyle = FlatStyle.Popup;
					naSubNarrowStatus = EmbeddedStrings.ReadString(69716);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135089));
					}
				}
			}
			else
			{
				// Remaining compact modes use their own state commands and status values, and a
				// different second follow-up command: 68928 in place of 52487.
				if (languageButton.ForeColor == inactiveColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(230989), true);
					languageButton.ForeColor = activeColor;
					languageButton.FlatStyle = FlatStyle.Standard;
					naSubNarrowStatus = EmbeddedStrings.ReadString(211141);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135042));
					}
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(231000), true);
					languageButton.ForeColor = inactiveColor;
					languageButton.FlatStyle = FlatStyle.Popup;
					naSubNarrowStatus = EmbeddedStrings.ReadString(228117);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135089));
					}
				}
			}
		}


		/// <summary>
		/// Selects a fixed filter instead of toggling. It sends one command and stores the matching
		/// value in rfRoofingFilter, or in rfSubRoofingFilter for compact modes outside the three
		/// listed. The four handlers below repeat this shape with their own strings, and none of
		/// them changes a button's color or style, so a second click sends the same command again.
		/// </summary>
		private void OnRoofingFilterOneClick(object sender, System.EventArgs e)
		{

			if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(68609), true);
				rfRoofingFilter = EmbeddedStrings.ReadString(228339);
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				// The roofing handlers accept three modes here, one more than the auto-notch and
				// narrow toggles test.
				radioLink.SendCommand(EmbeddedStrings.ReadString(68609), true);
				rfRoofingFilter = EmbeddedStrings.ReadString(228339);
			}
			else
			{
				// Sub command and value ids do not follow from the main ones, so each pair must be
				// kept matched when edited.
				radioLink.SendCommand(EmbeddedStrings.ReadString(231074), true);
				rfSubRoofingFilter = EmbeddedStrings.ReadString(228408);
			}
		}
		/// <summary>
		/// Second filter choice, with the same branching as the first. Only the command and stored
		/// value ids differ.
		/// </summary>
		private void OnRoofingFilterTwoClick(object sender, System.EventArgs e)
		{

			if (!IsCompact)
			{ 
				radioLink.SendCommand(EmbeddedStrings.ReadString(68620), true);
				rfRoofingFilter = EmbeddedStrings.ReadString(228348);
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(68620), true);
				rfRoofingFilter = EmbeddedStrings.ReadString(228348);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(231085), true);
				rfSubRoofingFilter = EmbeddedStrings.ReadString(228417);
			}
		}

		/// <summary>
		/// Third filter choice, with the same structure. Main-side ids continue the run 68609,
		/// 68620, 68631 used by the earlier handlers.
		/// </summary>
		private void OnRoofingFilterThreeClick(object sender, System.EventArgs e)
		{

			if (!IsCompact)
			{
				   radioLink.SendCommand(EmbeddedStrings.ReadString(68631), true);
				   rfRoofingFilter = EmbeddedStrings.ReadString(228357);
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				   radioLink.SendCommand(EmbeddedStrings.ReadString(68631), true);
				   rfRoofingFilter = EmbeddedStrings.ReadString(228357);
			}
			else
			{
				    radioLink.SendCommand(EmbeddedStrings.ReadString(231096), true);
				    rfSubRoofingFilter = EmbeddedStrings.ReadString(228426);
			}
		}

		/// <summary>
		/// Fourth filter choice, with the same structure as the others.
		/// </summary>
		private void OnRoofingFilterFourClick(object sender, System.EventArgs e)
		{

			if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(68642), true);
				rfRoofingFilter = EmbeddedStrings.ReadString(228366);
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(68642), true);
				rfRoofingFilter = EmbeddedStrings.ReadString(228366);
			}
			else
			{
				// Stores id 211380 into rfSubRoofingFilter. The other handlers take their sub
				// values from the 2284xx range.
				radioLink.SendCommand(EmbeddedStrings.ReadString(231107), true);
				rfSubRoofingFilter = EmbeddedStrings.ReadString(211380);
			}
		}

		/// <summary>
		/// Fifth filter choice, with the same structure. It completes the set of five, each writing
		/// one value into rfRoofingFilter or rfSubRoofingFilter.
		/// </summary>
		private void OnRoofingFilterFiveClick(object sender, System.EventArgs e)
		{

			if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(68653), true);
				rfRoofingFilter = EmbeddedStrings.ReadString(228375);
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(68653), true);
				rfRoofingFilter = EmbeddedStrings.ReadString(228375);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(231118), true);
				rfSubRoofingFilter = EmbeddedStrings.ReadString(228435);
			}
		}
	}
}

/*
 * Handles a click on a mode check box by sending one of two radio commands, to switch a manual
 * notch off or on. The choice of command depends on CurrentMode, isAltMode and isSecondaryMode.
 * Each path keeps a notch state string in either bpManualNotch or bpSubManualNotch, enables or
 * disables levelSlider to match, and, when speech is enabled in settings, stops current speech and
 * speaks a matching announcement.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm8 : Form, IRecordStore
	{
		/// <summary>
		/// Reads ModeCheckBox.Checked after the click has already changed it, so an unchecked box
		/// leads to the off command and a checked box to the on command.
		/// </summary>
		private void HandleNotchToggle(object sender, System.EventArgs e)
		{
			bool isFilterMode;

			// isFilterMode is true only when CurrentMode equals one of three embedded strings;
			// this test is checked before isAltMode, so it wins when both hold.
			if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
				CurrentMode == EmbeddedStrings.ReadString(42068) ||
				CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				isFilterMode = true;
			}
			else
				isFilterMode = false;

			string reply;
			if (isFilterMode)
			{
				// In filter mode the primary and secondary branches send the same commands and set
				// the same fields, so bpSubManualNotch is never touched here.
				if (isSecondaryMode == false)
				{
					if (ModeCheckBox.Checked == false)
					{
						// The second argument true is passed on every SendCommand call in this
						// handler; the returned reply is not read afterwards.
						reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71767), true);

						ModeCheckBox.Checked = false;
						// The slider is disabled together with the off state, so the level can
						// only be changed while the notch is on.
						bpManualNotch = EmbeddedStrings.ReadString(71784);
						levelSlider.Enabled = false;

						// The setting is read at click time, so turning speech off in settings
						// takes effect on the next toggle.
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264778));
						}
					}
					else
					{
						// The on path mirrors the off path with a different command, state string
						// and announcement, and it enables the slider.
						reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71799), true);
						
						ModeCheckBox.Checked = true;
						bpManualNotch = EmbeddedStrings.ReadString(69687);
						levelSlider.Enabled = true;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264811));
						}
					}
				}
				else
				{
					// Same steps as the primary branch above; secondary mode does not change what
					// is sent in filter mode.
					if (ModeCheckBox.Checked == false)
					{
						reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71767), true);

						ModeCheckBox.Checked = false;
						bpManualNotch = EmbeddedStrings.ReadString(71784);
						levelSlider.Enabled = false;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264778));
						}
					}
					else
					{
						reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71799), true);
						
						ModeCheckBox.Checked = true;
						bpManualNotch = EmbeddedStrings.ReadString(69687);
						levelSlider.Enabled = true;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264811));
						}
					}
				}
			}
			else if (isAltMode)
			{
				// In alternate mode the primary branch matches the filter path except for the on
				// announcement, which depends on the check box caption.
				if (isSecondaryMode == false)
				{
					if (ModeCheckBox.Checked == false)
					{
						reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71767), true);

						ModeCheckBox.Checked = false;
						bpManualNotch = EmbeddedStrings.ReadString(71784);
						levelSlider.Enabled = false;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264778));
						}
					}
					else
					{
						reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71799), true);
						
						ModeCheckBox.Checked = true;
						bpManualNotch = EmbeddedStrings.ReadString(69687);
						levelSlider.Enabled = true;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							// If the caption matches neither embedded string, nothing is spoken
							// even though speech is enabled.
							if (ModeCheckBox.Text == EmbeddedStrings.ReadString(69665))
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264854));
							}
							else if (ModeCheckBox.Text == EmbeddedStrings.ReadString(69676))
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265018));
							}
						}
					}
				}
				else
				{
					if (ModeCheckBox.Checked == false)
					{
						// Secondary mode uses a separate command set and stores its state in
						// bpSubManualNotch instead of bpManualNotch.
						reply = radioLink.SendCommand(EmbeddedStrings.ReadString(230719), true);

						ModeCheckBox.Checked = false;
						// Both secondary off paths store the same string here, although they send
						// different commands.
						bpSubManualNotch = EmbeddedStrings.ReadString(230768);
						levelSlider.Enabled = false;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264778));
						}
					}
					else
					{
						reply = radioLink.SendCommand(EmbeddedStrings.ReadString(230736), true);
						
						ModeCheckBox.Checked = true;
						bpSubManualNotch = EmbeddedStrings.ReadString(211229);
						levelSlider.Enabled = true;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264811));
						}
					}
				}
			}
			else
			{
				// The default branch covers modes that are neither filter nor alternate; its
				// primary half matches the alternate primary half.
				if (isSecondaryMode == false)
				{
					if (ModeCheckBox.Checked == false)
					{
						string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71767), true);

						ModeCheckBox.Checked = false;
						bpManualNotch = EmbeddedStrings.ReadString(71784);
						levelSlider.Enabled = false;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264778));
						}
					}
					else
					{
						string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71799), true);
						
						ModeCheckBox.Checked = true;
						bpManualNotch = EmbeddedStrings.ReadString(69687);
						levelSlider.Enabled = true;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							if (ModeCheckBox.Text == EmbeddedStrings.ReadString(69665))
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264854));
							}
							else if (ModeCheckBox.Text == EmbeddedStrings.ReadString(69676))
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265018));
							}
						}
					}
				}
				else
				{
					if (ModeCheckBox.Checked == false)
					{
						// This off command differs from the one sent in the alternate secondary
						// branch.
						string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230753), true);

						ModeCheckBox.Checked = false;
						bpSubManualNotch = EmbeddedStrings.ReadString(230768);
						levelSlider.Enabled = false;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264778));
						}
					}
					else
					{
						// Here the check box is set before the command is sent, unlike the other
						// on paths, which send first.
						ModeCheckBox.Checked = true;
						string response = radioLink.SendCommand(EmbeddedStrings.ReadString(230736), true);
						bpSubManualNotch = EmbeddedStrings.ReadString(211229);
						
						levelSlider.Enabled = true;

						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							// The caption decides the on announcement just as in the primary
							// branches.
							if (ModeCheckBox.Text == EmbeddedStrings.ReadString(69665))
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264854));
							}
							else if (ModeCheckBox.Text == EmbeddedStrings.ReadString(69676))
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265018));
							}
						}
					}
				}
			}
		}
	}
}

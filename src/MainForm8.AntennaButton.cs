/*
 * Handles a click on the action control by sending radio commands that select an antenna, storing
 * the chosen antenna name in anAntenna and, if the SpeechEnable setting is on, announcing it. The
 * route depends on three inputs, checked in this order: CurrentMode picks a radio family,
 * isSecondaryMode picks a primary or secondary command set, and RefreshButton.Text picks the
 * antenna. In the last mode branch, the rxAntenna and rxSubAntenna flags add a second command, and
 * isAltMode changes the LOOP MAIN case. Every command goes through radioLink.SendCommand with true
 * as its second argument.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm8 : Form, IRecordStore
	{
		/// <summary>
		/// The branch comes from fields and the button caption at click time, not from sender.
		/// Caption text that matches no case sends nothing, leaves anAntenna unchanged and speaks
		/// nothing.
		/// </summary>
		private void HandleActionClick(object sender, System.EventArgs e)
		{
			// Mode names are compared exactly and case-sensitively. Any value other than the two
			// named here goes to the final else branch, which holds the flag-dependent logic.
			if (CurrentMode == "FT-991A")
			{
				if (!isSecondaryMode)
				{
					// Only ANT 1 and ANT 2 are handled in this mode, so a LOOP MAIN or LOOP SUB
					// caption does nothing here.
					switch (RefreshButton.Text)
					{
						case "ANT 1":
							radioLink.SendCommand("SEND;EX0230001;", true);
							anAntenna = "Antenna 1";
							// Speech comes after the command is sent and the field is set. In
							// every announcement in this method, CancelSpeech is called before
							// Speak.
							if (ElmeLix.Properties.Settings.Default.SpeechEnable)
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("Antenna 1");
							}
							break;
						case "ANT 2":
							radioLink.SendCommand("SEND;EX0230002;", true);
							anAntenna = "Antenna 2";
							if (ElmeLix.Properties.Settings.Default.SpeechEnable)
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("Antenna 2");
							}
							break;
					}
				}
				else
				{
					// This switch matches the primary switch above case for case, so in this mode
					// isSecondaryMode does not change what is sent or spoken.
					switch (RefreshButton.Text)
					{
						case "ANT 1":
							radioLink.SendCommand("SEND;EX0230001;", true);
							anAntenna = "Antenna 1";
							if (ElmeLix.Properties.Settings.Default.SpeechEnable)
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("Antenna 1");
							}
							break;
						case "ANT 2":
							radioLink.SendCommand("SEND;EX0230002;", true);
							anAntenna = "Antenna 2";
							if (ElmeLix.Properties.Settings.Default.SpeechEnable)
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("Antenna 2");
							}
							break;
					}
				}
			}
			else if (CurrentMode == "FTdx10")
			{
				if (!isSecondaryMode)
				{
					// This mode adds a LOOP MAIN case but has no LOOP SUB case.
					switch (RefreshButton.Text)
					{
						case "ANT 1":
							radioLink.SendCommand("SEND;EX0230001;", true);
							anAntenna = "Antenna 1";
							if (ElmeLix.Properties.Settings.Default.SpeechEnable)
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("Antenna 1");
							}
							break;
						case "ANT 2":
							// ANT 2 here sends EX805003 and still records and announces Antenna 2.
							radioLink.SendCommand("SEND;EX805003;", true);
							anAntenna = "Antenna 2";
							if (ElmeLix.Properties.Settings.Default.SpeechEnable)
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("Antenna 2");
							}
							break;
						// LOOP MAIN sends the same command that ANT 2 sends in the FT-991A branch,
						// and it records and announces Antenna 2 rather than a loop name.
						case "LOOP MAIN":
							radioLink.SendCommand("SEND;EX0230002;", true);
							anAntenna = "Antenna 2";
							if (ElmeLix.Properties.Settings.Default.SpeechEnable)
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("Antenna 2");
							}
							break;
					}
				}
				else
				{
					// This switch is the same as the primary switch above for this mode.
					switch (RefreshButton.Text)
					{
						case "ANT 1":
							radioLink.SendCommand("SEND;EX0230001;", true);
							anAntenna = "Antenna 1";
							if (ElmeLix.Properties.Settings.Default.SpeechEnable)
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("Antenna 1");
							}
							break;
						case "ANT 2":
							radioLink.SendCommand("SEND;EX805003;", true);
							anAntenna = "Antenna 2";
							if (ElmeLix.Properties.Settings.Default.SpeechEnable)
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("Antenna 2");
							}
							break;
						case "LOOP MAIN":
							radioLink.SendCommand("SEND;EX0230002;", true);
							anAntenna = "Antenna 2";
							if (ElmeLix.Properties.Settings.Default.SpeechEnable)
							{
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("Antenna 2");
							}
							break;
					}
				}
			}
			else
			{
				// In each case, anAntenna is assigned after the inner if/else, so both paths
				// record the same name. The flag only decides whether a second command follows the
				// first.
				if (!isSecondaryMode)
				{
					switch (RefreshButton.Text)
					{
						case "ANT 1":
							// When rxAntenna2 is set, EX805002 is sent right after the antenna
							// selection command. The announcement is the same either way.
							if (rxAntenna2)
							{
								radioLink.SendCommand("SEND;EX0230001;", true);
								radioLink.SendCommand("SEND;EX805002;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 1");
								}
							}
							else
							{
								radioLink.SendCommand("SEND;EX0230001;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 1");
								}
							}
							anAntenna = "Antenna 1";
							break;
						case "ANT 2":
							// Same pattern as ANT 1, but the extra EX805002 depends on rxAntenna3.
							if (rxAntenna3)
							{
								radioLink.SendCommand("SEND;EX805003;", true);
								radioLink.SendCommand("SEND;EX805002;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 2");
								}
							}
							else
							{
								radioLink.SendCommand("SEND;EX805003;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 2");
								}
							}
							anAntenna = "Antenna 2";
							break;
						case "LOOP MAIN":
							// With isAltMode set, both rxAntenna1 paths send the same single
							// command and say the same words, so rxAntenna1 changes nothing here.
							if (isAltMode)
							{
								if (rxAntenna1)
								{
									radioLink.SendCommand("SEND;EX0230002;", true);
									if (ElmeLix.Properties.Settings.Default.SpeechEnable)
									{
										SpeechAnnouncer.CancelSpeech();
										SpeechAnnouncer.Speak("Antenna 2");
									}
								}
								else
								{
									radioLink.SendCommand("SEND;EX0230002;", true);
									if (ElmeLix.Properties.Settings.Default.SpeechEnable)
									{
										SpeechAnnouncer.CancelSpeech();
										SpeechAnnouncer.Speak("Antenna 2");
									}
								}
								anAntenna = "Antenna 2";
								// This break leaves the switch, so the rxAntenna4 code below runs
								// only when isAltMode is false.
								break;
							}
							// Non-alt LOOP MAIN sends EX807021, then EX805002 if rxAntenna4 is
							// set. The announcement says Loop Sub, and anAntenna becomes Antenna
							// 4.
							if (rxAntenna4)
							{
								radioLink.SendCommand("SEND;EX807021;", true);
								radioLink.SendCommand("SEND;EX805002;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Loop Sub");
								}
							}
							else
							{
								radioLink.SendCommand("SEND;EX807021;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Loop Sub");
								}
							}
							anAntenna = "Antenna 4";
							break;
						// LOOP SUB sends the same selection command as alt-mode LOOP MAIN, adds
						// EX805002 when rxAntenna1 is set, and records Antenna 2.
						case "LOOP SUB":
							if (rxAntenna1)
							{
								radioLink.SendCommand("SEND;EX0230002;", true);
								radioLink.SendCommand("SEND;EX805002;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 2");
								}
							}
							else
							{
								radioLink.SendCommand("SEND;EX0230002;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 2");
								}
							}
							anAntenna = "Antenna 2";
							break;
					}
				}
				else
				{
					// The secondary set uses commands with text suffixes and stores anAntenna
					// values ending in S or M, which keeps them apart from primary values such as
					// Antenna 1.
					switch (RefreshButton.Text)
					{
						case "ANT 1":
							// Each case sends its own command first, then EX0403202ANT if the
							// matching rxSubAntenna flag is set. For example, ANT 2 with
							// rxSubAntenna3 true sends EX0403203LOOP, then EX0403202ANT, and
							// records Antenna 2S.
							if (rxSubAntenna2)
							{
								radioLink.SendCommand("SEND;EX0403201LOOP;", true);
								radioLink.SendCommand("SEND;EX0403202ANT;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 1");
								}
							}
							else
							{
								radioLink.SendCommand("SEND;EX0403201LOOP;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 1");
								}
							}
							anAntenna = "Antenna 1S";
							break;
						case "ANT 2":
							if (rxSubAntenna3)
							{
								radioLink.SendCommand("SEND;EX0403203LOOP;", true);
								radioLink.SendCommand("SEND;EX0403202ANT;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 2");
								}
							}
							else
							{
								radioLink.SendCommand("SEND;EX0403203LOOP;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 2");
								}
							}
							anAntenna = "Antenna 2S";
							break;
						case "LOOP MAIN":
							// Like the primary LOOP MAIN, isAltMode here picks between two
							// identical paths keyed on rxAntenna1, not a sub flag. Its break skips
							// the rxSubAntenna4 code below.
							if (isAltMode)
							{
								if (rxAntenna1)
								{
									radioLink.SendCommand("SEND;EX8050631LOOP;", true);
									if (ElmeLix.Properties.Settings.Default.SpeechEnable)
									{
										SpeechAnnouncer.CancelSpeech();
										SpeechAnnouncer.Speak("Antenna 2");
									}
								}
								else
								{
									radioLink.SendCommand("SEND;EX8050631LOOP;", true);
									if (ElmeLix.Properties.Settings.Default.SpeechEnable)
									{
										SpeechAnnouncer.CancelSpeech();
										SpeechAnnouncer.Speak("Antenna 2");
									}
								}
								// This path records Antenna 1M and announces Antenna 2.
								anAntenna = "Antenna 1M";
								break;
							}
							// Non-alt secondary LOOP MAIN sends EX0403206MIS, then EX0403202ANT if
							// rxSubAntenna4 is set, and records Antenna 4S.
							if (rxSubAntenna4)
							{
								radioLink.SendCommand("SEND;EX0403206MIS;", true);
								radioLink.SendCommand("SEND;EX0403202ANT;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Loop Sub");
								}
							}
							else
							{
								radioLink.SendCommand("SEND;EX0403206MIS;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Loop Sub");
								}
							}
							anAntenna = "Antenna 4S";
							break;
						case "LOOP SUB":
							// LOOP SUB checks rxSubAntenna1, and its extra command is EX805002
							// instead of the EX0403202ANT used by the other secondary cases.
							if (rxSubAntenna1)
							{
								radioLink.SendCommand("SEND;EX8050631LOOP;", true);
								radioLink.SendCommand("SEND;EX805002;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 2");
								}
							}
							else
							{
								radioLink.SendCommand("SEND;EX8050631LOOP;", true);
								if (ElmeLix.Properties.Settings.Default.SpeechEnable)
								{
									SpeechAnnouncer.CancelSpeech();
									SpeechAnnouncer.Speak("Antenna 2");
								}
							}
							// This is the same value that alt-mode secondary LOOP MAIN records, so
							// anAntenna alone cannot tell these two paths apart.
							anAntenna = "Antenna 1M";
							break;
					}
				}
			}
		}
	}
}

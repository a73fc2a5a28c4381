/*
 * Handles clicks on the form's mode and band buttons. The toggle handlers treat a button's
 * ForeColor as its on/off state and its Text as the current step, then call one of the
 * ApplyBandMode methods or send command strings through radioLink.SendCommand. The three ApplyBand
 * handlers instead branch on isSecondaryMode and CurrentMode, and they update the cached mode
 * fields and oiOppositeBandInfo that other parts of the form read. When the SpeechEnable setting
 * is on, any pending speech is cancelled before a new announcement is spoken.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore
	{
		/// <summary>
		/// Runs a four-step cycle on PrimaryButton, where the label picks the step and the color
		/// says whether that step is already active. Clicking an inactive button activates it and
		/// applies that step's own mode; clicking an active one applies the next mode, and the last
		/// step wraps back to mode One. Text is never changed in this method.
		/// </summary>
		private void ToggleSpeechButtons(object sender, System.EventArgs e)
		{
			// This first if statement covers only the first label; the chain below is a separate
			// statement and is still evaluated after this one has run.
			if (PrimaryButton.ForeColor == inactiveColor &&
				PrimaryButton.Text == EmbeddedStrings.ReadString(8296))
			{
				PrimaryButton.ForeColor = activeColor;
				// FlatStyle.Standard together with activeColor is the active look that the later
				// branches test for.
				PrimaryButton.FlatStyle = FlatStyle.Standard;
				ApplyBandModeOne();
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128163));
				}
			}
			else if (PrimaryButton.ForeColor == activeColor &&
					PrimaryButton.Text == EmbeddedStrings.ReadString(8296))
			{
				ApplyBandModeTwo();
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128186));
				}
			}

			// This is an independent if/else chain over the remaining three labels.
			if (PrimaryButton.ForeColor == inactiveColor &&
				PrimaryButton.Text == EmbeddedStrings.ReadString(39881))
			{
				PrimaryButton.ForeColor = activeColor;
				PrimaryButton.FlatStyle = FlatStyle.Standard;
				ApplyBandModeTwo();
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128186));
				}
			}
			else if (PrimaryButton.ForeColor == activeColor &&
					PrimaryButton.Text == EmbeddedStrings.ReadString(39881))
			{
				ApplyBandModeThree();
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128242));
				}
			}
			else if (PrimaryButton.ForeColor == inactiveColor &&
				PrimaryButton.Text == EmbeddedStrings.ReadString(69630))
			{
				PrimaryButton.ForeColor = activeColor;
				PrimaryButton.FlatStyle = FlatStyle.Standard;
				ApplyBandModeThree();
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128242));
				}
			}
			else if (PrimaryButton.ForeColor == activeColor &&
					PrimaryButton.Text == EmbeddedStrings.ReadString(69630))
			{
				ApplyBandModeFour();
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128290));
				}
			}
			else if (PrimaryButton.ForeColor == inactiveColor &&
				PrimaryButton.Text == EmbeddedStrings.ReadString(128074))
			{
				PrimaryButton.ForeColor = activeColor;
				PrimaryButton.FlatStyle = FlatStyle.Standard;
				ApplyBandModeFour();
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128290));
				}
			}
			else if (PrimaryButton.ForeColor == activeColor &&
					PrimaryButton.Text == EmbeddedStrings.ReadString(128074))
			{
				// An active button on the last label wraps around to mode One.
				ApplyBandModeOne();
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128163));
				}
			}
		}

		/// <summary>
		/// Acts only while CurrentMode matches one specific string; in any other mode the click
		/// does nothing. ExtraButton alternates between two labels. Command 230579 always goes with
		/// label 54835 and command 230590 with label 227721.
		/// </summary>
		private void ToggleModeButton2(object sender, System.EventArgs e)
		{
			if (CurrentMode == EmbeddedStrings.ReadString(148357))
			{
				if (ExtraButton.ForeColor == inactiveColor &&
					ExtraButton.Text == EmbeddedStrings.ReadString(54835))
				{
					ExtraButton.ForeColor = activeColor;
					ExtraButton.FlatStyle = FlatStyle.Standard;
					var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(230579), true);
				}
				else if (ExtraButton.ForeColor == inactiveColor &&
						ExtraButton.Text == EmbeddedStrings.ReadString(54835))
				{
					var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(230579), true);
					ExtraButton.Text = EmbeddedStrings.ReadString(54835);
					ExtraButton.ForeColor = activeColor;
					ExtraButton.FlatStyle = FlatStyle.Standard;

				}
				else if (ExtraButton.ForeColor == activeColor &&
						ExtraButton.Text == EmbeddedStrings.ReadString(54835))
				{
					var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(230590), true);
					ExtraButton.Text = EmbeddedStrings.ReadString(227721);
				}
				else if (ExtraButton.ForeColor == inactiveColor &&
						ExtraButton.Text == EmbeddedStrings.ReadString(227721))
				{
					var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(230590), true);
					ExtraButton.Text = EmbeddedStrings.ReadString(227721);
					ExtraButton.ForeColor = activeColor;
					ExtraButton.FlatStyle = FlatStyle.Standard;
				}
				else if (ExtraButton.ForeColor == activeColor &&
						ExtraButton.Text == EmbeddedStrings.ReadString(227721))
				{
					var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(230579), true);
					ExtraButton.Text = EmbeddedStrings.ReadString(54835);
				}
			}
		}

		/// <summary>
		/// Outside alt mode a click always applies mode Five. In alt mode: active on the first
		/// label goes to Six, inactive on it goes to Five, and active on the second label goes to
		/// Five. Every other combination, including an unrecognised label, goes to Six.
		/// </summary>
		private void ToggleLockButton(object sender, System.EventArgs e)
		{
			if (isAltMode == true)
			{
				if (SecondaryButton.ForeColor == activeColor &&
					SecondaryButton.Text == EmbeddedStrings.ReadString(69617))
				{
					ApplyBandModeSix();
				}
				else if (SecondaryButton.ForeColor == inactiveColor &&
						SecondaryButton.Text == EmbeddedStrings.ReadString(69617))
				{
					ApplyBandModeFive();
				}
				else if (SecondaryButton.ForeColor == activeColor &&
						SecondaryButton.Text == EmbeddedStrings.ReadString(14729))
				{
					ApplyBandModeFive();
				}
				else
				{
					ApplyBandModeSix();
				}
			}
			else
			{
				ApplyBandModeFive();
			}
		}

		/// <summary>
		/// In normal mode this switches the main band. It sends the band command, stores mdCached
		/// and mdMode, rebuilds the info frames and then sends the refresh command 51756.
		/// BuildInfoFrames runs after mdMode is set, so it sees the new value.
		/// </summary>
		private void ApplyBandPrimary(object sender, System.EventArgs e)
		{
			if (isSecondaryMode == false)
			{
				var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71745), true);
				mdCached = EmbeddedStrings.ReadString(69581);
				mdMode = EmbeddedStrings.ReadString(39816);
				BuildInfoFrames();
				var refreshReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
			}
			else
			{
				// In secondary mode, three CurrentMode values patch oiOppositeBandInfo directly.
				// Any other mode sends a separate command and updates only mdSubCached and
				// mdSubMode.
				if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
					CurrentMode == EmbeddedStrings.ReadString(42068) ||
					CurrentMode == EmbeddedStrings.ReadString(54332))
				{
					if (CurrentMode == EmbeddedStrings.ReadString(54332))
					{
						// This replaces the one character at index 21 with the string for 17654
						// and keeps the five characters from index 22. For a 30-character input,
						// characters 0–20, the inserted text and 22–26 remain, and 27–29 are
						// dropped. An input shorter than 27 characters throws
						// ArgumentOutOfRangeException.
						string updatedInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) +
																   oiOppositeBandInfo.Substring(22, 5);
						oiOppositeBandInfo = updatedInfo;
						// Only this mode also updates mdCached and sends the refresh command; the
						// other two modes send just the band command.
						var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71745), true);
						mdCached = EmbeddedStrings.ReadString(69581);
						var refreshReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
					}
					else
					{
						// This is the same edit one position earlier: index 20 is replaced and
						// characters 21–25 are kept, so the input needs at least 26 characters.
						string updatedInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) +
																   oiOppositeBandInfo.Substring(21, 5);
						oiOppositeBandInfo = updatedInfo;
						var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(71745), true);
					}
				}
				else
				{
					var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(230601), true);
					mdSubCached = EmbeddedStrings.ReadString(230612);
					mdSubMode = EmbeddedStrings.ReadString(39920);
				}
			}

			// The announcement runs after every branch, including the secondary-mode paths that do
			// not touch mdMode.
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264672));
			}
		}

		/// <summary>
		/// This follows the same flow as ApplyBandPrimary with its own band command, cached strings
		/// and announcement. The patch string 17654 and the refresh command 51756 are shared by all
		/// three band handlers.
		/// </summary>
		private void ApplyBandSecondary(object sender, System.EventArgs e)
		{
			if (isSecondaryMode == false)
			{
				var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(41029), true);
				mdCached = EmbeddedStrings.ReadString(69554);
				mdMode = EmbeddedStrings.ReadString(23478);
				BuildInfoFrames();
				var refreshReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
			}
			else
			{
				if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
					CurrentMode == EmbeddedStrings.ReadString(42068) ||
					CurrentMode == EmbeddedStrings.ReadString(54332))
				{
					if (CurrentMode == EmbeddedStrings.ReadString(54332))
					{
						// This is the same index-21 replacement as in ApplyBandPrimary, so the
						// string again needs at least 27 characters.
						string updatedInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) +
																   oiOppositeBandInfo.Substring(22, 5);
						oiOppositeBandInfo = updatedInfo;
						var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(41029), true);
						mdCached = EmbeddedStrings.ReadString(69554);
						radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
					}
					else
					{
						string updatedInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) +
																   oiOppositeBandInfo.Substring(21, 5);
						oiOppositeBandInfo = updatedInfo;
						var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(41029), true);
					}
				}
				else
				{
					// For sub-band modes a separate command is sent, and only the sub-band fields
					// change.
					var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(41134), true);
					mdSubCached = EmbeddedStrings.ReadString(230621);
					mdSubMode = EmbeddedStrings.ReadString(23503);
				}
			}
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264703));
			}
		}

		/// <summary>
		/// This is the third handler of the same pattern, differing only in the command and string
		/// ids it reads.
		/// </summary>
		private void ApplyBandTertiary(object sender, System.EventArgs e)
		{
			if (isSecondaryMode == false)
			{
				var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(17861), true);
				mdCached = EmbeddedStrings.ReadString(69527);
				mdMode = EmbeddedStrings.ReadString(23463);
				BuildInfoFrames();
				var refreshReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
			}
			else
			{
				if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
					CurrentMode == EmbeddedStrings.ReadString(42068) ||
					CurrentMode == EmbeddedStrings.ReadString(54332))
				{
					if (CurrentMode == EmbeddedStrings.ReadString(54332))
					{
						// This is the same index-21 patch; the index-20 variant below serves the
						// other two matching modes.
						string updatedInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) +
																   oiOppositeBandInfo.Substring(22, 5);
						oiOppositeBandInfo = updatedInfo;
						var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(17861), true);
						mdCached = EmbeddedStrings.ReadString(69527);
						var refreshReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
					}
					else
					{
						string updatedInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) +
																   oiOppositeBandInfo.Substring(21, 5);
						oiOppositeBandInfo = updatedInfo;
						var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(17861), true);
					}
				}
				else
				{
					// This sub-band path leaves mdCached, mdMode and oiOppositeBandInfo untouched.
					var reply = radioLink.SendCommand(EmbeddedStrings.ReadString(41156), true);
					mdSubCached = EmbeddedStrings.ReadString(230630);
					mdSubMode = EmbeddedStrings.ReadString(23498);
				}
			}
			// Speech runs after either branch, as in the other two band handlers.
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264734));
			}
		}
	}
}

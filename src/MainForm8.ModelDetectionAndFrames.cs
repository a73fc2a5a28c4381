/*
 * Reads identification and frequency replies from the radio and keeps the form's shared state and
 * cached status frames in step with them. DetectRadioModel sends a query through radioLink and
 * checks the reply against a chain of embedded marker strings. The first match sets CurrentMode,
 * the saved model setting, ModeName, channelIndex2, IsAudioEnabled and the clarifier menu items,
 * sometimes after a second query. The extract methods store VFO frequency digits in faFrequency
 * and fbFrequency, with isAltMode choosing the width. BuildInfoFrames splices those values into
 * ifGeneralInfo and oiOppositeBandInfo, so extraction must run first.
 */
using System;
using System.Windows.Forms;

namespace RadioControl {
	public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore {
		/// <summary>
		///     frequency format
		/// </summary>
		private string ExtractVfoAFrequency(string response) {
			// frequency format
			if (isAltMode == true) {
				// Skips the two-character reply prefix and keeps nine digits, so the reply needs
				// at least 11 characters or Substring throws ArgumentOutOfRangeException;
				// BuildInfoFrames later reads the stored faFrequency.
				faFrequency = response.Substring(2, 9);
				return faFrequency;
			} else {
				// In the eight-digit format only characters 2 through 9 are taken, so a reply of
				// at least 10 characters is required.
				faFrequency = response.Substring(2, 8);
				return faFrequency;
			}
		}
		/// <summary>
		///     frequency format
		/// </summary>
		private string ExtractVfoBFrequency(string response) {
			// frequency format
			if (isAltMode == true) {
				// Same layout as the VFO A reply, but the digits go to fbFrequency, which feeds
				// the opposite-band frame.
				fbFrequency = response.Substring(2, 9);
				return fbFrequency;
			} else {
				fbFrequency = response.Substring(2, 8);
				return fbFrequency;
			}
		}
		/// <summary>
		///     identify model
		/// </summary>
		private void DetectRadioModel() {
			// identify model
			string response = "";
			// Each branch below tests this reply with Contains, so if a reply held more than one
			// marker, the earliest branch would win.
			response = radioLink.SendCommand(EmbeddedStrings.ReadString(52726), false);
			if (response.Contains(EmbeddedStrings.ReadString(211602))) {
				CurrentMode = EmbeddedStrings.ReadString(42068);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(40084);
				// The length of this follow-up reply picks the variant: exactly 6 characters sets
				// channelIndex2 to 159, and otherwise a reply containing the shared marker string
				// is still accepted.
				response = radioLink.SendCommand(EmbeddedStrings.ReadString(211611), false);
				// Check for 6 digits only, for HF transmit
				if (response.Length == 6) {
					ModeName = EmbeddedStrings.ReadString(211624);
					channelIndex2 = 159;
					IsAudioEnabled = true;
				} else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
					ModeName = EmbeddedStrings.ReadString(52766);
					IsAudioEnabled = true;
				} else {
					// Neither follow-up answer was recognised, so the clarifier items and audio
					// are disabled and a message is shown; ModeName and channelIndex2 keep their
					// earlier values.
					ClarifierMenuItem.Enabled = false;
					ClarifierResetMenuItem.Enabled = false;
					System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(52777));
					IsAudioEnabled = false;
				}
			} else if (response.Contains(EmbeddedStrings.ReadString(211635))) {
				// This marker gets the same CurrentMode, model setting and follow-up handling as
				// the branch above.
				CurrentMode = EmbeddedStrings.ReadString(42068);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(40084);
				response = radioLink.SendCommand(EmbeddedStrings.ReadString(211611), false);
				if (response.Length == 6) {
					ModeName = EmbeddedStrings.ReadString(211624);
					channelIndex2 = 159;
					IsAudioEnabled = true;
				} else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
					ModeName = EmbeddedStrings.ReadString(52766);
					IsAudioEnabled = true;
				} else {
					ClarifierMenuItem.Enabled = false;
					ClarifierResetMenuItem.Enabled = false;
					System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(52777));
					IsAudioEnabled = false;
				}
			} else if (response.Contains(EmbeddedStrings.ReadString(211644))) {
				// Follows the same pattern with its own query and values, using channelIndex2 152,
				// but its fallback disables the clarifier items and audio without showing a
				// message.
				CurrentMode = EmbeddedStrings.ReadString(42041);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(39602);
				response = radioLink.SendCommand(EmbeddedStrings.ReadString(211653), false);
				// check for 6 digits only, for HF transmit
				if (response.Length == 6) {
					ModeName = EmbeddedStrings.ReadString(211666);
					channelIndex2 = 152;
					IsAudioEnabled = true;
				} else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
					ModeName = EmbeddedStrings.ReadString(23448);
					IsAudioEnabled = true;
				} else {
					ClarifierMenuItem.Enabled = false;
					ClarifierResetMenuItem.Enabled = false;
					IsAudioEnabled = false;
				}
			} else if (response.Contains(EmbeddedStrings.ReadString(211677)) || response.Contains(EmbeddedStrings.ReadString(211686))) {
				// Either of two markers selects this mode; no follow-up query is sent, and
				// isFrequencyLocked is copied from a saved setting.
				CurrentMode = EmbeddedStrings.ReadString(42112);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(211695);
				ClarifierMenuItem.Enabled = false;
				ClarifierResetMenuItem.Enabled = false;
				IsAudioEnabled = false;
				isFrequencyLocked = ElmeLix.Properties.Settings.Default.FTDX9000MP;
			} else if (response.Contains(EmbeddedStrings.ReadString(211714))) {
				CurrentMode = EmbeddedStrings.ReadString(42112);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(211695);
				ClarifierMenuItem.Enabled = false;
				ClarifierResetMenuItem.Enabled = false;
				IsAudioEnabled = false;
				// Same as the previous branch, except that the frequency lock is always set.
				isFrequencyLocked = true;
			} else if (response.Contains(EmbeddedStrings.ReadString(211723))) {
				// From here, four branches enable the clarifier items and audio and set
				// channelIndex2 to 1; they differ only in mode and model values, and the mode set
				// at the last of them is the one BuildInfoFrames compares against.
				CurrentMode = EmbeddedStrings.ReadString(148301);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(23419);
				ClarifierMenuItem.Enabled = true;
				ClarifierResetMenuItem.Enabled = true;
				IsAudioEnabled = true;
				channelIndex2 = 1;
			} else if (response.Contains(EmbeddedStrings.ReadString(211732))) {
				CurrentMode = EmbeddedStrings.ReadString(148328);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(158332);
				ClarifierMenuItem.Enabled = true;
				ClarifierResetMenuItem.Enabled = true;
				IsAudioEnabled = true;
				channelIndex2 = 1;
			} else if (response.Contains(EmbeddedStrings.ReadString(211741))) {
				CurrentMode = EmbeddedStrings.ReadString(54332);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(40890);
				ClarifierMenuItem.Enabled = true;
				ClarifierResetMenuItem.Enabled = true;
				IsAudioEnabled = true;
				channelIndex2 = 1;
			} else if (response.Contains(EmbeddedStrings.ReadString(211750))) {
				CurrentMode = EmbeddedStrings.ReadString(148357);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(158353);
				ClarifierMenuItem.Enabled = true;
				ClarifierResetMenuItem.Enabled = true;
				IsAudioEnabled = true;
				channelIndex2 = 1;
			} else {
				// No marker matched, so a fallback mode is assumed and checked with another query
				// whose reply is accepted only at exactly 7 characters.
				CurrentMode = EmbeddedStrings.ReadString(42139);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(40103);
				response = radioLink.SendCommand(EmbeddedStrings.ReadString(211759), false);
				// check for 7 digits only, transmit HF, on single VFO command
				if (response.Length == 7) {
					channelIndex2 = 159;
					ModeName = EmbeddedStrings.ReadString(211772);
					IsAudioEnabled = true;
				} else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
					// Both remaining outcomes disable the clarifier items and audio and show the
					// same message.
					ClarifierMenuItem.Enabled = false;
					ClarifierResetMenuItem.Enabled = false;
					IsAudioEnabled = false;
					System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(52777));
				} else {
					ClarifierMenuItem.Enabled = false;
					ClarifierResetMenuItem.Enabled = false;
					IsAudioEnabled = false;
					System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(52777));
				}
			}
		}
		/// <summary>
		///     Rebuilds the cached status frames of both VFOs with the current frequency, clarifier state and
		/// clarifier offset.
		/// </summary>
		public void BuildInfoFrames() {
			// Determine clarifier offset string
			string sign;
			// Both frame bodies are rebuilt from scratch on every call rather than edited in
			// place.
			string receiveFrequencyOffset = "";
			string transmitFrequencyOffset = "";
			// A zero offset takes the non-negative sign; only the magnitude is written into the
			// frame.
			if (clarifierOffsetValue < 0) {
				sign = EmbeddedStrings.ReadString(23513);
			} else {
				sign = EmbeddedStrings.ReadString(23516);
			}
			if (isAltMode == true) {
				// Both sides of this mode test build the frames the same way.
				if (CurrentMode != EmbeddedStrings.ReadString(148357)) {
					// Body layout: the frequency padded to 9 digits, the sign, character 2 of
					// rtClarifierStatus and of xtClarifierStatus, the absolute offset padded to 4
					// digits, character 3 of mdCached, then five characters from index 22 of the
					// old frame. An offset of -150 gives the negative sign followed by "0150".
					// PadLeft never truncates, so an offset above 9999 would lengthen the frame.
					receiveFrequencyOffset = receiveFrequencyOffset + faFrequency.PadLeft(9, '0') + sign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdCached.Substring(3, 1) + ifGeneralInfo.Substring(22, 5);
					// The tail was read from the old frame before this assignment, so these two
					// steps cannot be swapped; the first five characters are kept unchanged.
					ifGeneralInfo = ifGeneralInfo.Substring(0, 5) + receiveFrequencyOffset;

					// The opposite-band frame is built the same way, from fbFrequency and
					// mdSubCached.
					transmitFrequencyOffset = transmitFrequencyOffset + fbFrequency.PadLeft(9, '0') + sign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdSubCached.Substring(3, 1) + oiOppositeBandInfo.Substring(22, 5);
					oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 5) + transmitFrequencyOffset;
				} else {
					receiveFrequencyOffset = receiveFrequencyOffset + faFrequency.PadLeft(9, '0') + sign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdCached.Substring(3, 1) + ifGeneralInfo.Substring(22, 5);
					ifGeneralInfo = ifGeneralInfo.Substring(0, 5) + receiveFrequencyOffset;

					transmitFrequencyOffset = transmitFrequencyOffset + fbFrequency.PadLeft(9, '0') + sign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdSubCached.Substring(3, 1) + oiOppositeBandInfo.Substring(22, 5);
					oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 5) + transmitFrequencyOffset;
				}
			} // == 8
			else {
				// With an eight-digit frequency the body before the tail is 5+8+1+1+1+4+1 = 21
				// characters, against 22 in the nine-digit format, so the tail is read from index
				// 21 to stay aligned.
				receiveFrequencyOffset = receiveFrequencyOffset + faFrequency.PadLeft(8, '0') + sign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdCached.Substring(3, 1) + ifGeneralInfo.Substring(21, 5);
				ifGeneralInfo = ifGeneralInfo.Substring(0, 5) + receiveFrequencyOffset;

				transmitFrequencyOffset = transmitFrequencyOffset + fbFrequency.PadLeft(8, '0') + sign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdSubCached.Substring(3, 1) + oiOppositeBandInfo.Substring(21, 5);
				oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 5) + transmitFrequencyOffset;
			}
		} // end function
		/// <summary>
		/// Copies the ten saved channel labels onto the text of Channel1MenuItem through
		/// Channel10MenuItem, in matching order.
		/// </summary>
		public void ApplyChannelLabels() {
			// Display the channels in menu items for QSY
			Channel1MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel1_60m;
			Channel2MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel2_60m;
			Channel3MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel3_60m;
			Channel4MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel4_60m;
			Channel5MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel5_60m;
			Channel6MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel6_60m;
			Channel7MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel7_60m;
			Channel8MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel8_60m;
			Channel9MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel9_60m;
			Channel10MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel10_60m;
		}
		/// <summary>
		/// When isAltMode is false, sends one query per StatusTable row with the row's first column
		/// inside it and passes each reply to ApplyCodeToTable; an empty table sends nothing.
		/// </summary>
		private void ReadMemoryChannels(string pageData) {
			if (isAltMode == false) {
				for (int index = 0; index < StatusTable.Rows.Count; index++) {
					string state = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(StatusTable.Rows[index][0]) + EmbeddedStrings.ReadString(18086), false);
					ApplyCodeToTable(state);
				}
			}
			// Runs in either mode, after any row queries have finished.
			FillPageTable(pageData);
		}
	}
}

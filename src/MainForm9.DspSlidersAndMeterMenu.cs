/*
 * Turns DSP slider movements into radio commands and handles the main-meter menu. Each slider
 * handler builds a command from a fixed prefix, the zero-padded slider value and a shared trailing
 * string, and sends it through radioLink.SendCommand. Most handlers also store the prefix plus
 * value in a field, update a tooltip and, when speech is enabled, cancel any current announcement
 * before speaking the new value. The meter handlers keep one of seven menu items checked, save the
 * chosen meter to settings and raise its panel unless isKeying is set. The transmit toggle sets
 * isKeying and restores the saved meter when switched off.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm9 : Form, IRecordStore
	{
		/// <summary>
		/// Pads the value to three digits, so 7 is sent as "007". PadLeft never shortens, so a
		/// longer value is sent whole. The cached nlLevel omits the trailing string.
		/// </summary>
		private void OnNoiseBlankerLevelScroll(object sender, ScrollEventArgs e)
		{
			radioLink.SendCommand(EmbeddedStrings.ReadString(76275) + Convert.ToString(noiseBlankerLevelSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
			nlLevel = EmbeddedStrings.ReadString(76275) + Convert.ToString(noiseBlankerLevelSlider.Value).PadLeft(3, '0');
			sliderToolTip.SetToolTip(noiseBlankerLevelSlider, Convert.ToString(noiseBlankerLevelSlider.Value));
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137415) + Convert.ToString(noiseBlankerLevelSlider.Value));
			}
		}
		private void OnContourSliderScroll(object sender, ScrollEventArgs e)
		{
			// Pads to four digits, so 5 becomes "0005". The radio gets the raw value, while the
			// tooltip and speech round it to tens. Math.Round rounds halves to even, so 15 shows
			// as 20, 25 also shows as 20, and 5 shows as 0.
			string level = Convert.ToString(ColorSlider16.Value).PadLeft(4, '0');
			radioLink.SendCommand(EmbeddedStrings.ReadString(76282) + level + EmbeddedStrings.ReadString(18086), true);
			coContourLevel = EmbeddedStrings.ReadString(76282) + level;
			sliderToolTip.SetToolTip(ColorSlider16, Convert.ToString(Math.Round(ColorSlider16.Value / 10.0) * 10.0));
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137456) + Convert.ToString(Math.Round(ColorSlider16.Value / 10.0) * 10.0) + EmbeddedStrings.ReadString(137142));
			}
		}
		private void OnManualNotchScroll(object sender, ScrollEventArgs e)
		{
			// Does nothing unless ShowGridCheckBox is checked, so neither the command nor the
			// cached bpManualNotchLevel changes.
			if (ShowGridCheckBox.Checked)
			{
				string level = Convert.ToString(ColorSlider15.Value).PadLeft(3, '0');
				radioLink.SendCommand(EmbeddedStrings.ReadString(76291) + level + EmbeddedStrings.ReadString(18086), true);
				bpManualNotchLevel = EmbeddedStrings.ReadString(76291) + level;
				sliderToolTip.SetToolTip(ColorSlider15, Convert.ToString(ColorSlider15.Value));
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					// Speech scales the value by DigitCount, while the tooltip and the command use
					// the raw slider value.
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137493) + Convert.ToString(ColorSlider15.Value * DigitCount) + EmbeddedStrings.ReadString(137142));
				}
			}
		}
		private void OnIfShiftScroll(object sender, ScrollEventArgs e)
		{
			// Both branches skip the same five mdCached values and differ only in the pair of
			// command prefixes used. The prefix is chosen by whether ActiveMode equals the tested
			// string. If mdCached matches any of the five, nothing is sent or cached.
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				if (mdCached != EmbeddedStrings.ReadString(69509) && mdCached != EmbeddedStrings.ReadString(69518) && mdCached != EmbeddedStrings.ReadString(69563) && mdCached != EmbeddedStrings.ReadString(69572) && mdCached != EmbeddedStrings.ReadString(69590))
				{
					double shift = Convert.ToDouble(ColorSlider20.Value);
					// Negative positions are sent as their absolute value under a separate prefix.
					// For example, -300 becomes 300.0, and Convert.ToString gives "300", so the
					// padded value is "0300". Zero takes the non-negative prefix.
					if (shift < 0.0)
					{
						shift = Math.Abs(shift);
						radioLink.SendCommand(EmbeddedStrings.ReadString(76300) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
						isIFShift = EmbeddedStrings.ReadString(76300) + Convert.ToString(shift).PadLeft(4, '0');
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							// The spoken prefix depends only on the sign, so both mode branches
							// announce the same way.
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137526) + Convert.ToString(shift) + EmbeddedStrings.ReadString(137142));
						}
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(76309) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
						isIFShift = EmbeddedStrings.ReadString(76309) + Convert.ToString(shift).PadLeft(4, '0');
						if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137559) + Convert.ToString(shift) + EmbeddedStrings.ReadString(137142));
						}
					}
				}
			}
			else if (mdCached != EmbeddedStrings.ReadString(69509) && mdCached != EmbeddedStrings.ReadString(69518) && mdCached != EmbeddedStrings.ReadString(69563) && mdCached != EmbeddedStrings.ReadString(69572) && mdCached != EmbeddedStrings.ReadString(69590))
			{
				// This is the same sign split as above, but it uses the second pair of prefixes
				// for the mode matched in the outer test.
				double shift = Convert.ToDouble(ColorSlider20.Value);
				if (shift < 0.0)
				{
					shift = Math.Abs(shift);
					radioLink.SendCommand(EmbeddedStrings.ReadString(76318) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
					isIFShift = EmbeddedStrings.ReadString(76318) + Convert.ToString(shift).PadLeft(4, '0');
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137526) + Convert.ToString(shift) + EmbeddedStrings.ReadString(137142));
					}
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(76329) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
					isIFShift = EmbeddedStrings.ReadString(76329) + Convert.ToString(shift).PadLeft(4, '0');
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137559) + Convert.ToString(shift) + EmbeddedStrings.ReadString(137142));
					}
				}
			}
		}
		private void OnNoiseReductionScroll(object sender, ScrollEventArgs e)
		{
			// Nothing happens while nbStatus equals the tested string. Otherwise the value is
			// padded to two digits, so 5 becomes "05".
			if (nbStatus != EmbeddedStrings.ReadString(71335))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(76340) + Convert.ToString(noiseReductionLevelSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086), true);
				nrNoiseReductionLevel = EmbeddedStrings.ReadString(76340) + Convert.ToString(noiseReductionLevelSlider.Value).PadLeft(2, '0');
				sliderToolTip.SetToolTip(noiseReductionLevelSlider, Convert.ToString(noiseReductionLevelSlider.Value));
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137580) + Convert.ToString(noiseReductionLevelSlider.Value));
				}
			}
		}
		private void OnApfScroll(object sender, ScrollEventArgs e)
		{
			// The command value is offset by 25 before padding, so a slider value of 0 is sent as
			// "0025". The tooltip and speech instead show Value times DigitCount, without the
			// offset.
			string level = Convert.ToString(ColorSlider21.Value + 25).PadLeft(4, '0');
			radioLink.SendCommand(EmbeddedStrings.ReadString(76347) + level + EmbeddedStrings.ReadString(18086), true);
			coAPFLevel = EmbeddedStrings.ReadString(76347) + level;
			sliderToolTip.SetToolTip(ColorSlider21, Convert.ToString(ColorSlider21.Value * DigitCount));
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137627) + Convert.ToString(ColorSlider21.Value * DigitCount) + EmbeddedStrings.ReadString(137142));
			}
		}
		/// <summary>
		/// Unchecks only the seven meter items, so the meter choice stays exclusive.
		/// GaugeSettingsItem8 holds the separate transmit toggle and is left alone.
		/// </summary>
		private void ClearMeterMenuChecks()
		{
			GaugeSettingsItem1.Checked = false;
			GaugeSettingsItem2.Checked = false;
			GaugeSettingsItem3.Checked = false;
			GaugeSettingsItem4.Checked = false;
			GaugeSettingsItem5.Checked = false;
			GaugeSettingsItem6.Checked = false;
			GaugeSettingsItem7.Checked = false;
		}
		/// <summary>
		/// Every SelectXMeter handler follows this pattern. The meter identifier goes into both
		/// VersionText and the ActiveMainMeter setting, and settings are saved at once. The panel
		/// is raised only when isKeying is false, but the choice is still saved while keying.
		/// </summary>
		private void SelectFirstMeter(object sender, EventArgs e)
		{
			ClearMeterMenuChecks();
			GaugeSettingsItem1.Checked = true;
			VersionText = EmbeddedStrings.ReadString(69339);
			ElmeLix.Properties.Settings.Default.ActiveMainMeter = EmbeddedStrings.ReadString(69339);
			ElmeLix.Properties.Settings.Default.Save();
			if (!isKeying)
			{
				ReadingPanel1.BringToFront();
			}
		}
		private void SelectSecondMeter(object sender, EventArgs e)
		{
			ClearMeterMenuChecks();
			GaugeSettingsItem2.Checked = true;
			VersionText = EmbeddedStrings.ReadString(69352);
			ElmeLix.Properties.Settings.Default.ActiveMainMeter = EmbeddedStrings.ReadString(69352);
			ElmeLix.Properties.Settings.Default.Save();
			if (!isKeying)
			{
				ReadingPanel2.BringToFront();
			}
		}
		/// <summary>
		/// Item numbers do not match panel numbers. Item 3 raises ReadingPanel6, item 4 raises
		/// ReadingPanel7, item 5 raises ReadingPanel4, item 6 raises ReadingPanel5, and item 7
		/// raises ReadingPanel3.
		/// </summary>
		private void SelectThirdMeter(object sender, EventArgs e)
		{
			ClearMeterMenuChecks();
			GaugeSettingsItem3.Checked = true;
			VersionText = EmbeddedStrings.ReadString(69372);
			ElmeLix.Properties.Settings.Default.ActiveMainMeter = EmbeddedStrings.ReadString(69372);
			ElmeLix.Properties.Settings.Default.Save();
			if (!isKeying)
			{
				ReadingPanel6.BringToFront();
			}
		}
		private void SelectFourthMeter(object sender, EventArgs e)
		{
			ClearMeterMenuChecks();
			GaugeSettingsItem4.Checked = true;
			VersionText = EmbeddedStrings.ReadString(69379);
			ElmeLix.Properties.Settings.Default.ActiveMainMeter = EmbeddedStrings.ReadString(69379);
			ElmeLix.Properties.Settings.Default.Save();
			if (!isKeying)
			{
				ReadingPanel7.BringToFront();
			}
		}
		private void SelectFifthMeter(object sender, EventArgs e)
		{
			ClearMeterMenuChecks();
			GaugeSettingsItem5.Checked = true;
			VersionText = EmbeddedStrings.ReadString(69363);
			ElmeLix.Properties.Settings.Default.ActiveMainMeter = EmbeddedStrings.ReadString(69363);
			ElmeLix.Properties.Settings.Default.Save();
			if (!isKeying)
			{
				ReadingPanel4.BringToFront();
			}
		}
		private void SelectSixthMeter(object sender, EventArgs e)
		{
			ClearMeterMenuChecks();
			GaugeSettingsItem6.Checked = true;
			VersionText = EmbeddedStrings.ReadString(69386);
			ElmeLix.Properties.Settings.Default.ActiveMainMeter = EmbeddedStrings.ReadString(69386);
			ElmeLix.Properties.Settings.Default.Save();
			if (!isKeying)
			{
				ReadingPanel5.BringToFront();
			}
		}
		private void SelectSeventhMeter(object sender, EventArgs e)
		{
			ClearMeterMenuChecks();
			GaugeSettingsItem7.Checked = true;
			VersionText = EmbeddedStrings.ReadString(69391);
			ElmeLix.Properties.Settings.Default.ActiveMainMeter = EmbeddedStrings.ReadString(69391);
			ElmeLix.Properties.Settings.Default.Save();
			if (!isKeying)
			{
				ReadingPanel3.BringToFront();
			}
		}
		private void ToggleSwitchMeterOnTransmit(object sender, EventArgs e)
		{
			// Switching off clears isKeying and both the IncludeCW and SwitchMeterOnTransmit
			// settings. It then uses VersionText to raise the saved meter's panel and re-check its
			// menu item, using the same item-to-panel pairs as the Select handlers. If VersionText
			// matches none of the seven identifiers, no panel is raised.
			if (GaugeSettingsItem8.Checked)
			{
				GaugeSettingsItem8.Checked = false;
				isKeying = false;
				ElmeLix.Properties.Settings.Default.IncludeCW = false;
				ElmeLix.Properties.Settings.Default.SwitchMeterOnTransmit = false;
				string meter = VersionText;
				if (meter == EmbeddedStrings.ReadString(69339))
				{
					ReadingPanel1.BringToFront();
					GaugeSettingsItem1.Checked = true;
				}
				else if (meter == EmbeddedStrings.ReadString(69379))
				{
					ReadingPanel7.BringToFront();
					GaugeSettingsItem4.Checked = true;
				}
				else if (meter == EmbeddedStrings.ReadString(69372))
				{
					ReadingPanel6.BringToFront();
					GaugeSettingsItem3.Checked = true;
				}
				else if (meter == EmbeddedStrings.ReadString(69391))
				{
					ReadingPanel3.BringToFront();
					GaugeSettingsItem7.Checked = true;
				}
				else if (meter == EmbeddedStrings.ReadString(69386))
				{
					ReadingPanel5.BringToFront();
					GaugeSettingsItem6.Checked = true;
				}
				else if (meter == EmbeddedStrings.ReadString(69352))
				{
					ReadingPanel2.BringToFront();
					GaugeSettingsItem2.Checked = true;
				}
				else if (meter == EmbeddedStrings.ReadString(69363))
				{
					ReadingPanel4.BringToFront();
					GaugeSettingsItem5.Checked = true;
				}
				ElmeLix.Properties.Settings.Default.Save();
				return;
			}
			// Switching on sets isKeying, which makes the Select handlers stop raising panels, and
			// shows ReadingPanel1. IncludeCW is not changed on this path.
			GaugeSettingsItem8.Checked = true;
			isKeying = true;
			ElmeLix.Properties.Settings.Default.SwitchMeterOnTransmit = true;
			ReadingPanel1.BringToFront();
			ElmeLix.Properties.Settings.Default.Save();
		}
		private void OnCwPitchScroll(object sender, ScrollEventArgs e)
		{
			string command = "";
			// The prefix depends on the ActiveMode and Band pair. Two different mode values share
			// the same two prefixes, each chosen by its own band pair. A third mode uses its own
			// prefix whatever the band.
			if (ActiveMode == EmbeddedStrings.ReadString(20266) && Band == EmbeddedStrings.ReadString(52755))
			{
				command = EmbeddedStrings.ReadString(76356);
			}
			else if (ActiveMode == EmbeddedStrings.ReadString(20266) && Band == EmbeddedStrings.ReadString(52766))
			{
				command = EmbeddedStrings.ReadString(76367);
			}
			else if (ActiveMode == EmbeddedStrings.ReadString(20245) && Band == EmbeddedStrings.ReadString(53143))
			{
				command = EmbeddedStrings.ReadString(76356);
			}
			else if (ActiveMode == EmbeddedStrings.ReadString(20245) && Band == EmbeddedStrings.ReadString(53154))
			{
				command = EmbeddedStrings.ReadString(76367);
			}
			else if (ActiveMode == EmbeddedStrings.ReadString(19780))
			{
				command = EmbeddedStrings.ReadString(76378);
			}
			// If no branch matched, command is still empty here, so only the two-digit value and
			// trailing string are sent. For example, a value of 3 is sent as "03". Nothing is
			// cached, shown in a tooltip or spoken.
			command = command + Convert.ToString(GaugeSlider2.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
			radioLink.SendCommand(command, true);
		}
	}
}

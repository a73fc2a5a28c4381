/*
 * Restores the form's saved layout when it loads. The slider scroll handlers turn each slider
 * position into a text command, send it through radioLink.SendCommand, and keep the command text
 * in a field. Each gain and squelch handler shows the value in a tooltip, and every handler can
 * announce the new value by speech. The two frequency handlers add the slider's movement since the
 * last event, times a step, to a stored frequency string. They keep the previous slider position
 * in a counter field so the same movement is not added twice.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ElmeLix.Properties;

namespace RadioControl
{
	public partial class MainForm8 : Form, IRecordStore
	{
		/// <summary>
		/// Shows the promo first, then applies skin colours, then restores which status panel and
		/// which right-hand panel are in front and which menu items are checked, all from
		/// Settings.Default.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e2)
		{
			AddOnPacPromo.ShowPromoIfNeeded(this, radioLink.IsPortOpen);
			// The palette is read by position: 0 is the active colour, 1 the inactive colour, and
			// 2 and 3 are the text colours of the two boxes, so GetSkinColors must return at least
			// four entries.
			Color[] e = new Color[4];
			e = SkinPalette.GetSkinColors(SkinPanel);
			activeColor = e[0];
			inactiveColor = e[1];
			FrequencyBox.ForeColor = e[2];
			KeyEntryBox.ForeColor = e[3];
			
			LoadButton.ForeColor = activeColor;
            LoadButton.FlatStyle = FlatStyle.Standard;			

			// With SwitchMeterOnTransmit on, StatusPanel0 is put in front whatever meter was
			// saved, but the menu tick still follows the saved meter code.
			bringPanelsForward = Settings.Default.SwitchMeterOnTransmit;
			menuTransmit.Checked = bringPanelsForward;
			channelCode = Settings.Default.ActiveMainMeter;
			// The saved code is compared with seven embedded strings in order; if none matches, no
			// panel is brought forward and no menu item is ticked.
			if (bringPanelsForward == false) {
				if (channelCode == EmbeddedStrings.ReadString(69339)) {
					StatusPanel0.BringToFront();
					menuHome.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69352)) {
					StatusPanel2.BringToFront();
					menuCalibrate.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69372)) {
					StatusPanel1.BringToFront();
					menuFilter.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69379)) {
					StatusPanel0Alt.BringToFront();
					menuScan.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69363)) {
					StatusPanelMain.BringToFront();
					menuTune.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69386)) {
					StatusPanel3.BringToFront();
					menuMode.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69391)) {
					StatusPanel4.BringToFront();
					menuMeter.Checked = true;
				}
			} else {
				StatusPanel0.BringToFront();
				if (channelCode == EmbeddedStrings.ReadString(69339)) {
					menuHome.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69352)) {
					menuCalibrate.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69372)) {
					menuFilter.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69379)) {
					menuScan.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69363)) {
					menuTune.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69386)) {
					menuMode.Checked = true;
				} else if (channelCode == EmbeddedStrings.ReadString(69391)) {
					menuMeter.Checked = true;
				}
			}
			// Each branch brings one panel forward and ticks exactly one of the six menu items
			// while clearing the other five; an unmatched value leaves the menu ticks unchanged.
			string m;
			m = Settings.Default.RightMeterVisible;
			if (m == EmbeddedStrings.ReadString(69352)) {
				ReportsPanel.BringToFront();				
				ReportsMenuItem.Checked = true;
				HomeMenuItem.Checked = false;
				ArchiveMenuItem.Checked = false;
				ProfileMenuItem.Checked = false;
				RightMeterOption5MenuItem.Checked = false;
				HelpMenuItem.Checked = false;
			} else if (m == EmbeddedStrings.ReadString(69379)) {
				ArchivePanel.BringToFront();
				ReportsMenuItem.Checked = false;
				HomeMenuItem.Checked = false;
				ArchiveMenuItem.Checked = true;
				ProfileMenuItem.Checked = false;
				RightMeterOption5MenuItem.Checked = false;
				HelpMenuItem.Checked = false;
			} else if (m == EmbeddedStrings.ReadString(69372)) {
				HomePanel.BringToFront();
				ReportsMenuItem.Checked = false;
				HomeMenuItem.Checked = true;
				ArchiveMenuItem.Checked = false;
				ProfileMenuItem.Checked = false;
				RightMeterOption5MenuItem.Checked = false;
				HelpMenuItem.Checked = false;
			} else if (m == EmbeddedStrings.ReadString(69363)) {
				ProfilePanel.BringToFront();
				ReportsMenuItem.Checked = false;
				HomeMenuItem.Checked = false;
				ArchiveMenuItem.Checked = false;
				ProfileMenuItem.Checked = true;
				RightMeterOption5MenuItem.Checked = false;
				HelpMenuItem.Checked = false;

			} else if (m == EmbeddedStrings.ReadString(69391)) {
				HelpPanel.BringToFront();
				ReportsMenuItem.Checked = false;
				HomeMenuItem.Checked = false;
				ArchiveMenuItem.Checked = false;
				ProfileMenuItem.Checked = false;
				RightMeterOption5MenuItem.Checked = false;
				HelpMenuItem.Checked = true;
			} else if (m == EmbeddedStrings.ReadString(69386)) {
				MemoryPanel.BringToFront();
				ReportsMenuItem.Checked = false;
				HomeMenuItem.Checked = false;
				ArchiveMenuItem.Checked = false;
				ProfileMenuItem.Checked = false;
				RightMeterOption5MenuItem.Checked = true;
				HelpMenuItem.Checked = false;
			}
			// Gives keyboard focus to the frequency box once the layout is restored.
			bool ca = FrequencyBox.Focus();
		}
		/// <summary>
		/// For the connection type that matches the embedded value, the gain is only stored in
		/// TransmitState and nothing is sent; otherwise a command goes to the radio.
		/// </summary>
		private void OnAudioGainScroll(object sender, ScrollEventArgs e2)
		{
			if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
			{
				TransmitState.PrimaryGain = AudioSlider.Value;
			}
			else
			{
				// The value is padded to three digits, so 7 becomes "007" and 45 becomes "045";
				// values of three or more digits are left as they are.
				string ap = AudioSlider.Value.ToString();
				ap = ap.PadLeft(3, '0');
				// The command is a prefix, three digits and a terminator; agAudio keeps the prefix
				// and digits without the terminator.
				string cw = radioLink.SendCommand(EmbeddedStrings.ReadString(75475) + ap + EmbeddedStrings.ReadString(18086), true);
				agAudio = EmbeddedStrings.ReadString(75475) + ap;
				toolTip.SetToolTip(AudioSlider, Convert.ToString(AudioSlider.Value));
                // Any announcement still playing is cut off, so fast scrolling speaks the latest
                // value rather than queuing old ones.
                if (Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266295) + AudioSlider.Value.ToString()); }
			}
		}

		/// <summary>
		/// Works like the main audio handler but has no connection-type branch: the RF gain command
		/// is always sent.
		/// </summary>
		private void OnRfGainScroll(object sender, ScrollEventArgs e2)
		{
			string ap = fifthSlider.Value.ToString();
			ap = ap.PadLeft(3, '0');
			string cw = radioLink.SendCommand(EmbeddedStrings.ReadString(75507) + ap + EmbeddedStrings.ReadString(18086), true);
			rgRFGain = EmbeddedStrings.ReadString(75507) + ap;
			toolTip.SetToolTip(fifthSlider, Convert.ToString(fifthSlider.Value));
            if (Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266318) + fifthSlider.Value.ToString()); }				
		}

		/// <summary>
		/// Same three-digit command pattern for squelch; the padded value is built twice, once for
		/// the sent command and once for sqSquelch.
		/// </summary>
		private void OnSquelchScroll2(object sender, ScrollEventArgs e2)
		{
			string cw = radioLink.SendCommand(EmbeddedStrings.ReadString(75514) + Convert.ToString(fourthSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
			sqSquelch = EmbeddedStrings.ReadString(75514) + Convert.ToString(fourthSlider.Value).PadLeft(3, '0');
			toolTip.SetToolTip(fourthSlider, Convert.ToString(fourthSlider.Value));
            if (Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266335) + fourthSlider.Value.ToString()); }
		}

		/// <summary>
		/// The new frequency is faFrequency plus (slider value minus retryCount) times idleCounter.
		/// Example: faFrequency "14074000", slider moved from 0 to 3, idleCounter 10 gives
		/// 14074030. faFrequency itself is not changed here.
		/// </summary>
		private void OnMainFrequencyScroll(object sender, ScrollEventArgs e2)
		{
			string ad = EmbeddedStrings.ReadString(23807);
			ad = faFrequency;
			double ae = Convert.ToDouble(ad) + (ColorSliderSecondary.Value - retryCount) * idleCounter;
			// At DelayMilliseconds or -100 the slider is put back to 0 and the baseline cleared,
			// so scrolling can go on from the centre; the sum above already used the value before
			// the reset.
			if (ColorSliderSecondary.Value == DelayMilliseconds || ColorSliderSecondary.Value == -100) {
				ColorSliderSecondary.Value = 0;
				retryCount = 0;
			}
			// Stores the current position so the next event adds only the movement since this one.
			retryCount = ColorSliderSecondary.Value;
			string af = Convert.ToString(ae);
			// Alt mode pads the frequency to nine digits and normal mode to eight, so 14074030
			// becomes "014074030" or "14074030".
			if (isAltMode) {
				ad = EmbeddedStrings.ReadString(40905) + af.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086);
			} else {
				ad = EmbeddedStrings.ReadString(40905) + af.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086);
			}
			ad = radioLink.SendCommand(ad, true);
            if (Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech();
				// Speech gives the value divided by 1000, so 14074030 is spoken as 14074.03.
				double ag = ae / 1000;
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136260) + ag.ToString() + EmbeddedStrings.ReadString(266352)); }
			// Splits the digits into groups of three from the right, joined by a separator string.
			// Seven digits "7074000" become 7, 074, 000. A six-digit value has a leading string
			// added before its two groups. Other lengths are left as they are.
			switch (af.Length) {
				case 6:
				af = EmbeddedStrings.ReadString(69174) + af.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + af.Substring(3, 3);
				break;

				case 7:
				af = af.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + af.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + af.Substring(4, 3);
				break;

				case 8:
				af = af.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + af.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + af.Substring(5, 3);
				break;

				case 9:
				af = af.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + af.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + af.Substring(6, 3);
				break;
			}
		}

		/// <summary>
		/// Mirrors the main frequency handler, using fbFrequency as the base and errorCount as the
		/// previous slider position, and shows the grouped result in KeyEntryBox.
		/// </summary>
		private void OnSubFrequencyScroll(object sender, ScrollEventArgs e2)
		{
			string ad = fbFrequency;
			double ae = Convert.ToDouble(ad) + (ColorSliderPrimary.Value - errorCount) * idleCounter;
			// The same recentring at DelayMilliseconds or -100 keeps ColorSliderPrimary and
			// errorCount in step.
			if (ColorSliderPrimary.Value == DelayMilliseconds || ColorSliderPrimary.Value == -100) {
				ColorSliderPrimary.Value = 0;
				errorCount = 0;
			}
			errorCount = ColorSliderPrimary.Value;
			string af = Convert.ToString(ae);
			if (isAltMode) {
				ad = EmbeddedStrings.ReadString(42166) + af.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086);
			} else {
				ad = EmbeddedStrings.ReadString(42166) + af.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086);
			}
			ad = radioLink.SendCommand(ad, true);
            if (Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech();
				double ag = ae / 1000;
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136293) + ag.ToString() + EmbeddedStrings.ReadString(266352)); }
			switch (af.Length) {
				case 6:
				af = EmbeddedStrings.ReadString(69174) + af.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + af.Substring(3, 3);
				break;

				case 7:
				af = af.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + af.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + af.Substring(4, 3);
				break;

				case 8:
				af = af.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + af.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + af.Substring(5, 3);
				break;

				case 9:
				af = af.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + af.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + af.Substring(6, 3);
				break;
			}
			// A frequency whose digit count is outside six to nine is shown without grouping.
			KeyEntryBox.Text = af;
		}

		/// <summary>
		/// The sub-receiver version of the audio handler: it stores SecondaryGain under the
		/// matching connection type, otherwise it sends the command and keeps it in agSubAudio.
		/// </summary>
		private void OnSubAudioScroll(object sender, ScrollEventArgs e2)
		{
			if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
			{
				TransmitState.SecondaryGain = firstSlider.Value;
			}
			else
			{
				string ap = firstSlider.Value.ToString();
				ap = ap.PadLeft(3, '0');
				string ar = radioLink.SendCommand(EmbeddedStrings.ReadString(231930) + ap + EmbeddedStrings.ReadString(18086), true);
				agSubAudio = EmbeddedStrings.ReadString(231930) + ap;
				toolTip.SetToolTip(firstSlider, Convert.ToString(firstSlider.Value));
                if (Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech();
					// Uses the same spoken prefix as the main audio slider, so the two are not
					// told apart by speech.
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266295) + firstSlider.Value.ToString()); }
			}
		}

		/// <summary>
		/// Sends the sub RF gain as prefix, three digits and terminator, keeping the unterminated
		/// text in rgSubRFGain.
		/// </summary>
		private void OnSubRfGainScroll(object sender, ScrollEventArgs e2)
		{
			string ap = secondSlider.Value.ToString();
			ap = ap.PadLeft(3, '0');
			string ai = radioLink.SendCommand(EmbeddedStrings.ReadString(231937) + ap + EmbeddedStrings.ReadString(18086), true);
			rgSubRFGain = EmbeddedStrings.ReadString(231937) + ap;
			toolTip.SetToolTip(secondSlider, Convert.ToString(secondSlider.Value));
            if (Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266371) + secondSlider.Value.ToString()); }
		}

		/// <summary>
		/// Sends the sub squelch command and keeps its unterminated form in sqSubSquelch; it shares
		/// the spoken prefix with the main squelch slider.
		/// </summary>
		private void OnSubSquelchScroll(object sender, ScrollEventArgs e2)
		{
			string ai = radioLink.SendCommand(EmbeddedStrings.ReadString(231944) + Convert.ToString(thirdSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
			sqSubSquelch = EmbeddedStrings.ReadString(231944) + Convert.ToString(thirdSlider.Value).PadLeft(3, '0');
			toolTip.SetToolTip(thirdSlider, Convert.ToString(thirdSlider.Value));
            if (Settings.Default.SpeechEnable) { SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266335) + thirdSlider.Value.ToString()); }
		}

	}
}

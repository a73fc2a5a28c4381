/*
 * Scroll handlers that push slider levels to the radio through radioLink. Each handler builds a
 * command from a prefix read from EmbeddedStrings, the slider value zero-padded to a fixed width,
 * and a terminator string, then sends it with SendCommand(..., true). Most handlers then store the
 * prefix and padded value, without the terminator, in a form field such as voxGain or nlLevel, and
 * show the raw value in the slider's tooltip. When Settings.Default.SpeechEnable is set, any
 * current speech is cancelled before the new value is spoken. Some handlers skip or redirect the
 * send depending on state fields such as isAltMode, isSecondaryMode, CurrentMode, nbStatus,
 * nbSubStatus and mdCached.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl {
	public partial class MainForm8 : Form, IRecordStore {
		/// <summary>
		/// The try/catch discards any exception from sending, caching, the tooltip or speech, so
		/// the event ends quietly. A throw from SendCommand also skips the cache and tooltip
		/// updates, leaving the slider at its new position.
		/// </summary>
		private void OnMonitorLevelScroll(object sender, ScrollEventArgs e) {
			try {
				// Padding to three digits gives a fixed-width field, for example 7 becomes "007"
				// and 123 stays "123". PadLeft never truncates, so a four-digit value would go out
				// as four digits.
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75521)
					+ Convert.ToString(delaySlider.Value).PadLeft(3, '0')
					+ EmbeddedStrings.ReadString(18086), true);
				// The cached copy is the same prefix and padded value as the sent command, without
				// the terminator.
				mlMonitorLevel = EmbeddedStrings.ReadString(75521)
					+ Convert.ToString(delaySlider.Value).PadLeft(3, '0');
				toolTip.SetToolTip(delaySlider, Convert.ToString(delaySlider.Value));
				if (Settings.Default.SpeechEnable) {
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266390) + Convert.ToString(delaySlider.Value));
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Unlike the monitor-level handler, this one has no try/catch, so a failure in SendCommand
		/// leaves the handler. No field keeps the sent value.
		/// </summary>
		private void OnSquelchScroll(object sender, ScrollEventArgs e) {
			string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52239)
				+ Convert.ToString(processorSlider.Value).PadLeft(3, '0')
				+ EmbeddedStrings.ReadString(18086), true);
			toolTip.SetToolTip(processorSlider, Convert.ToString(processorSlider.Value));
			if (Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136654) + Convert.ToString(processorSlider.Value));
			}
		}

		private void OnVoxGainScroll(object sender, ScrollEventArgs e) {
			string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52583)
				+ Convert.ToString(voxGainSlider.Value).PadLeft(3, '0')
				+ EmbeddedStrings.ReadString(18086), true);
			// After the set, a second fixed command that carries no value is sent. Its reply is
			// kept only in a local.
			string queryReply = radioLink.SendCommand(EmbeddedStrings.ReadString(233318), true);
			voxGain = EmbeddedStrings.ReadString(52583)
				+ Convert.ToString(voxGainSlider.Value).PadLeft(3, '0');
			toolTip.SetToolTip(voxGainSlider, Convert.ToString(voxGainSlider.Value));
			if (Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136687) + Convert.ToString(voxGainSlider.Value));
			}
		}

		private void OnVoxDelayScroll(object sender, ScrollEventArgs e) {
			// The value width depends on isAltMode: two digits here (5 becomes "05") and four in
			// the other branch (5 becomes "0005"). In this branch the value is not cached and the
			// tooltip is not updated.
			if (isAltMode) {
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52595)
					+ Convert.ToString(voxDelaySlider.Value).PadLeft(2, '0')
					+ EmbeddedStrings.ReadString(18086), true);
				if (Settings.Default.SpeechEnable) {
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266417) + Convert.ToString(voxDelaySlider.Value));
				}
			} else {
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52595)
					+ Convert.ToString(voxDelaySlider.Value).PadLeft(4, '0')
					+ EmbeddedStrings.ReadString(18086), true);
				// As with VOX gain, a fixed follow-up command is sent right after the set, and
				// only then is voxDelay updated.
				string queryReply = radioLink.SendCommand(EmbeddedStrings.ReadString(233331), true);
				voxDelay = EmbeddedStrings.ReadString(52595)
					+ Convert.ToString(voxDelaySlider.Value).PadLeft(4, '0');
				toolTip.SetToolTip(voxDelaySlider, Convert.ToString(voxDelaySlider.Value));
				if (Settings.Default.SpeechEnable) {
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266417) + Convert.ToString(voxDelaySlider.Value));
				}
			}
		}

		private void OnKeyerSpeedScroll(object sender, ScrollEventArgs e) {
			// The handler acts only when mdCached equals one of two stored strings. Otherwise the
			// slider moves, but nothing is sent, cached, shown or spoken.
			if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536)) {
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52035)
					+ Convert.ToString(keyerSpeedSlider.Value).PadLeft(3, '0')
					+ EmbeddedStrings.ReadString(18086), true);
				ksKeyerSpeed = EmbeddedStrings.ReadString(52035)
					+ Convert.ToString(keyerSpeedSlider.Value).PadLeft(3, '0');
				toolTip.SetToolTip(keyerSpeedSlider, Convert.ToString(keyerSpeedSlider.Value));
				if (Settings.Default.SpeechEnable) {
					SpeechAnnouncer.CancelSpeech();
					// The announcement wraps the value between a leading phrase and a trailing
					// phrase.
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266438) + Convert.ToString(keyerSpeedSlider.Value) + EmbeddedStrings.ReadString(266457));
				}
			}
		}

		private void OnKeyerPitchScroll(object sender, ScrollEventArgs e) {
			string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52023)
				+ Convert.ToString(keyerPitchSlider.Value).PadLeft(2, '0')
				+ EmbeddedStrings.ReadString(18086), true);
			kpKeyerPitch = EmbeddedStrings.ReadString(52023)
				+ Convert.ToString(keyerPitchSlider.Value).PadLeft(2, '0');
			// The two-digit value is sent unchanged. Only the tooltip and spoken value are
			// converted, and the step size depends on the mode.
			if (CurrentMode == EmbeddedStrings.ReadString(42112)) {
				// In this mode each step is 50 from a base of 300, so slider value 10 shows 10 *
				// 50 + 300 = 800.
				toolTip.SetToolTip(keyerPitchSlider, Convert.ToString(keyerPitchSlider.Value * 50 + 300));
				if (Settings.Default.SpeechEnable) {
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137123) + Convert.ToString(keyerPitchSlider.Value * 50 + 300) + EmbeddedStrings.ReadString(136172));
				}
			} else {
				// In other modes ChannelCount is the step, so with ChannelCount 25, slider value
				// 10 shows 10 * 25 + 300 = 550.
				toolTip.SetToolTip(keyerPitchSlider, Convert.ToString(keyerPitchSlider.Value * ChannelCount + 300));
				if (Settings.Default.SpeechEnable) {
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137123) + Convert.ToString(keyerPitchSlider.Value * ChannelCount + 300) + EmbeddedStrings.ReadString(136172));
				}
			}
		}

		private void OnNoiseLimiterScroll(object sender, ScrollEventArgs e) {
			// The choice of prefix and target field depends first on CurrentMode, then on
			// isAltMode, and then on isSecondaryMode. In the non-alt branches an nbStatus or
			// nbSubStatus check can suppress the send entirely.
			if (CurrentMode == EmbeddedStrings.ReadString(148357)) {
				if (!isSecondaryMode) {
					string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(76275)
						+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0')
						+ EmbeddedStrings.ReadString(18086), true);
					nlLevel = EmbeddedStrings.ReadString(76275)
						+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0');
					toolTip.SetToolTip(noiseLimiterSlider, Convert.ToString(noiseLimiterSlider.Value));
				} else {
					// The secondary path sends a different prefix but still stores it in nlLevel,
					// the same field the main path uses.
					string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(232385)
						+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0')
						+ EmbeddedStrings.ReadString(18086), true);
					nlLevel = EmbeddedStrings.ReadString(232385)
						+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0');
					toolTip.SetToolTip(noiseLimiterSlider, Convert.ToString(noiseLimiterSlider.Value));
				}
			} else if (isAltMode) {
				if (nbStatus != EmbeddedStrings.ReadString(232392)) {
					string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(76275)
						+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0')
						+ EmbeddedStrings.ReadString(18086), true);
					nlLevel = EmbeddedStrings.ReadString(76275)
						+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0');
					toolTip.SetToolTip(noiseLimiterSlider, Convert.ToString(noiseLimiterSlider.Value));
				}
			} else {
				if (!isSecondaryMode) {
					if (nbStatus != EmbeddedStrings.ReadString(232392)) {
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(76275)
							+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0')
							+ EmbeddedStrings.ReadString(18086), true);
						nlLevel = EmbeddedStrings.ReadString(76275)
							+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0');
						toolTip.SetToolTip(noiseLimiterSlider, Convert.ToString(noiseLimiterSlider.Value));
					}
				} else {
					// In secondary mode, these two CurrentMode values still use the main prefix,
					// gated on nbStatus.
					if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068)) {
						if (nbStatus != EmbeddedStrings.ReadString(232392)) {
							radioLink.SendCommand(EmbeddedStrings.ReadString(76275)
								+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0')
								+ EmbeddedStrings.ReadString(18086), true);
							nlLevel = EmbeddedStrings.ReadString(76275)
								+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0');
							toolTip.SetToolTip(noiseLimiterSlider, Convert.ToString(noiseLimiterSlider.Value));
						}
					} else {
						// Every other secondary-mode case checks nbSubStatus instead and stores
						// into nlSubLevel.
						if (nbSubStatus != EmbeddedStrings.ReadString(232401)) {
							radioLink.SendCommand(EmbeddedStrings.ReadString(232385)
								+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0')
								+ EmbeddedStrings.ReadString(18086), true);
							nlSubLevel = EmbeddedStrings.ReadString(232385)
								+ Convert.ToString(noiseLimiterSlider.Value).PadLeft(3, '0');
							toolTip.SetToolTip(noiseLimiterSlider, Convert.ToString(noiseLimiterSlider.Value));
						}
					}
				}
			}
			// Speech runs after all branches, so the value is announced even when no command was
			// sent.
			if (Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				// The int is joined to the string by string concatenation before Convert.ToString,
				// so the phrase and number are spoken together.
				SpeechAnnouncer.Speak(Convert.ToString(EmbeddedStrings.ReadString(232410)
					+ noiseLimiterSlider.Value));
			}
		}

		private void OnNoiseReductionScroll(object sender, ScrollEventArgs e) {
			// Noise reduction uses a two-digit field (3 becomes "03"). When isSecondaryMode is
			// false, the send depends only on nbStatus.
			if (!isSecondaryMode) {
				if (nbStatus != EmbeddedStrings.ReadString(71335)) {
					radioLink.SendCommand(EmbeddedStrings.ReadString(76340)
						+ Convert.ToString(levelSlider2.Value).PadLeft(2, '0')
						+ EmbeddedStrings.ReadString(18086), true);
					nrNoiseReductionLevel = EmbeddedStrings.ReadString(76340)
						+ Convert.ToString(levelSlider2.Value).PadLeft(2, '0');
					toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
				}
			} else {
				// Secondary mode splits three CurrentMode values, which keep the main prefix and
				// nrNoiseReductionLevel, from all others.
				if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332)) {
					if (nbStatus != EmbeddedStrings.ReadString(71335)) {
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(76340)
							+ Convert.ToString(levelSlider2.Value).PadLeft(2, '0')
							+ EmbeddedStrings.ReadString(18086), true);
						nrNoiseReductionLevel = EmbeddedStrings.ReadString(76340)
							+ Convert.ToString(levelSlider2.Value).PadLeft(2, '0');
						toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
					}
				} else {
					// This path checks nbStatus against a different stored string, then sends the
					// secondary prefix and caches it in nrNoiseReductionSubLevel.
					if (nbStatus != EmbeddedStrings.ReadString(229933)) {
						radioLink.SendCommand(EmbeddedStrings.ReadString(232491)
							+ Convert.ToString(levelSlider2.Value).PadLeft(2, '0')
							+ EmbeddedStrings.ReadString(18086), true);
						nrNoiseReductionSubLevel = EmbeddedStrings.ReadString(232491)
							+ Convert.ToString(levelSlider2.Value).PadLeft(2, '0');
						toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
					}
				}
			}
			// As with the noise limiter, the value is spoken even when every send was skipped.
			if (Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266492) + Convert.ToString(levelSlider2.Value));
			}
		}
	}
}

/*
 * Event handlers on the main form that switch radio features on and off. Each handler reads the
 * feature's current state from the form itself (a checkbox's Checked value, a button's ForeColor
 * compared with activeColor or inactiveColor, or a button's Text), then sends one command through
 * radioLink.SendCommand. It then restyles the control, stores a status string in a form field,
 * and, if the SpeechEnable setting is on, speaks a short announcement. Because button colours
 * serve as the on/off state, they must stay in step with the radio. Several handlers act only when
 * the cached mode string matches particular values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Mitov;
using Mitov.InstrumentLab;
using ColorSlider;
using System.Threading;
using System.Net.NetworkInformation;
using ElmeLix;
using System.IO.Ports;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;

namespace RadioControl
{
	public partial class MainForm9: Form, IRecordStore
	{

		/// <summary>
		/// Takes its state from DcsCheckBox.Checked rather than from the sender. ColorSlider16 is
		/// enabled only while that box is checked, and the side-tone handler below also sets this
		/// slider, so whichever handler runs last decides whether it is enabled.
		/// </summary>
		private void OnNotchCheckChanged( object sender, EventArgs e ) {
			if ( DcsCheckBox.Checked ) {
				string ag = radioLink.SendCommand( EmbeddedStrings.ReadString(71816), true );
				ColorSlider16.Enabled = true;
				if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
					// CancelSpeech runs before Speak so the new announcement replaces any pending
					// one instead of queueing behind it; every announcement in this file follows
					// the same pattern.
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(134792) );
				}
			} else {
				string rs = radioLink.SendCommand( EmbeddedStrings.ReadString(71835), true );
				ColorSlider16.Enabled = false;
				if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(134843) );
				}
			}
		}

		private void OnSideToneCheckChanged( object sender, EventArgs e ) {
			// Runs only when mdMode equals one of two values. In any other mode, toggling
			// ViewCheckBox sends nothing and leaves ColorSlider16 as it was.
			if ( mdMode == EmbeddedStrings.ReadString(23448) || mdMode == EmbeddedStrings.ReadString(23468)) {
				if (ViewCheckBox.Checked) {
					string ak = radioLink.SendCommand( EmbeddedStrings.ReadString(71854), true );
					ColorSlider16.Enabled = true;
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(134898) );
					}
				} else {
					string ap = radioLink.SendCommand( EmbeddedStrings.ReadString(71873), true );
					ColorSlider16.Enabled = false;
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(134941) );
					}
				}
			}
		}

		private void OnAutoNotchClick( object sender, EventArgs e ) {
			// Any ForeColor equal to activeColor counts as on. A click therefore sends the off
			// command, greys the button, hides FooterLabel and records the new state in
			// bcAutoNotch; the else branch reverses all four steps.
			if ( SquelchButton.ForeColor == activeColor ) {
				string af = radioLink.SendCommand( EmbeddedStrings.ReadString(71892), true );
				SquelchButton.ForeColor = inactiveColor;
				SquelchButton.FlatStyle = FlatStyle.Popup;
				bcAutoNotch = EmbeddedStrings.ReadString(71903);
				FooterLabel.Visible = false;
				if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(134988) );
				}
			} else {
				string al = radioLink.SendCommand( EmbeddedStrings.ReadString(71912), true );
				SquelchButton.ForeColor = activeColor;
				SquelchButton.FlatStyle = FlatStyle.Standard;
				bcAutoNotch = EmbeddedStrings.ReadString(71923);
				FooterLabel.Visible = true;
				if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135017) );
				}
			}
		}

		private void OnNarrowClick( object sender, EventArgs e ) {
			// Unlike the auto-notch handler, this one tests for inactiveColor. Any other colour is
			// treated as on, so the next click turns narrow off.
			if ( ViewButton3.ForeColor == inactiveColor ) {
				string ah = radioLink.SendCommand( EmbeddedStrings.ReadString(71932), true );
				ViewButton3.ForeColor = activeColor;
				ViewButton3.FlatStyle = FlatStyle.Standard;
				naNarrowStatus = EmbeddedStrings.ReadString(71943);
				if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135042) );
				}
			} else {
				string rs = radioLink.SendCommand( EmbeddedStrings.ReadString(71952), true );
				ViewButton3.ForeColor = inactiveColor;
				ViewButton3.FlatStyle = FlatStyle.Popup;
				naNarrowStatus = EmbeddedStrings.ReadString(69716);
				if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135089) );
				}
			}
		}

		private void OnCwSideToneClick( object sender, EventArgs e ) {
			// Acts only when mdCached equals one of two values; in any other mode the click does
			// nothing.
			if ( mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536)) {
				// When the button shows this particular text, it works as a momentary key rather
				// than a toggle. It lights up, sends a command chosen by ActiveMode, waits, then
				// returns to inactive, and it does not change cwSideTone.
				if ( RestartButton.Text == EmbeddedStrings.ReadString(71963)) {
					RestartButton.ForeColor = activeColor;
					RestartButton.FlatStyle = FlatStyle.Standard;
					if (ActiveMode == EmbeddedStrings.ReadString(19780)) {
						string ap = radioLink.SendCommand( EmbeddedStrings.ReadString(71970), true );
					}
					else {
						string aq = radioLink.SendCommand( EmbeddedStrings.ReadString(71979), true );
					}
					// Sleeps on the UI thread, so the form is blocked for 200 ms between the two
					// colour changes.
					Thread.Sleep( 200 );
					RestartButton.ForeColor = inactiveColor;
					RestartButton.FlatStyle = FlatStyle.Popup;
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135140) );
					}
				}
				else {
					// Otherwise the button is a normal toggle. ForeColor gives the current state,
					// and cwSideTone records the state just sent.
					if ( RestartButton.ForeColor == activeColor ) {
						string ar = radioLink.SendCommand( EmbeddedStrings.ReadString(71986), true );
						RestartButton.ForeColor = inactiveColor;
						RestartButton.FlatStyle = FlatStyle.Popup;
						cwSideTone = EmbeddedStrings.ReadString(71995);
						if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135153) );
						}
					} else {
						string bj = radioLink.SendCommand( EmbeddedStrings.ReadString(72002), true );
						RestartButton.ForeColor = activeColor;
						RestartButton.FlatStyle = FlatStyle.Standard;
						cwSideTone = EmbeddedStrings.ReadString(72011);
						if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135170) );
						}
					}
				}
			}
		}

		private void OnKrKeyerClick( object sender, EventArgs e ) {
			// Uses the same two-mode gate as the side-tone handler, and outside those modes the
			// click is ignored. krKeyer holds the string for the state that was just sent.
			if ( mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536)) {
				if ( DetailButton2.ForeColor == activeColor ) {
					string al = radioLink.SendCommand( EmbeddedStrings.ReadString(72018), true );
					DetailButton2.ForeColor = inactiveColor;
					DetailButton2.FlatStyle = FlatStyle.Popup;
					krKeyer = EmbeddedStrings.ReadString(72027);
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135185) );
					}
				} else {
					string ap = radioLink.SendCommand( EmbeddedStrings.ReadString(72034), true );
					DetailButton2.ForeColor = activeColor;
					DetailButton2.FlatStyle = FlatStyle.Standard;
					krKeyer = EmbeddedStrings.ReadString(72043);
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135224) );
					}
				}
			}
		}

		private void OnOptionsClick( object sender, EventArgs e ) {
			// IsPowerOn serves here as the flag for whether this handler has opened the CW memory
			// window. The first click creates a new CwMemoryForm owned by this form, keeps it in
			// LogForm and shows it without blocking; the next click closes that window and clears
			// the flag.
			if ( IsPowerOn == false ) {
				Form wf = new CwMemoryForm( this );
				LogForm = wf;
				LogForm.Show( this );
				IsPowerOn = true;
			} else {
				LogForm.Close();
				IsPowerOn = false;
			}
		}

		private void OnVoxClick( object sender, EventArgs e ) {
			// VOX can be changed only when mdCached matches one of seven mode values; in every
			// other mode the click is ignored.
			if ( mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491) || mdCached == EmbeddedStrings.ReadString(69509) || mdCached == EmbeddedStrings.ReadString(69518) || mdCached == EmbeddedStrings.ReadString(69572) || mdCached == EmbeddedStrings.ReadString(69590) || mdCached == EmbeddedStrings.ReadString(69599) ) {
				// The state comes from the button colour. inactiveColor means off, so the click
				// turns VOX on, and voxStatus records the string for the new state.
				if ( DetailButton3.ForeColor == inactiveColor ) {
					string ba = radioLink.SendCommand( EmbeddedStrings.ReadString(72050), true );
					DetailButton3.ForeColor = activeColor;
					DetailButton3.FlatStyle = FlatStyle.Standard;
					voxStatus = EmbeddedStrings.ReadString(70485);
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135259) );
					}
				} else {
					string bg = radioLink.SendCommand( EmbeddedStrings.ReadString(72059), true );
					DetailButton3.ForeColor = inactiveColor;
					DetailButton3.FlatStyle = FlatStyle.Popup;
					voxStatus = EmbeddedStrings.ReadString(70478);
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135284) );
					}
				}
			}
		}

		private void OnRtClarifierClick( object sender, EventArgs e ) {
			// There are two paths. In any mode other than the one checked here, one fixed command
			// is sent in each direction. In that mode, the command also depends on
			// xtClarifierStatus.
			if ( ActiveMode != EmbeddedStrings.ReadString(19780)) {
				if ( FilterClearButton.ForeColor == inactiveColor ) {
					string ba = radioLink.SendCommand( EmbeddedStrings.ReadString(72068), true );
					FilterClearButton.ForeColor = activeColor;
					FilterClearButton.FlatStyle = FlatStyle.Standard;
					rtClarifierStatus = EmbeddedStrings.ReadString(69889);
					ColorSlider14.Enabled = true;
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135299) );
					}
				}
				else {
					string bh = radioLink.SendCommand( EmbeddedStrings.ReadString(72077), true );
					FilterClearButton.ForeColor = inactiveColor;
					FilterClearButton.FlatStyle = FlatStyle.Popup;
					rtClarifierStatus = EmbeddedStrings.ReadString(72086);
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135352) );
					}
					// Turning this clarifier off disables ColorSlider14 only when
					// xtClarifierStatus differs from this value. When it matches, the shared
					// slider stays enabled.
					if(xtClarifierStatus != EmbeddedStrings.ReadString(69882)) {
						ColorSlider14.Enabled = false;
					}
				}
			}
			else {
				if ( FilterClearButton.ForeColor == inactiveColor ) {
					// Substring(2,1) reads the third character of xtClarifierStatus and picks
					// between two on commands. The string needs at least three characters, or
					// Substring throws ArgumentOutOfRangeException.
					if(xtClarifierStatus.Substring(2,1) == EmbeddedStrings.ReadString(23807)) {
						string bh = radioLink.SendCommand( EmbeddedStrings.ReadString(72093), true );
					}
					else {
						string bi = radioLink.SendCommand( EmbeddedStrings.ReadString(72116), true );
					}
					FilterClearButton.ForeColor = activeColor;
					FilterClearButton.FlatStyle = FlatStyle.Standard;
					rtClarifierStatus = EmbeddedStrings.ReadString(69889);
					ColorSlider14.Enabled = true;
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135299) );
					}
				}
				else {
					// The off commands use the same third-character choice as the on path. Apart
					// from the command sent, the button, status and slider updates match the other
					// branch.
					if(xtClarifierStatus.Substring(2,1) == EmbeddedStrings.ReadString(23807)) {
						string bj = radioLink.SendCommand( EmbeddedStrings.ReadString(72139), true );
					}
					else {
						string bk = radioLink.SendCommand( EmbeddedStrings.ReadString(72162), true );
					}
					FilterClearButton.ForeColor = inactiveColor;
					FilterClearButton.FlatStyle = FlatStyle.Popup;
					rtClarifierStatus = EmbeddedStrings.ReadString(72086);
					if(xtClarifierStatus != EmbeddedStrings.ReadString(69882)) {
						ColorSlider14.Enabled = false;
					}
					if ( ElmeLix.Properties.Settings.Default.SpeechEnable ) {
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak( EmbeddedStrings.ReadString(135352) );
					}
				}
			}
		}
	}
}

/*
 * Opens and closes a spectrum scope window from a group of menu items, toggles an auxiliary
 * window, and edits a comma-grouped frequency display one digit at a time. The five scope handlers
 * share the scopeForm field and a set of check marks that they keep mutually exclusive. Picking an
 * unchecked item closes the scope behind any other checked item, stores the rate and the open flag
 * in application settings, then creates and shows a new SpectrumForm. Picking the checked item
 * closes the scope instead. The frequency handlers share cursorIndex: mouse-down places a
 * one-character selection on a digit, and key-down replaces, steps or moves that digit and sends
 * the whole value to the radio as an MV command.
 */
namespace RadioControl {
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Media;

	public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore {

		/// <summary>
		/// The rate is stored before the new SpectrumForm is built and shown, so a form that reads
		/// the setting while starting up gets 44100 and not the previous rate.
		/// </summary>
		void OnScope44kClick(object sender , EventArgs e) {
			if(  SamplingRateMenuItemC.Checked != true ) {
				// clear all other states
				if(  SamplingRateMenuItemA.Checked ) {
					// Each checked sibling closes the current scope before its mark is cleared, so
					// the old window is gone before a new one replaces scopeForm.
					scopeForm.Close();
					SamplingRateMenuItemA.Checked = false;
				}
				if(  SamplingRateMenuItemB.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemB.Checked = false;
				}
				if(  ExportMenuItem.Checked ) {
					scopeForm.Close();
					ExportMenuItem.Checked = false;
				}
				if(  GaugeTextItem.Checked ) {
					scopeForm.Close();
					GaugeTextItem.Checked = false;
				}

				// set scope samples per second
				ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 44100.0;

				scopeForm = new SpectrumForm( this );
				scopeForm.Show();
				// set checked state on this menu item
				SamplingRateMenuItemC.Checked = true;
				ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
			} else {
				// clear checked state on this menu item
				scopeForm.Close();
				SamplingRateMenuItemC.Checked = false;
				ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
			}
		}
		/// <summary>
		/// Follows the same pattern as the 44.1 kHz handler, with SamplingRateMenuItemA as its
		/// check mark and 48000 as the stored rate.
		/// </summary>
		private void OnScope48kClick(object sender , EventArgs e) {
			if(  SamplingRateMenuItemA.Checked != true ) {
				// clear all other states
				if(  SamplingRateMenuItemC.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemC.Checked = false;
				}
				if(  SamplingRateMenuItemB.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemB.Checked = false;
				}
				if(  ExportMenuItem.Checked ) {
					scopeForm.Close();
					ExportMenuItem.Checked = false;
				}
				if(  GaugeTextItem.Checked ) {
					scopeForm.Close();
					GaugeTextItem.Checked = false;
				}

				// set scope samples per second
				ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 48000.0;

				scopeForm = new SpectrumForm( this );
				scopeForm.Show();
				// set checked state on this menu item
				SamplingRateMenuItemA.Checked = true;
				ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
			} else {
				// clear checked state on this menu item
				scopeForm.Close();
				SamplingRateMenuItemA.Checked = false;
				ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
			}
		}
		/// <summary>
		/// Follows the same pattern, with SamplingRateMenuItemB as its check mark and 96000 as the
		/// rate.
		/// </summary>
		private void OnScope96kClick(object sender , EventArgs e) {
			if(  SamplingRateMenuItemB.Checked != true ) {
				// clear all other states
				if(  SamplingRateMenuItemC.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemC.Checked = false;
				}
				if(  SamplingRateMenuItemA.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemA.Checked = false;
				}
				if(  ExportMenuItem.Checked ) {
					scopeForm.Close();
					ExportMenuItem.Checked = false;
				}
				if(  GaugeTextItem.Checked ) {
					scopeForm.Close();
					GaugeTextItem.Checked = false;
				}

				// set scope samples per second
				ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 96000.0;

				scopeForm = new SpectrumForm( this );
				scopeForm.Show();
				// set checked state on this menu item
				SamplingRateMenuItemB.Checked = true;
				ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
			} else {
				// clear checked state on this menu item
				scopeForm.Close();
				SamplingRateMenuItemB.Checked = false;
				ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
			}
		}
		/// <summary>
		/// Follows the same pattern, with ExportMenuItem as the check mark for the 192000 rate.
		/// </summary>
		private void OnScope192kClick(object sender , EventArgs e) {
			if(  ExportMenuItem.Checked != true ) {
				// clear all other states
				if(  SamplingRateMenuItemC.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemC.Checked = false;
				}
				if(  SamplingRateMenuItemA.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemA.Checked = false;
				}
				if(  SamplingRateMenuItemB.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemB.Checked = false;
				}
				if(  GaugeTextItem.Checked ) {
					scopeForm.Close();
					GaugeTextItem.Checked = false;
				}

				// set scope samples per second
				ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate = 192000.0;

				scopeForm = new SpectrumForm( this );
				scopeForm.Show();
				// set checked state on this menu item
				ExportMenuItem.Checked = true;
				ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
			} else {
				// clear checked state on this menu item
				scopeForm.Close();
				ExportMenuItem.Checked = false;
				ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
			}
		}
		
		/// <summary>
		/// Unlike the rate handlers, this one leaves KX3ScopeSamplingRate untouched, so the new
		/// scope starts with whichever rate was last stored.
		/// </summary>
		private void OnScopeDefaultClick(object sender , EventArgs e) { // viewspectrum option clicked
			if(  GaugeTextItem.Checked != true ) {
				// clear other checked states
				if(  SamplingRateMenuItemC.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemC.Checked = false;
				}
				if(  SamplingRateMenuItemA.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemA.Checked = false;
				}
				if(  SamplingRateMenuItemB.Checked ) {
					scopeForm.Close();
					SamplingRateMenuItemB.Checked = false;
				}
				if(  ExportMenuItem.Checked ) {
					scopeForm.Close();
					ExportMenuItem.Checked = false;
				}

				scopeForm = new SpectrumForm( this );
				scopeForm.Show();

				// set checked state on this menu item
				GaugeTextItem.Checked = true;
				ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
			} else {
				// clear checked state on this menu item
				scopeForm.Close();
				GaugeTextItem.Checked = false;
				ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
			}
		}
		/// <summary>
		/// AuxiliaryItem's check mark records whether the MainForm2 window held in SettingsForm is
		/// open, and each click flips between closing it and creating a fresh one.
		/// </summary>
		private void OnAuxiliaryClick(object sender , EventArgs e) {
			if(  AuxiliaryItem.Checked ) {
				SettingsForm.Close();
				AuxiliaryItem.Checked = false;
			} else {
				SettingsForm = new MainForm2( this );
				SettingsForm.Show();
				AuxiliaryItem.Checked = true;
			}
		}
		/// <summary>
		/// Focus moving between the two buttons sends the selection back to frequencyBox and keeps
		/// both buttons visible. Focus going anywhere else hides both buttons.
		/// </summary>
		private void OnActionButtonsLeave(object sender , EventArgs e) {
			if(  CancelButton2.Focused ) {
				frequencyBox.Select();
			} else if( ColorButton1.Focused ) {
				frequencyBox.Select();
			} else {
				CancelButton2.Visible = false;
				ColorButton1.Visible = false;
			}
		}
		/// <summary>
		/// Works the same way as the frequency version, but returns the selection to NameTextBox.
		/// </summary>
		private void OnSecondaryButtonsLeave(object sender , EventArgs e) {
			if(  CancelButton2.Focused ) {
				NameTextBox.Select();
			} else if( ColorButton1.Focused ) {
				NameTextBox.Select();
			} else {
				CancelButton2.Visible = false;
				ColorButton1.Visible = false;
			}
		}
		private void OnFrequencyMouseDown(object sender , MouseEventArgs e) {
			isHandshaking = true;
			cursorIndex = frequencyBox.SelectionStart;
			frequencyBox.SelectionLength = 1;
			// Landing on a comma moves the selection to the digit on its right. For example, in
			// "14,060,000" a click at index 2 selects index 3.
			if(  frequencyBox.SelectedText == ",") {
				frequencyBox.SelectionStart = cursorIndex + 1;
				cursorIndex++;
			}
			// A click after the last character leaves nothing to select, so the selection steps
			// back onto the last digit. In the example, that is index 9.
			if(  frequencyBox.TextLength == frequencyBox.SelectionStart ) {
				cursorIndex--;
				frequencyBox.SelectionStart = cursorIndex;
				frequencyBox.SelectionLength = 1;
			}
			buttonsShown = true;
			CancelButton2.Visible = true;
			ColorButton1.Visible = true;
		}
		/// <summary>
		/// Any exception raised here, such as a non-digit passed to Convert or an out-of-range
		/// Substring, is caught and dropped, and no command is sent.
		/// </summary>
		private void OnFrequencyKeyDown(object sender , KeyEventArgs e) {
			bool handled = false;
			try {
				cursorIndex = frequencyBox.SelectionStart;
				// When the caret sits at the end of the text, it is clamped back onto the last
				// character.
				if(  cursorIndex > frequencyBox.Text.Length - 1 ) {
					cursorIndex--;
				}
				if(  frequencyBox.Text.Substring( cursorIndex, 1 ) == ",") {
					cursorIndex++;
				} //ignore comma


				// The digit already under the cursor is the starting value for the Add and
				// Subtract steps. Any key not matched below leaves it as it is.
				int digit = Convert.ToInt32( frequencyBox.Text.Substring( cursorIndex, 1 ) );

				switch( e.KeyCode ) {
					case Keys.D1 : digit = 1; break;
					case Keys.D2 : digit = 2; break;
					case Keys.D3 : digit = 3; break;
					case Keys.D4 : digit = 4; break;
					case Keys.D5 : digit = 5; break;
					case Keys.D6 : digit = 6; break;
					case Keys.D7 : digit = 7; break;
					case Keys.D8 : digit = 8; break;
					case Keys.D9 : digit = 9; break;
					case Keys.D0 : digit = 0; break;

					// Add counts upward and wraps to 0 once the value reaches DigitCount. Subtract
					// wraps 0 around to 9.
					case Keys.Add :
						digit++;
						if(  digit == DigitCount ) {
							digit = 0;
						}
						break;

					case Keys.Subtract :
						if(  digit == 0 ) {digit = 9;} else {digit--;}
						break;

					case Keys.NumPad0 : digit = 0; break;
					case Keys.NumPad1 : digit = 1; break;
					case Keys.NumPad2 : digit = 2; break;
					case Keys.NumPad3 : digit = 3; break;
					case Keys.NumPad4 : digit = 4; break;
					case Keys.NumPad5 : digit = 5; break;
					case Keys.NumPad6 : digit = 6; break;
					case Keys.NumPad7 : digit = 7; break;
					case Keys.NumPad8 : digit = 8; break;
					case Keys.NumPad9 : digit = 9; break;

					// Up and Down pass a step of +1 or -1 to AdjustFrequency. Setting handled
					// skips the digit-replacement send below, and the selection is restored
					// afterwards.
					case Keys.Up :
						e.Handled = true;
						AdjustFrequency(1);
						handled = true;
						frequencyBox.SelectionStart = cursorIndex;
						frequencyBox.SelectionLength = 1;
						break;

					case Keys.Down:
						e.Handled = true;
						AdjustFrequency(-1);
						handled = true;
						frequencyBox.SelectionStart = cursorIndex;
						frequencyBox.SelectionLength = 1;
						break;

					// The cursor moves left and hops over a comma: from index 3 in "14,060,000" it
					// goes to 2, a comma, then to 1. The handler returns early, so neither
					// ProcessShortcut nor a command is sent. When speech is enabled, the new
					// position is announced.
					case Keys.Left :
						e.Handled = true;
						if(  cursorIndex != 0 ) {
							cursorIndex--;
							if(  frequencyBox.Text.Substring( cursorIndex, 1 ) == "," ) {cursorIndex--;}
							frequencyBox.SelectionStart = cursorIndex;
							frequencyBox.SelectionLength = 1;

							if(  ElmeLix.Properties.Settings.Default.SpeechEnable ) {
								string c = LookupLabel(cursorIndex,"frequency");
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("9 digits, selected digit at " + c);
							}
						}
						return;

					// Mirrors Left, stopping at the last character.
					case Keys.Right :
						e.Handled = true;
						if(  cursorIndex != frequencyBox.Text.Length -1 ) {
							cursorIndex++;
							if(  frequencyBox.Text.Substring( cursorIndex, 1 ) == "," ) {cursorIndex++;}
							frequencyBox.SelectionStart = cursorIndex;
							frequencyBox.SelectionLength = 1;

							if(  ElmeLix.Properties.Settings.Default.SpeechEnable ) {
								string c = LookupLabel(cursorIndex,"frequency");
								SpeechAnnouncer.CancelSpeech();
								SpeechAnnouncer.Speak("9 digits, selected digit at " + c);
							}
						}
						return;

					// These keys leave the digit unchanged, so the send below repeats the current
					// value.
					case Keys.Select :
					case Keys.Print :
					case Keys.Execute :
					case Keys.Snapshot :
					case Keys.Insert :
					case Keys.Delete :
					case Keys.Help :

					case Keys.Multiply :
					case Keys.Separator :
						break;

				} // keydown switch

				// ProcessShortcut is called for every key except Left and Right, including digit
				// keys.
				ProcessShortcut(sender,e);
				if(  !handled ) {
					string text = frequencyBox.Text;
					// The character at cursorIndex is swapped for the new digit. For example,
					// "14,060,000" with cursorIndex 3 and digit 7 becomes "14,760,000".
					string newText = text.Substring( 0, cursorIndex ) + digit.ToString() + text.Substring( cursorIndex + 1 ,  text.Length - cursorIndex - 1 );

					string digits = newText.Replace(",","");
					// Commas are removed and the number is left-padded to eleven digits.
					// "14760000" becomes the command "MV00014760000;".
					string reply = radioLink.SendCommand( "MV" + digits.PadLeft(11,'0') + ";", true );

					// frequencyBox.Text isn't written here. Only the command is sent and the
					// one-character selection put back on the edited digit.
					frequencyBox.SelectionStart = cursorIndex;
					frequencyBox.SelectionLength = 1;
				}
			} catch( Exception ) {
			}
		}
	}
}

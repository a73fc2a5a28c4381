/*
 * Event handlers for the radio control form. Selecting a tone entry or pressing Enter on the tone
 * list turns its index into a zero-padded channel code and sends it over radioLink, but only when
 * mdMode matches one of four values. Several handlers speak a phrase when the SpeechEnable setting
 * is on, and some open an external target. OnModeChanged treats a button's ForeColor as an on/off
 * flag, with activeColor meaning on: each click flips the colour, sends commands and enables or
 * disables sliders to match.
 */
namespace RadioControl
{
	public partial class MainForm8 : global::System.Windows.Forms.Form, IRecordStore
	{
		void OnChannelChanged( object sender, global::System.EventArgs e )
		{
			// SelectedIndex 7 becomes "07". With no selection the index is -1, which becomes "-1"
			// and is already two characters long, so padding leaves it unchanged.
			string channel = global::System.Convert.ToString( ToneComboBox.SelectedIndex ).PadLeft( 2, '0' );
			if( global::ElmeLix.Properties.Settings.Default.SpeechEnable )
			{
				SpeechAnnouncer.CancelSpeech();
				// Nothing is spoken when no item is selected.
				if( ToneComboBox.SelectedItem != null )
				{
					SpeechAnnouncer.Speak( ToneComboBox.SelectedItem.ToString() );
				}
			}
			// Channel commands go out only in these four mdMode values. In any other mode the
			// selection is only announced.
			if( mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116) )
			{
				// In this CurrentMode the channel is sent as three digits, so "07" becomes "007".
				// Other modes send the two-digit form.
				if( CurrentMode == EmbeddedStrings.ReadString(54332) )
				{
					string response = radioLink.SendCommand( EmbeddedStrings.ReadString(71218) + channel.PadLeft( 3, '0' ) + EmbeddedStrings.ReadString(18086), true );
				}
				else
				{
					string response = radioLink.SendCommand( EmbeddedStrings.ReadString(139762) + channel + EmbeddedStrings.ReadString(18086), true );
				}
			}
		}
		void OnChannelKeyPress( object sender, global::System.Windows.Forms.KeyPressEventArgs e )
		{
			string channel = global::System.Convert.ToString( ToneComboBox.SelectedIndex ).PadLeft( 2, '0' );
			// Only Enter (character code 13) sends a command, using the index that is already
			// selected.
			if( global::System.Convert.ToInt32( e.KeyChar ) == 13 )
			{
				if( mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116) )
				{
					// This path chooses the three-digit form from isAltMode, not from CurrentMode
					// as OnChannelChanged does.
					if( isAltMode )
					{
						string response = radioLink.SendCommand( EmbeddedStrings.ReadString(71218) + channel.PadLeft( 3, '0' ) + EmbeddedStrings.ReadString(18086), true );
					}
					else
					{
						string response = radioLink.SendCommand( EmbeddedStrings.ReadString(139762) + channel + EmbeddedStrings.ReadString(18086), true );
					}
					e.Handled = true;
					// Closes contextMenu once the channel has been sent.
					contextMenu.Close();
				}
			}
			// Every key press is marked handled, not only Enter, so the combo box does not apply
			// its own handling to typed characters.
			e.Handled = true;
		}
		void OnSpeakMode( object sender, global::System.EventArgs e )
		{
			if( global::ElmeLix.Properties.Settings.Default.SpeechEnable )
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(138924));
			}
		}
		void OnSpeakStatus( object sender, global::System.EventArgs e )
		{
			if( global::ElmeLix.Properties.Settings.Default.SpeechEnable )
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(139082));
			}
		}
		void OnOpenWebsite( object sender, global::System.EventArgs e )
		{
			// The Process returned by Process.Start is kept in a local that is never read.
			global::System.Diagnostics.Process process = global::System.Diagnostics.Process.Start(@EmbeddedStrings.ReadString(139167));
		}
		void OnOpenPanel( object sender, global::System.EventArgs e )
		{
			SetStatusVisible(EmbeddedStrings.ReadString(76593));
		}
		void OnStatusClick( object sender, global::System.EventArgs e )
		{
			if( global::ElmeLix.Properties.Settings.Default.SpeechEnable )
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(76602));
			}
			// A DialButton showing activeColor means dial is on. In that case an extra command is
			// sent before the status command.
			if( DialButton.ForeColor == activeColor )
			{
				radioLink.SendCommand( EmbeddedStrings.ReadString(70638), true );
			}
			string response = radioLink.SendCommand( EmbeddedStrings.ReadString(76637), true );
		}
		void OnOpenManual( object sender, global::System.EventArgs e )
		{
			global::System.Diagnostics.Process process = global::System.Diagnostics.Process.Start(@EmbeddedStrings.ReadString(76648));
		}
		void OnRefreshRadio( object sender, global::System.EventArgs e )
		{
			radioLink.RestartAudioOutput();
		}
		void OnModeChanged( object sender, global::System.EventArgs e )
		{
			// The first pair of CurrentMode values toggles alertButton. The second pair toggles
			// groupBButton.
			if( CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112) )
			{
				if( alertButton.ForeColor == activeColor )
				{
					alertButton.ForeColor = inactiveColor;
					alertButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
					// Switching off sends one command and disables the first three sliders.
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(68528), true );
					firstSlider.Enabled = false;
					secondSlider.Enabled = false;
					thirdSlider.Enabled = false;
					SecondaryStatusButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
					SecondaryStatusButton.ForeColor = inactiveColor;
				}
				else
				{
					alertButton.ForeColor = activeColor;
					alertButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Standard;
					// Switching on sends two commands in this order and re-enables the first three
					// sliders.
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(229739), true );
					string secondResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true );
					firstSlider.Enabled = true;
					secondSlider.Enabled = true;
					thirdSlider.Enabled = true;
					SecondaryStatusButton.Enabled = true;
				}
			}
			else if( CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328) )
			{
				if( groupBButton.ForeColor == activeColor )
				{
					groupBButton.ForeColor = inactiveColor;
					groupBButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
					// The third element of frFunctionRX picks the switch-off path. On a match, one
					// command is sent. Otherwise a longer sequence runs that also re-enables the
					// first three sliders.
					if( global::System.Convert.ToString( frFunctionRX[2] ) == EmbeddedStrings.ReadString(17677) )
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229759), true );
						AudioSlider.Enabled = false;
						fifthSlider.Enabled = false;
						fourthSlider.Enabled = false;
					}
					else
					{
						string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263786), true );
						AudioSlider.Enabled = false;
						fifthSlider.Enabled = false;
						fourthSlider.Enabled = false;
						firstSlider.Enabled = true;
						secondSlider.Enabled = true;
						thirdSlider.Enabled = true;
						// PerformClick raises RxButton's Click event, so that handler's work
						// happens before the next command is sent.
						RxButton.PerformClick();
						string secondResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true );
					}
					PrimaryStatusButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
					PrimaryStatusButton.ForeColor = inactiveColor;
				}
				else
				{
					groupBButton.ForeColor = activeColor;
					groupBButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Standard;
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(229759), true );
					// ResetButton's Click handlers run between the two commands in this on path.
					ResetButton.PerformClick();
					string secondResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(229770), true );
					AudioSlider.Enabled = true;
					fifthSlider.Enabled = true;
					fourthSlider.Enabled = true;
					PrimaryStatusButton.Enabled = true;
				}
			}
		}
		/// <summary>
		/// disposing is true when called through Dispose() and false from the finalizer. The
		/// designer's components are released only in the first case, and the base form is always
		/// disposed last.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}

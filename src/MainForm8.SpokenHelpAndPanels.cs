/*
 * Connects form events to the radio. Most handlers fetch one command string from EmbeddedStrings
 * by index and send it through radioLink.SendCommand with the flag true. The five mode announcers
 * share one pattern: they test mdMode against four fixed groups of mode strings and send the
 * command tied to the first group that matches. Then, if the SpeechEnable setting is on, they
 * cancel speech and speak a fixed phrase. The panel click handlers bring a panel to the front,
 * then pick a command by comparing CurrentMode with one fixed string. The slider load handlers
 * send nothing to the radio; they only reorder a control and set the status text.
 */
#pragma warning disable
namespace RadioControl
{
	public partial class MainForm8 : global::System.Windows.Forms.Form, IRecordStore
	{
		
		/// <summary>
		/// Sends one fixed command. Whatever SendCommand returns is ignored.
		/// </summary>
		private void ShowVfoHelp(object sender, global::System.EventArgs e)
		{
			radioLink.SendCommand(EmbeddedStrings.ReadString(74399), true);
		}
		
		/// <summary>
		/// Same single-command pattern as ShowVfoHelp. Only the string index differs.
		/// </summary>
		private void ShowMemoryHelp(object sender, global::System.EventArgs e)
		{
			radioLink.SendCommand(EmbeddedStrings.ReadString(74412), true);
		}
		
		/// <summary>
		/// The Read handlers differ from the help handlers only in that they keep SendCommand's
		/// result in a local.
		/// </summary>
		private void ReadVfoText(object sender, global::System.EventArgs e)
		{
			string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74425), true);
		}
		
		private void ReadStepText(object sender, global::System.EventArgs e)
		{
			string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74438), true);
		}
		
		private void ReadSquelchText(object sender, global::System.EventArgs e)
		{
			string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74451), true);
		}
		
		private void ReadToneText(object sender, global::System.EventArgs e)
		{
			string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74464), true);
		}
		
		/// <summary>
		/// Same one-command pattern. The string index is the only thing that changes between these
		/// handlers.
		/// </summary>
		private void ShowScanHelp(object sender, global::System.EventArgs e)
		{
			radioLink.SendCommand(EmbeddedStrings.ReadString(74477), true);
		}
		
		private void OnKeyerSpeedSliderLoad(object sender, global::System.EventArgs e)
		{
			// SendToBack moves the slider behind its siblings in the container's z-order. After
			// that, the status bar gets a fixed caption.
			keyerSpeedSlider.SendToBack();
			StatusLabel.Text=EmbeddedStrings.ReadString(70604);
		}
		
		private void OnKeyerPitchSliderLoad(object sender, global::System.EventArgs e)
		{
			// Mirrors the speed slider handler, with a different status caption index.
			keyerPitchSlider.SendToBack();
			StatusLabel.Text=EmbeddedStrings.ReadString(70593);
		}
		
		private void AnnounceModeOnLoad(object sender, global::System.EventArgs e)
		{
			// mdMode is read once into a local, so all thirteen comparisons below test the same
			// value.
			string mode = mdMode;
			// Groups are tested in order, and the else-if chain stops at the first match, so at
			// most one command is sent. String == is ordinal and case-sensitive, so a mode that
			// differs only in letter case from every listed string matches no group. In that case
			// no command is sent, but the speech step below still runs.
			if(mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443) || mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458) || mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
			{
				// First group, six mode strings: sends index 74872.
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74872), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
			{
				// Here the returned reply is not stored, unlike in the other three branches. This
				// has no effect on what is sent.
				radioLink.SendCommand(EmbeddedStrings.ReadString(19801), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74883), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806) || mode == EmbeddedStrings.ReadString(39816))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74894), true);
			}
			// The speech step runs whether or not a command was sent above. It depends only on the
			// saved setting.
			if(ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				// CancelSpeech is always called immediately before Speak, so every announcement
				// goes through the same cancel-then-speak order.
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265923));
			}
		}
		
		private void AnnounceModeOnShown(object sender, global::System.EventArgs e)
		{
			// Same four mode groups, in the same order, as AnnounceModeOnLoad. Only the command
			// index for each group and the spoken phrase differ.
			string mode = mdMode;
			if(mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443) || mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458) || mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74905), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(19821), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74916), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806) || mode == EmbeddedStrings.ReadString(39816))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74927), true);
			}
			// Same speech gate as AnnounceModeOnLoad, with a different phrase index.
			if(ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265942));
			}
		}
		
		private void AnnounceModeOnChanged(object sender, global::System.EventArgs e)
		{
			// Same grouping as the other announcers. For example, a mode in the fourth,
			// three-string group sends index 74960 here.
			string mode = mdMode;
			if(mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443) || mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458) || mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74938), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(19841), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74949), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806) || mode == EmbeddedStrings.ReadString(39816))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74960), true);
			}
			if(ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265961));
			}
		}
		
		private void AnnounceModeOnSelect(object sender, global::System.EventArgs e)
		{
			// Same grouping again. The second group sends index 19861, next in the 19801, 19821,
			// 19841 sequence used by the earlier announcers.
			string mode = mdMode;
			if(mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443) || mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458) || mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74971), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(19861), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74982), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806) || mode == EmbeddedStrings.ReadString(39816))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74993), true);
			}
			if(ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265980));
			}
		}
		
		private void AnnounceModeOnTick(object sender, global::System.EventArgs e)
		{
			// Same grouping as the other announcers, with its own indices 75004 to 75026 and the
			// phrase at 265999.
			string mode = mdMode;
			if(mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443) || mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458) || mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(75004), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(19881), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75015), true);
			}
			else if(mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806) || mode == EmbeddedStrings.ReadString(39816))
			{
				string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75026), true);
			}
			if(ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265999));
			}
		}
		
		private void OnModePanelClick(object sender, global::System.EventArgs e)
		{
			// The comparison is against a single fixed string. Any value not equal to it takes the
			// first branch.
			if(CurrentMode != EmbeddedStrings.ReadString(42112))
			{
				// The panel is brought to the front before the command is sent, so it is already
				// showing while SendCommand runs.
				HomePanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74170), true);
			} else {
				HomePanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74170), true);
			}
		}
		
		private void OnVfoPanelClick(object sender, global::System.EventArgs e)
		{
			// Both branches raise ArchivePanel and send index 74250.
			if(CurrentMode != EmbeddedStrings.ReadString(42112))
			{
				ArchivePanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74250), true);
			} else {
				ArchivePanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74250), true);
			}
		}
		
		private void OnScanPanelClick(object sender, global::System.EventArgs e)
		{
			// Here the branch does matter. The first branch sends index 74190, and the else branch
			// sends 74210, which is also what OnMemoryPanelClick sends in its first branch.
			if(CurrentMode != EmbeddedStrings.ReadString(42112))
			{
				ProfilePanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74190), true);
			} else {
				ProfilePanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74210), true);
			}
		}
		
		private void OnMemoryPanelClick(object sender, global::System.EventArgs e)
		{
			// Follows the same shift as the scan handler: 74210 when CurrentMode differs from the
			// fixed string, and 74230 when it equals it.
			if(CurrentMode != EmbeddedStrings.ReadString(42112))
			{
				MemoryPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74210), true);
			} else {
				MemoryPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74230), true);
			}
		}
	}
}

/*
 * Ten click-style handlers turn a key press into spoken feedback and a short series of radio
 * commands sent through radioLink, with each command text read from EmbeddedStrings by numeric ID.
 * The nine status handlers run the same fixed order: an optional announcement gated by the
 * SpeechEnable setting, an extra command when statusButton2 shows activeColor, a command chosen
 * from CurrentMode and IsCompact, then a 500 ms pause and a closing command. The handlers read
 * CurrentMode, IsCompact and statusButton2's colour, and the status handlers clear
 * IsHeartbeatPending. HandleModeSelected acts only in the mode matching ID 148357.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		/// <summary>
		/// Runs synchronously and blocks the calling thread for at least 500 ms because of
		/// Thread.Sleep. Depending on state it sends two to four commands: the optional extra
		/// command, one or two mode commands, and the closing command.
		/// </summary>
		void HandleStatusA(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				// Every announcement in this file calls CancelSpeech before Speak. Keep that pair
				// together when adding announcements so each press issues the same
				// cancel-then-speak sequence.
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(228761));
			}
			// The button's ForeColor acts as a state flag: command 70638 goes out only when it
			// equals activeColor. It is always sent before the mode-dependent command.
			if (statusButton2.ForeColor == activeColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
			}
			// This is a three-way choice. Outside mode 148357 one command is sent. In that mode a
			// non-compact layout sends a different single command, while a compact layout sends
			// two. Example: CurrentMode equal to the 148357 string with IsCompact true gives IDs
			// 228822 then 51858.
			if (CurrentMode != EmbeddedStrings.ReadString(148357))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228798), true);
			}
			else if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228809), true);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228822), true);
				// The follow-up ID 51858 is the same in every handler in this file, so only the
				// first ID of the compact pair is specific to a key.
				radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
			}
			// Both branches sleep 500 ms and send command 52192. The only difference is that a set
			// IsHeartbeatPending is reset, so the flag reads false after any status handler
			// finishes.
			if (IsHeartbeatPending)
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
				IsHeartbeatPending = false;
			}
			else
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
			}
		}

		/// <summary>
		/// This follows the same sequence as HandleStatusA. Only the announcement ID (131934) and
		/// the mode IDs (70667, 228835, 228848) differ.
		/// </summary>
		void HandleStatusB(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131934));
			}
			if (statusButton2.ForeColor == activeColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
			}
			if (CurrentMode != EmbeddedStrings.ReadString(148357))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70667), true);
			}
			else if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228835), true);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228848), true);
				radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
			}
			if (IsHeartbeatPending)
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
				IsHeartbeatPending = false;
			}
			else
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
			}
		}

		/// <summary>
		/// Same sequence with announcement 131971 and mode IDs 70678, 228861, 228874. Each handler
		/// carries its own copy of the steps, so a change to the shared order must be repeated in
		/// all nine.
		/// </summary>
		void HandleStatusC(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131971));
			}
			if (statusButton2.ForeColor == activeColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
			}
			if (CurrentMode != EmbeddedStrings.ReadString(148357))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70678), true);
			}
			else if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228861), true);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228874), true);
				radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
			}
			if (IsHeartbeatPending)
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
				IsHeartbeatPending = false;
			}
			else
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
			}
		}

		/// <summary>
		/// Same sequence with announcement 132008 and mode IDs 70689, 228887, 228900.
		/// </summary>
		void HandleStatusD(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132008));
			}
			if (statusButton2.ForeColor == activeColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
			}
			if (CurrentMode != EmbeddedStrings.ReadString(148357))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70689), true);
			}
			else if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228887), true);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228900), true);
				radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
			}
			if (IsHeartbeatPending)
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
				IsHeartbeatPending = false;
			}
			else
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
			}
		}

		/// <summary>
		/// Same sequence with announcement 132045 and mode IDs 70700, 228913, 228926.
		/// </summary>
		void HandleStatusE(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132045));
			}
			if (statusButton2.ForeColor == activeColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
			}
			if (CurrentMode != EmbeddedStrings.ReadString(148357))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70700), true);
			}
			else if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228913), true);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228926), true);
				radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
			}
			if (IsHeartbeatPending)
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
				IsHeartbeatPending = false;
			}
			else
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
			}
		}

		/// <summary>
		/// Same sequence with announcement 132082 and mode IDs 70711, 228939, 228952.
		/// </summary>
		void HandleStatusF(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132082));
			}
			if (statusButton2.ForeColor == activeColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
			}
			if (CurrentMode != EmbeddedStrings.ReadString(148357))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70711), true);
			}
			else if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228939), true);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228952), true);
				radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
			}
			if (IsHeartbeatPending)
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
				IsHeartbeatPending = false;
			}
			else
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
			}
		}

		/// <summary>
		/// Same sequence with announcement 132119 and mode IDs 70722, 228965, 228978.
		/// </summary>
		void HandleStatusG(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132119));
			}
			if (statusButton2.ForeColor == activeColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
			}
			if (CurrentMode != EmbeddedStrings.ReadString(148357))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70722), true);
			}
			else if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228965), true);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228978), true);
				radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
			}
			if (IsHeartbeatPending)
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
				IsHeartbeatPending = false;
			}
			else
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
			}
		}

		/// <summary>
		/// Same sequence with announcement 132156 and mode IDs 70733, 228991, 229004.
		/// </summary>
		void HandleStatusH(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132156));
			}
			if (statusButton2.ForeColor == activeColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
			}
			if (CurrentMode != EmbeddedStrings.ReadString(148357))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70733), true);
			}
			else if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(228991), true);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(229004), true);
				radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
			}
			if (IsHeartbeatPending)
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
				IsHeartbeatPending = false;
			}
			else
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
			}
		}

		/// <summary>
		/// Same sequence with announcement 132193 and mode IDs 70744, 229017, 229030. It still
		/// sends 70638 first when statusButton2 is active, and it still ends with the delayed
		/// 52192.
		/// </summary>
		void HandleStatusI(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132193));
			}
			if (statusButton2.ForeColor == activeColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
			}
			if (CurrentMode != EmbeddedStrings.ReadString(148357))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(70744), true);
			}
			else if (!IsCompact)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(229017), true);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(229030), true);
				radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
			}
			if (IsHeartbeatPending)
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
				IsHeartbeatPending = false;
			}
			else
			{
				Thread.Sleep(500);
				radioLink.SendCommand(EmbeddedStrings.ReadString(52192), true);
			}
		}

		/// <summary>
		/// Unlike the status handlers, this one does nothing at all unless CurrentMode equals the
		/// 148357 string: no announcement and no commands. It has no branch for other modes and
		/// never touches IsHeartbeatPending.
		/// </summary>
		void HandleModeSelected(object sender, EventArgs e)
		{
			// The comparison is C# string equality, so it matches on exact ordinal content. A mode
			// string that differs only in case or spacing makes the handler return silently.
			if (CurrentMode == EmbeddedStrings.ReadString(148357))
			{
				if (ElmeLix.Properties.Settings.Default.SpeechEnable)
				{
					SpeechAnnouncer.CancelSpeech();
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132228));
				}
				if (statusButton2.ForeColor == activeColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
				}
				// This uses the same compact/non-compact split as the status handlers. A
				// non-compact layout sends 229043 alone, while a compact one sends 229056 followed
				// by the shared 51858.
				if (!IsCompact)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(229043), true);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(229056), true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
				}
				// This closing command, 68892, is sent immediately with no 500 ms pause. It
				// replaces the delayed 52192 that the status handlers send last, so this handler
				// returns without blocking.
				radioLink.SendCommand(EmbeddedStrings.ReadString(68892), true);
			}
		}
	}
}

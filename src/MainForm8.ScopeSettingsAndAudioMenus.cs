/*
 * Turns control changes into text commands that radioLink.SendCommand sends to the radio.
 * OnFrequencyScroll picks a command prefix from CurrentMode, isSecondaryMode and isAltMode, writes
 * the slider value as at least two digits with a shared suffix, sends it, then sends a fixed
 * follow-up command, and may speak the value through SpeechAnnouncer. SetReference, SetDescription
 * and SetNotes each map one accepted string to one fixed command; the last two narrow by a hash
 * first and then confirm with string equality. The IRecordStore members mostly return form state
 * or clear menu check marks. The two menu handlers open and close the audio FFT and scope windows,
 * using each menu item's check mark as the record of whether its window is open.
 */
namespace RadioControl
{
	public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore
	{
		/// <summary>
		/// The mode tests run in order, so only the first match acts; if no mode string matches and
		/// isAltMode is false, nothing is sent. Except in the isSecondaryMode branch, the sign
		/// picks the prefix and the speech phrase, and only the magnitude is sent: a slider value
		/// of -5 becomes offset 5 and the text "05" between prefix and suffix.
		/// </summary>
		private void OnFrequencyScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if (CurrentMode == EmbeddedStrings.ReadString(148357))
			{
				// 取变量的绝对值。Math.Abs()。
				int offset = frequencySlider.Value;
				string command;
				// The sign is carried by which prefix string is chosen, not by the digits, which
				// is why the value is made positive below.
				if (offset < 0)
				{
					offset = System.Math.Abs(offset);
					// PadLeft only adds zeros and never cuts: 7 becomes "07", while 12 and 123
					// stay "12" and "123".
					command = EmbeddedStrings.ReadString(233732) +
						// 不足2位补足两位。
						System.Convert.ToString(offset).PadLeft(2, '0') +
						EmbeddedStrings.ReadString(18086);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							// The announcement still playing is cancelled first, so each scroll
							// step speaks only its own value.
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137656) + System.Convert.ToString(offset));
					}
				}
				else
				{
					command = EmbeddedStrings.ReadString(233751) +
						// 不足2位补足两位。
						System.Convert.ToString(offset).PadLeft(2, '0') +
						EmbeddedStrings.ReadString(18086);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + System.Convert.ToString(offset));
					}
				}
				// The value command always goes out before the follow-up command, and the two
				// follow-up strings differ from one mode branch to the next.
				string reply = radioLink.SendCommand(command, true);
				string modeReply = radioLink.SendCommand(EmbeddedStrings.ReadString(233770), true);
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
			{
				// 取变量的绝对值。Math.Abs()。
				int offset = frequencySlider.Value;
				string command;
				if (offset < 0)
				{
					offset = System.Math.Abs(offset);
					command = EmbeddedStrings.ReadString(233789) +
						// 不足2位补足两位。
						System.Convert.ToString(offset).PadLeft(2, '0') +
						EmbeddedStrings.ReadString(18086);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable) 
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137656) + System.Convert.ToString(offset));
					}
				}
				else
				{
					command = EmbeddedStrings.ReadString(233802) +
						// 不足2位补足两位。
						System.Convert.ToString(offset).PadLeft(2, '0') +
						EmbeddedStrings.ReadString(18086);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + System.Convert.ToString(offset));
					}
				}
				radioLink.SendCommand(command, true);
				radioLink.SendCommand(EmbeddedStrings.ReadString(226806), true);
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42041))
			{
				// 取变量的绝对值。Math.Abs()。
				int offset = frequencySlider.Value;
				string command;
				if (offset < 0)
				{
					offset = System.Math.Abs(offset);
					command = EmbeddedStrings.ReadString(233815) +
						// 不足2位补足两位。
						System.Convert.ToString(offset).PadLeft(2, '0') +
						EmbeddedStrings.ReadString(18086);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137656) + System.Convert.ToString(offset));
					}
				}
				else
				{
					command = EmbeddedStrings.ReadString(233828) +
						// 不足2位补足两位。
						System.Convert.ToString(offset).PadLeft(2, '0')
						+ EmbeddedStrings.ReadString(18086);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + System.Convert.ToString(offset));
					}
				}
				string reply = radioLink.SendCommand(command, true);
				string modeReply = radioLink.SendCommand(EmbeddedStrings.ReadString(67779), true);
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42112))
			{
				// This branch does not split on the sign. The slider value is formatted as it is,
				// so -5 gives "-5", which already has two characters and gets no padding. Both
				// outcomes speak the same phrase that the other branches use for non-negative
				// values.
				if (!isSecondaryMode)
				{
					// In this branch speech comes after both commands are sent, not before as in
					// the other branches.
					string command = EmbeddedStrings.ReadString(227168) +
						// 不足2位补足两位。
						System.Convert.ToString(frequencySlider.Value).PadLeft(2, '0')
						+ EmbeddedStrings.ReadString(18086);
					string reply = radioLink.SendCommand(command, true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(226793), true);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + System.Convert.ToString(frequencySlider.Value));
					}
				}
				else
				{
					// isSecondaryMode swaps both the prefix and the follow-up command, but it
					// keeps the same suffix and speech phrase.
					string command = EmbeddedStrings.ReadString(209159) +
						// 不足2位补足两位。
						System.Convert.ToString(frequencySlider.Value).PadLeft(2, '0')
						+ EmbeddedStrings.ReadString(18086);
					string reply = radioLink.SendCommand(command, true);
					radioLink.SendCommand(EmbeddedStrings.ReadString(209170), true);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
					{
						SpeechAnnouncer.CancelSpeech();
						SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + System.Convert.ToString(frequencySlider.Value));
					}
				}
			}
			else if (isAltMode)
			{
				// 取变量的绝对值。Math.Abs()。
				int offset = frequencySlider.Value;
				// Reached only when CurrentMode matched none of the earlier strings and isAltMode
				// is set.
				string command;
				if (offset < 0)
				{
					offset = System.Math.Abs(offset);
					command = EmbeddedStrings.ReadString(233841) +
						// 不足2位补足两位。
						System.Convert.ToString(offset).PadLeft(2, '0')
						+ EmbeddedStrings.ReadString(18086);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137656) + System.Convert.ToString(offset));
					}
				}
				else
				{
					command = EmbeddedStrings.ReadString(233860) +
						// 不足2位补足两位。
						System.Convert.ToString(offset).PadLeft(2, '0')
						+ EmbeddedStrings.ReadString(18086);
					if (ElmeLix.Properties.Settings.Default.SpeechEnable)
						{
							SpeechAnnouncer.CancelSpeech();
							SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + System.Convert.ToString(offset));
					}
				}
				string reply = radioLink.SendCommand(command, true);
				radioLink.SendCommand(EmbeddedStrings.ReadString(233879), true);
			}
		}

		/// <summary>
		/// Acts only when the SpaceBarTransmit setting is on and the key is Space; every other key
		/// is ignored. ConnectionType picks the command and the state that is cleared: one
		/// connection type clears TransmitState.Active, and any other hides BlinkIndicator.
		/// </summary>
		private void OnSpaceKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Space)
				{
					if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
					{
						string reply = radioLink.SendCommand(
							EmbeddedStrings.ReadString(40791), true);
						TransmitState.Active = false;
					}
					else
					{
						radioLink.SendCommand(
							EmbeddedStrings.ReadString(18206), true);
						BlinkIndicator.Visible = false;
					}
				}
			}
		}

		public void LoadTable(System.Data.DataTable table)
		{
		}

		/// <summary>
		/// Returns the isSecondaryMode flag that OnFrequencyScroll also reads.
		/// </summary>
		public bool IsEmpty()
		{
			return isSecondaryMode;
		}

		/// <summary>
		/// Clears only the check mark and leaves AudioScopeForm open, so the next
		/// OnSpectrumMenuClick will create a new scope form instead of closing the current one.
		/// </summary>
		public void Reindex()
		{
			AudioScopeMenuItem.Checked = false;
		}

		public string GetDisplayName()
		{
			return CurrentMode;
		}

		/// <summary>
		/// Clears only the FFT menu check, so the next OnMemoryMenuClick builds a new AudioFftForm
		/// whether or not one is still showing.
		/// </summary>
		public void Sort()
		{
			AudioFftMenuItem.Checked = false;
		}

		public void Initialize()
		{
		}

		public double GetTotal()
		{
			return sculanSpan;
		}

		public double GetAverage()
		{
			return sculanSpanVFOB;
		}

		/// <summary>
		/// Returns the same string that SetReference accepts as its first choice.
		/// </summary>
		public string GetUniqueId()
		{
			string id = EmbeddedStrings.ReadString(54165);
			return id;
		}

		public string GetSerialized()
		{
			return sculanMode;
		}

		/// <summary>
		/// Acts only in the listed modes. In each one, three accepted values send one command each,
		/// and any other value or mode sends nothing. The first and last mode groups send the same
		/// three commands. The middle group differs only for the first two choices. Matching uses
		/// ==, which is an exact, case-sensitive comparison.
		/// </summary>
		public void SetReference(string value)
		{
			if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
			{
				string selected = value;
				if (selected == EmbeddedStrings.ReadString(54165))
				{
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54227), true);
					}
				}
				else if (selected == EmbeddedStrings.ReadString(54203))
				{
					{
						string reply = radioLink.SendCommand(
							EmbeddedStrings.ReadString(54248), true);
					}
				}
				else if (selected == EmbeddedStrings.ReadString(54216))
				{
					{
						string reply = radioLink.SendCommand(
							EmbeddedStrings.ReadString(54269), true);
					}
				}
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(19780))
			{
				string selected = value;
				if (selected == EmbeddedStrings.ReadString(54165))
				{
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54290), true);
					}
				}
				else if (selected == EmbeddedStrings.ReadString(54203))
				{
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54311), true);
					}
				}
				else if (selected == EmbeddedStrings.ReadString(54216))
				{
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54269), true);
					}
				}
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				string selected = value;
				if (selected == EmbeddedStrings.ReadString(54165))
				{
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54227), true);
					}
				}
				else if (selected == EmbeddedStrings.ReadString(54203))
				{
					{
						string reply = radioLink.SendCommand(
							EmbeddedStrings.ReadString(54248), true);
					}
				}
				else if (selected == EmbeddedStrings.ReadString(54216))
				{
					{
						string reply = radioLink.SendCommand(
							EmbeddedStrings.ReadString(54269), true);
					}
				}
			}
		}

		/// <summary>
		/// Fnv1aHash.ComputeHash narrows the text to one candidate, and the == check then confirms
		/// it, so text that only shares a hash never fires a command. There are ten known hash
		/// values, each tied to one string and one command; any other text sends nothing. If a
		/// string or the hash routine changes, its constant here must change too, or that branch
		/// can never match.
		/// </summary>
		public void SetDescription(string value)
		{
			string text = value;
			uint hash;
			hash = Fnv1aHash.ComputeHash(text);

			// The tests form a search tree over the hash. For example, a hash of 923577301 fails
			// this test, passes the test against 1731450012, equals 923577301, and is then
			// compared with string 17654.
			if (hash <= 873244444u)
			{
				if (hash != 468396612u)
				{
					if (hash != 580373188u)
					{
						if (hash != 731423408u)
						{
							if (hash != 806133968u)
							{
								if (hash == 873244444u)
								{
									if (text == EmbeddedStrings.ReadString(17677))
									{
										radioLink.SendCommand(EmbeddedStrings.ReadString(54355), true);
									}
								}
							}
							else
							{
								if (text == EmbeddedStrings.ReadString(23813))
								{
									string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54397), true);
								}
							}
						}
						else
						{
							if (text == EmbeddedStrings.ReadString(24810))
							{
								string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54523), true);
							}
						}
					}
					else
					{
						if (text == EmbeddedStrings.ReadString(24985))
						{
							string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54544), true);
						}
					}
				}
				else
				{
					if (text == EmbeddedStrings.ReadString(17646))
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54418), true);
					}
				}
			}
			else if (hash <= 1731450012u)
			{
				if (hash != 923577301u)
				{
					if (hash == 1731450012u)
					{
						if (text == EmbeddedStrings.ReadString(24200))
						{
							string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54481), true);
						}
					}
				}
				else
				{
					if (text == EmbeddedStrings.ReadString(17654))
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54376), true);
					}
				}
			}
			else
			{
				if (hash != 2212577440u)
				{
					if (hash != 2381486463u)
					{
						// A hash above 1731450012 that is none of the three known values ends in
						// this empty branch, and no command is sent.
						if (hash != 3286718301u)
						{
						}
						else
						{
							if (text == EmbeddedStrings.ReadString(24631))
							{
								string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54502), true);
							}
						}
					}
					else
					{
						if (text == EmbeddedStrings.ReadString(17626))
						{
							string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54439), true);
						}
					}
				}
				else
				{
					if (text == EmbeddedStrings.ReadString(23960))
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54460), true);
					}
				}
			}
		}

		/// <summary>
		/// Uses the same ten hash values and the same strings as SetDescription, laid out the same
		/// way, but every match sends a different command. The accepted values must be kept the
		/// same in both methods.
		/// </summary>
		public void SetNotes(string value)
		{
			string text = value;
			uint hash;
			hash = Fnv1aHash.ComputeHash(text);

			// The same search tree as in SetDescription, so the same hash walks the same path and
			// reaches the same string test.
			if (hash <= 873244444u)
			{
				if (hash != 468396612u)
				{
					if (hash != 580373188u)
					{
						if (hash != 731423408u)
						{
							if (hash != 806133968u)
							{
								if (hash == 873244444u)
								{
									if (text == EmbeddedStrings.ReadString(17677))
									{
										string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54565), true);
									}
								}
							}
							else
							{
								if (text == EmbeddedStrings.ReadString(23813))
								{
									string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54607), true);
								}
							}
						}
						else
						{
							if (text == EmbeddedStrings.ReadString(24810))
							{
								string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54733), true);
							}
						}
					}
					else
					{
						if (text == EmbeddedStrings.ReadString(24985))
						{
							string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54754), true);
						}
					}
				}
				else
				{
					if (text == EmbeddedStrings.ReadString(17646))
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54628), true);
					}
				}
			}
			else if (hash <= 1731450012u)
			{
				if (hash != 923577301u)
				{
					if (hash == 1731450012u)
					{
						if (text == EmbeddedStrings.ReadString(24200))
						{
							string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54691), true);
						}
					}
				}
				else
				{
					if (text == EmbeddedStrings.ReadString(17654))
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54586), true);
					}
				}
			}
			else
			{
				if (hash != 2212577440u)
				{
					if (hash != 2381486463u)
					{
						if (hash != 3286718301u)
						{
						}
						else
						{
							if (text == EmbeddedStrings.ReadString(24631))
							{
								string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54712), true);
							}
						}
					}
					else
					{
						if (text == EmbeddedStrings.ReadString(17626))
						{
							string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54649), true);
						}
					}
				}
				else
				{
					if (text == EmbeddedStrings.ReadString(23960))
					{
						string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(54670), true);
					}
				}
			}
		}

		/// <summary>
		/// Toggles the AudioFftForm window. The check mark, not the form itself, records whether
		/// the window is open: a checked item closes the form it holds, and an unchecked item
		/// always builds a new form and passes this form to it.
		/// </summary>
		private void OnMemoryMenuClick(object sender, System.EventArgs e)
		{
			if (AudioFftMenuItem.Checked)
			{
				AudioFftForm.Close();
				AudioFftMenuItem.Checked = false;
			}
			else
			{
				// A new form is built on every open, so any state the previous window held is not
				// kept.
				AudioFftForm = new AudioFftForm(this);
				AudioFftForm.Show();
				AudioFftMenuItem.Checked = true;
			}
		}

		/// <summary>
		/// Works the same way as the FFT toggle, but for AudioScopeForm and AudioScopeMenuItem;
		/// Reindex clearing the check affects what the next click does.
		/// </summary>
		private void OnSpectrumMenuClick(object sender, System.EventArgs e)
		{
			if (AudioScopeMenuItem.Checked)
			{
				AudioScopeForm.Close();
				AudioScopeMenuItem.Checked = false;
			}
			else
			{
				AudioScopeForm = new AudioScopeForm(this);
				AudioScopeForm.Show();
				AudioScopeMenuItem.Checked = true;
			}
		}
	}
}

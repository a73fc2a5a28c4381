using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : Form, IRecordStore
	{
		/// <summary>
		/// Toggles the clarifier, using actionButton's ForeColor as the on/off state: inactiveColor
		/// means off, so the click turns it on, and any other color turns it off. The command sent
		/// depends on whether CurrentMode equals the string at 19780. In that mode it also depends
		/// on the third character of rtClarifierStatus. Each branch updates the button,
		/// xtClarifierStatus and the slider together so they stay in step.
		/// </summary>
		private void ToggleClarifier(object sender, EventArgs e)
		{
			// Outside the special mode, one fixed command serves each direction and
			// rtClarifierStatus is not consulted.
			if (CurrentMode != EmbeddedStrings.ReadString(19780))
			{
				if (actionButton.ForeColor == inactiveColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(72185), true);
					actionButton.ForeColor = activeColor;
					actionButton.FlatStyle = FlatStyle.Standard;
					xtClarifierStatus = EmbeddedStrings.ReadString(69882);
					clarifierSlider.Enabled = true;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(72194), true);
					actionButton.ForeColor = inactiveColor;
					actionButton.FlatStyle = FlatStyle.Popup;
					xtClarifierStatus = EmbeddedStrings.ReadString(72203);
					// The slider stays enabled while rtClarifierStatus equals the string at 69889,
					// so turning this control off does not lock the slider while that other status
					// still needs it.
					if (rtClarifierStatus != EmbeddedStrings.ReadString(69889))
					{
						clarifierSlider.Enabled = false;
					}
				}
			}
			else
			{
				if (actionButton.ForeColor == inactiveColor)
				{
					// Substring(2, 1) needs rtClarifierStatus to be at least three characters
					// long, or it throws ArgumentOutOfRangeException.
					if (rtClarifierStatus.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72162), true);
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72116), true);
					}
					actionButton.ForeColor = activeColor;
					actionButton.FlatStyle = FlatStyle.Standard;
					xtClarifierStatus = EmbeddedStrings.ReadString(69882);
					clarifierSlider.Enabled = true;
				}
				else
				{
					if (rtClarifierStatus.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72139), true);
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72093), true);
					}
					actionButton.ForeColor = inactiveColor;
					actionButton.FlatStyle = FlatStyle.Popup;
					xtClarifierStatus = EmbeddedStrings.ReadString(72203);
					if (rtClarifierStatus != EmbeddedStrings.ReadString(69889))
					{
						clarifierSlider.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Sends a mode-dependent reset command, then puts the reading box and the slider back to
		/// their starting values. The local state is reset whichever command was sent.
		/// </summary>
		private void ResetDisplay(object sender, EventArgs e)
		{
			if (CurrentMode != EmbeddedStrings.ReadString(19780))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(72210), true);
				ReadingTextBox.Text = EmbeddedStrings.ReadString(23807);
				clarifierSlider.Value = 0;
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(72217), true);
				ReadingTextBox.Text = EmbeddedStrings.ReadString(23807);
				clarifierSlider.Value = 0;
			}
		}

		/// <summary>
		/// Each child window's menu item being checked is taken to mean that window is open. That
		/// state is saved to settings so it can be restored on the next start, and the window is
		/// closed. The closeCount guard lets this block run only while closeCount is not 2. Both
		/// branches of the first check increment it, so each pass adds exactly one.
		/// </summary>
		private void OnMainFormClosing(object sender, FormClosingEventArgs e)
		{
			isClosing = true;
			if (closeCount != 2)
			{
				// Any one of these five checked items counts as the scope window being open, and
				// closing aboutForm covers all of them.
				bool rateChecked = Rate44100Item.Checked || DisplayMenuItem.Checked || Rate96000Item.Checked || Rate192000Item.Checked || defaultRateItem.Checked;
				if (rateChecked)
				{
					ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
					aboutForm.Close();
					closeCount++;
				}
				else
				{
					ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
					closeCount++;
				}
				if (aboutMenuItem.Checked)
				{
					ElmeLix.Properties.Settings.Default.clFormOpen = true;
					auxWindow.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.clFormOpen = false;
				}
				if (ExtraWindowMenuItem.Checked)
				{
					ElmeLix.Properties.Settings.Default.ShortwaveDBOpen = true;
					extraForm.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.ShortwaveDBOpen = false;
				}
				// The export window is closed when open, but no setting records its state.
				if (exitMenuItem.Checked)
				{
					exportForm.Close();
				}
				// The open state is saved as true in either mode; only the form closed differs,
				// channelForm or radioMenuFormAlt.
				if (radioMenuItem.Checked)
				{
					if (CurrentMode != EmbeddedStrings.ReadString(19780))
					{
						ElmeLix.Properties.Settings.Default.YaesuRadioMenuOpen = true;
						channelForm.Close();
					}
					else
					{
						ElmeLix.Properties.Settings.Default.YaesuRadioMenuOpen = true;
						radioMenuFormAlt.Close();
					}
				}
				else
				{
					ElmeLix.Properties.Settings.Default.YaesuRadioMenuOpen = false;
				}
				if (FrequencyMenuItem.Checked)
				{
					frequencyForm.Close();
					ElmeLix.Properties.Settings.Default.FreqFormOpen = true;
				}
				else
				{
					ElmeLix.Properties.Settings.Default.FreqFormOpen = false;
				}
				if (filterMenuItem.Checked)
				{
					ElmeLix.Properties.Settings.Default.terminalFormOpen = true;
					helpForm.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.terminalFormOpen = false;
				}
				if (MacroMenuItem.Checked)
				{
					ElmeLix.Properties.Settings.Default.MacroFormOpen = true;
					macroForm.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.MacroFormOpen = false;
				}
				if (audioFftMenuItem.Checked)
				{
					ElmeLix.Properties.Settings.Default.AudioFFT_Open = true;
					audioFftForm.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.AudioFFT_Open = false;
				}
				if (audioScopeMenuItem.Checked)
				{
					ElmeLix.Properties.Settings.Default.AudioScope_Open = true;
					audioScopeForm.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.AudioScope_Open = false;
				}
				// Saved here so the window states persist even if a later step of shutdown throws.
				ElmeLix.Properties.Settings.Default.Save();
			}
			// For each launched program whose CloseOnExit setting is on, CloseMainWindow asks it
			// to close. If that request cannot be sent, the process is killed instead. The empty
			// catch makes any failure here, such as a process that has already exited, leave the
			// rest of the form shutdown running.
			try
			{
				if (editorProcess != null && ElmeLix.Properties.Settings.Default.Launch1CloseOnExit)
				{
					if (editorProcess.CloseMainWindow())
					{
						editorProcess.Close();
					}
					else
					{
						editorProcess.Kill();
					}
				}
				if (launch2Process != null && ElmeLix.Properties.Settings.Default.Launch2CloseOnExit)
				{
					if (launch2Process.CloseMainWindow())
					{
						launch2Process.Close();
					}
					else
					{
						launch2Process.Kill();
					}
				}
				if (converterProcess != null && ElmeLix.Properties.Settings.Default.Launch3CloseOnExit)
				{
					if (converterProcess.CloseMainWindow())
					{
						converterProcess.Close();
					}
					else
					{
						converterProcess.Kill();
					}
				}
				if (driverProcess != null && ElmeLix.Properties.Settings.Default.Launch4CloseOnExit)
				{
					if (driverProcess.CloseMainWindow())
					{
						driverProcess.Close();
					}
					else
					{
						driverProcess.Kill();
					}
				}
				if (helperProcess != null && ElmeLix.Properties.Settings.Default.Launch5CloseOnExit)
				{
					if (helperProcess.CloseMainWindow())
					{
						helperProcess.Close();
					}
					else
					{
						helperProcess.Kill();
					}
				}
				if (launch6Process != null && ElmeLix.Properties.Settings.Default.Launch6CloseOnExit)
				{
					if (launch6Process.CloseMainWindow())
					{
						launch6Process.Close();
					}
					else
					{
						launch6Process.Kill();
					}
				}
			}
			catch (Exception)
			{
			}
			ElmeLix.Properties.Settings.Default.ZinSpot = ToggleButton.Text;
			// Clearing IsActive and shutting radioLink2 down before the one-second sleep gives the
			// polling thread time to stop on its own before Abort is called.
			IsActive = false;
			radioLink2.Shutdown();
			Thread.Sleep(1000);
			pollingThread.Abort();
			// When the connection type is not the one at 51021, the serial port is closed only if
			// AutoShutDown is set. In the other connection type the link is always disconnected,
			// and the shutdown command is sent first only when AutoShutDown is set. The two-second
			// sleeps give the radio time to act on the command before the link goes down.
			if (ElmeLix.Properties.Settings.Default.ConnectionType != EmbeddedStrings.ReadString(51021))
			{
				if (radioLink.IsPortOpen)
				{
					if (ElmeLix.Properties.Settings.Default.AutoShutDown)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
						IsActive = false;
						Thread.Sleep(2000);
						radioLink.port.Close();
						radioLink.IsPortOpen = false;
					}
				}
			}
			else
			{
				if (ElmeLix.Properties.Settings.Default.AutoShutDown)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
					IsActive = false;
					Thread.Sleep(2000);
					TransmitState.DisconnectAsync();
					radioLink.IsPortOpen = false;
				}
				else
				{
					IsActive = false;
					Thread.Sleep(2000);
					TransmitState.DisconnectAsync();
					radioLink.IsPortOpen = false;
				}
			}
			// The tab index is stored as text, for example index 2 becomes "2".
			int tabIndex = mainTabs.SelectedIndex;
			string tabText = Convert.ToString(tabIndex);
			ElmeLix.Properties.Settings.Default.MiniScreenTab = tabText;
			// While minimized, Location does not give the normal on-screen position, so
			// RestoreBounds is used to save where the window will reappear.
			Point savedLocation = WindowState == FormWindowState.Minimized ? RestoreBounds.Location : Location;
			ElmeLix.Properties.Settings.Default.K3FormStartPositionX = savedLocation.X;
			ElmeLix.Properties.Settings.Default.K3FormStartPositionY = savedLocation.Y;
			ElmeLix.Properties.Settings.Default.Save();
			// The saved position was taken before this step, so restoring the window here does not
			// change what was stored.
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// IsRecording keeps a second click from opening another keypad. The keypad opens at the
		/// main form's top-left corner. Its static label is set before Show so the new form can
		/// read it as it appears.
		/// </summary>
		private void OnKeypadClick(object sender, MouseEventArgs e)
		{
			if (!IsRecording)
			{
				IsRecording = true;
				Point point = base.Location;
				Form frm = new KeypadForm(this);

				frm.StartPosition = FormStartPosition.Manual;
				frm.Location = new Point(point.X, point.Y);
				KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51043);
				frm.Show(this);
			}
		}

		/// <summary>
		/// Tunes to a memory channel or sends a channel command, depending on the number in target.
		/// Convert.ToInt32 throws if target is not numeric. Both branches first switch ActionButton
		/// to ButtonOnColor, sending that command only when the button is not already on.
		/// </summary>
		public void SetPrefix(string target)
		{
			// Channels are numbered from 1, so channel 105 maps to row 104 of ChannelTable.
			int Freq = Convert.ToInt32(target) - 1;
			// Numbers from HundredMultiplier up to 117 are read from ChannelTable, and the
			// frequency and code are sent as two separate commands.
			if (Convert.ToInt32(target) >= HundredMultiplier && Convert.ToInt32(target) <= 117)
			{
				if (ActionButton.ForeColor != radioLink.ButtonOnColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
					ActionButton.ForeColor = radioLink.ButtonOnColor;
				}
				string text = Convert.ToString(ChannelTable.Rows[Freq][EmbeddedStrings.ReadString(53180)]);
				text = text.Replace(EmbeddedStrings.ReadString(17593), "");
				text = text.Replace(EmbeddedStrings.ReadString(17596), "");
				// After two strings are removed, the frequency is zero-padded to nine characters,
				// so "7074" is sent as "000007074".
				radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + text.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				string text3 = Convert.ToString(ChannelTable.Rows[Freq][EmbeddedStrings.ReadString(7116)]);
				text3 = ResolveCode(text3);
				radioLink.SendCommand(EmbeddedStrings.ReadString(72249) + text3 + EmbeddedStrings.ReadString(18086), true);
			}
			else
			{
				if (ActionButton.ForeColor != radioLink.ButtonOnColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
					ActionButton.ForeColor = radioLink.ButtonOnColor;
				}
				// All other numbers are sent directly, padded to three digits, so "5" becomes
				// "005".
				target = EmbeddedStrings.ReadString(51924) + target.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086);
				radioLink.SendCommand(target, true);
			}
		}
	}
}

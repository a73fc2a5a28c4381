/*
 * Handles the radio form's menu and button actions: it builds frequency and tag commands, runs
 * semicolon-separated command lists, opens and closes companion windows, and closes the serial
 * ports before the app exits. Commands go out through radioLink.SendCommand, often with a
 * terminator string appended, and isConnected picks how many digits a padded frequency gets. Each
 * toggle handler keeps a menu item's Checked flag in step with a form field, so the close path
 * relies on the instance stored by the earlier open. The IRecordStore members at the end hand out
 * state strings held in this form's fields.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		/// <summary>
		/// Joins a prefix, the zero-padded frequency and a terminator. When connected the pad width
		/// is 9, otherwise 8, so "7074000" becomes "007074000" or "07074000". PadLeft never
		/// truncates, so longer input passes through whole; the reply is discarded.
		/// </summary>
		public void AddTag(string frequency)
		{
			if (isConnected)
			{
				frequency = EmbeddedStrings.ReadString(40905) + frequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086);
			}
			else
			{
				frequency = EmbeddedStrings.ReadString(40905) + frequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086);
			}
			string response = radioLink.SendCommand(frequency, true);
		}
		/// <summary>
		/// Same layout as AddTag, with a different prefix string.
		/// </summary>
		public void RemoveTag(string frequency)
		{
			if (isConnected)
			{
				frequency = EmbeddedStrings.ReadString(42166) + frequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086);
			}
			else
			{
				frequency = EmbeddedStrings.ReadString(42166) + frequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086);
			}
			string response = radioLink.SendCommand(frequency, true);
		}
		/// <summary>
		/// Sends the text exactly as given, with no terminator added, so the caller must include
		/// any the radio expects.
		/// </summary>
		public void SendCommand2(string command)
		{
			string response = radioLink.SendCommand(command, true);
		}
		public void SendRawCommand(string command)
		{
			string response = radioLink.SendCommand(command, true);
		}
		/// <summary>
		/// An empty list does nothing. A list holding any of three blocked substrings is refused
		/// with a message and nothing is sent.
		/// </summary>
		public void SetFormat(string commandList)
		{
			if (commandList != "")
			{

				if (commandList.Contains(EmbeddedStrings.ReadString(72418)) || commandList.Contains(EmbeddedStrings.ReadString(72425)) || commandList.Contains(EmbeddedStrings.ReadString(72432)))
				{
					MessageBox.Show(EmbeddedStrings.ReadString(72439));
				}
				else
				{
					try
					{
						// "A;B;" splits into "A", "B" and "", and the empty piece is skipped
						// below.
						string[] commands = commandList.Split(new char[] { ';' });
						foreach (string command in commands)
						{
							if (command != "")
							{
								// The first character picks the handling. Items that start with
								// the special prefix are handled here and reach the continue, so
								// they are never sent as typed.
								string prefix = command.Substring(0, 1);
								if (prefix == EmbeddedStrings.ReadString(72506))
								{

									if (command.Contains(EmbeddedStrings.ReadString(72509)))
									{
										try
										{
											// The delay in milliseconds is read from character 4
											// onward, after a four-character header. A non-numeric
											// value throws, the exception is swallowed and the
											// list carries on.
											int delay = Convert.ToInt32(command.Substring(4, command.Length - 4));
											Thread.Sleep(delay);
										}
										catch (Exception ex)
										{
										}
									}
									else
									if (command.Contains(EmbeddedStrings.ReadString(72516)))
									{
										try
										{
											// The frequency text starts after a five-character
											// header and is used exactly as typed.
											string freq = command.Substring(5, command.Length - 5);

											// mdCached is copied before the sends below so that
											// its earlier value is the one resent at the end.
											string mdCache = mdCached;
											string pcRequestPwrCache = pcRequestPowerOut;

											string ren = radioLink.SendCommand(EmbeddedStrings.ReadString(41029), true);
											ren = radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + freq + EmbeddedStrings.ReadString(18086), true);

											string lv = radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);
											// Together these fixed pauses block the calling thread
											// for about 7.5 seconds per item.
											System.Threading.Thread.Sleep(6000);
											string lv5 = radioLink.SendCommand(EmbeddedStrings.ReadString(18206), true);
											System.Threading.Thread.Sleep(1000);

											string lv1 = radioLink.SendCommand(mdCache + EmbeddedStrings.ReadString(18086), true);
											System.Threading.Thread.Sleep(500);
											string lv2 = radioLink.SendCommand(pcRequestPowerOut + EmbeddedStrings.ReadString(18086), true);
										}
										catch (Exception ex)
										{
										}
									}

									continue;
								}
								// Ordinary items are sent with the terminator appended.
								string lv3 = radioLink.SendCommand(command + EmbeddedStrings.ReadString(18086), true);
							}
						}
					}
					catch
					{
						// An exception not caught by the inner handlers, such as one from sending
						// an ordinary item, ends the rest of the list and shows this message.
						DialogResult result = MessageBox.Show(EmbeddedStrings.ReadString(72525));
					}
				}
			}

		}
		/// <summary>
		/// VfoBOpened is checked and set here, so further clicks open no keypad while the flag
		/// stays true.
		/// </summary>
		private void HandleKeypadClick(object sender, MouseEventArgs e)
		{
			if (!VfoBOpened)
			{
				VfoBOpened = true;
				Point p1 = this.Location;
				Form f2 = new KeypadForm(this);

				f2.StartPosition = FormStartPosition.Manual;
				// Places the keypad 50 pixels right of and below the main form's top-left corner.
				f2.Location = new Point(p1.X + 50, p1.Y + 50);
				// The static label is set before Show so the new keypad can read it as it appears.
				KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51054);
				f2.Show(this);
			}
		}

		private void ShowAboutDialog(object sender, EventArgs e)
		{
			Form f2 = new AboutForm2();
			f2.ShowDialog();

		}

		private void OpenManualLink(object sender, EventArgs e)
		{
			Process.Start(EmbeddedStrings.ReadString(72566));
		}

		private void OpenWebsiteLink(object sender, EventArgs e)
		{
			Process.Start(EmbeddedStrings.ReadString(72720));
		}
		/// <summary>
		/// Only an exact match with inactiveColor counts as off. Any other color is treated as on
		/// and switches back to inactiveColor with the Popup style.
		/// </summary>
		private void ToggleHighlight(object sender, EventArgs e)
		{
			if (SplitButton.ForeColor == inactiveColor)
			{
				SplitButton.ForeColor = activeColor;
				SplitButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				SplitButton.ForeColor = inactiveColor;
				SplitButton.FlatStyle = FlatStyle.Popup;
			}
		}
		/// <summary>
		/// Only a Yes answer does anything. For either of two connection types it sends a command
		/// if the main port is open, clears IsActive and waits 2 seconds. Each connected aux port
		/// is then closed, and for each one not connected the matching AUXPresent setting is set to
		/// false.
		/// </summary>
		private void ConfirmExit(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show(EmbeddedStrings.ReadString(72823), EmbeddedStrings.ReadString(72930), MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes)
			{
				if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(72947) || ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
				{
					if (radioLink.IsPortOpen)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
						this.IsActive = false;
						Thread.Sleep(2000);
					}
					if (radioLink.IsAuxPortConnected)
					{
						radioLink.auxPort.Close();
					}
					else
					{
						ElmeLix.Properties.Settings.Default.AUXPresent = false;
					}
					if (radioLink.IsAuxPort2Connected)
					{
						radioLink.auxPort2.Close();
					}
					else
					{
						ElmeLix.Properties.Settings.Default.AUXPresent2 = false;
					}
					if (radioLink.IsAuxPort3Connected)
					{
						radioLink.auxPort3.Close();
					}
					else
					{
						ElmeLix.Properties.Settings.Default.AUXPresent3 = false;
					}
					if (radioLink.IsAuxPort4Connected)
					{
						radioLink.auxPort4.Close();
					}
					else
					{
						ElmeLix.Properties.Settings.Default.AUXPresent4 = false;
					}
					if (radioLink.IsAuxPort5Connected)
					{
						radioLink.auxPort5.Close();
					}
					else
					{
						ElmeLix.Properties.Settings.Default.AUXPresent5 = false;
					}
					if (radioLink.IsAuxPort6Connected)
					{
						radioLink.auxPort6.Close();
					}
					else
					{
						ElmeLix.Properties.Settings.Default.AUXPresent6 = false;
					}
				}

				// Closes the form and then exits. If Application.Exit throws, Close is tried
				// again.
				Close();
				try
				{
					Application.Exit();
				}
				catch (Exception ex)
				{
					Close();
				}
			}
			else
			{

			}

		}

		/// <summary>
		/// Unlike ConfirmExit, this asks nothing. It clears IsActive and waits 2 seconds whatever
		/// the connection type, and it handles only one type. That branch sends the command only
		/// when AutoShutDown is set, closes the main port, clears IsPortOpen and then does the same
		/// aux port pass.
		/// </summary>
		private void ShutdownRadio(object sender, EventArgs e)
		{
			IsActive = false;
			Thread.Sleep(2000);
			if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(72947))
			{
				if (radioLink.IsPortOpen)
				{
					if (ElmeLix.Properties.Settings.Default.AutoShutDown)
					{
						string da = radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
					}

					radioLink.port.Close();

					radioLink.IsPortOpen = false;
				}
				if (radioLink.IsAuxPortConnected)
				{
					radioLink.auxPort.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.AUXPresent = false;
				}
				if (radioLink.IsAuxPort2Connected)
				{
					radioLink.auxPort2.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.AUXPresent2 = false;
				}
				if (radioLink.IsAuxPort3Connected)
				{
					radioLink.auxPort3.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.AUXPresent3 = false;
				}
				if (radioLink.IsAuxPort4Connected)
				{
					radioLink.auxPort4.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.AUXPresent4 = false;
				}
				if (radioLink.IsAuxPort5Connected)
				{
					radioLink.auxPort5.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.AUXPresent5 = false;
				}
				if (radioLink.IsAuxPort6Connected)
				{
					radioLink.auxPort6.Close();
				}
				else
				{
					ElmeLix.Properties.Settings.Default.AUXPresent6 = false;
				}
			}
			try
			{
				Application.Exit();
			}
			catch (Exception ex)
			{
				Close();
			}
		}

		/// <summary>
		/// Refreshes the link status, then enables menu items by the K3Scope setting. Two values
		/// enable the rate items and K3ScopeMenuItem, a third enables only kx3ScopeMenuItem. Any
		/// other value disables the rate and K3 items and leaves kx3ScopeMenuItem as it was.
		/// </summary>
		private void UpdateScopeControls(object sender, EventArgs e)
		{
			radioLink.UpdateStatus();
			string scope = ElmeLix.Properties.Settings.Default.K3Scope;
			if (scope == EmbeddedStrings.ReadString(51065))
			{
				this.Rate1MenuItem.Enabled = true;
				this.Rate2MenuItem.Enabled = true;
				this.Rate3MenuItem.Enabled = true;
				this.K3ScopeMenuItem.Enabled = true;
				this.kx3ScopeMenuItem.Enabled = false;
			}
			else if (scope == EmbeddedStrings.ReadString(72960))
			{
				this.Rate1MenuItem.Enabled = true;
				this.Rate2MenuItem.Enabled = true;
				this.Rate3MenuItem.Enabled = true;
				this.K3ScopeMenuItem.Enabled = true;
				this.kx3ScopeMenuItem.Enabled = false;
			}
			else if (scope == EmbeddedStrings.ReadString(51070))
			{
				this.Rate1MenuItem.Enabled = false;
				this.Rate2MenuItem.Enabled = false;
				this.Rate3MenuItem.Enabled = false;
				this.K3ScopeMenuItem.Enabled = false;
				this.kx3ScopeMenuItem.Enabled = true;
			}
			else
			{
				this.Rate1MenuItem.Enabled = false;
				this.Rate2MenuItem.Enabled = false;
				this.Rate3MenuItem.Enabled = false;
				this.K3ScopeMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// When connected, CurrentMode picks which of three form fields is opened or closed, and a
		/// mode matching none of them changes nothing. When not connected, a new RadioMenuForm2 is
		/// shown on every call and the item is checked.
		/// </summary>
		private void ToggleMainScope(object sender, EventArgs e)
		{
			if (isConnected)
			{
				if (!frequencyMenuItem.Checked)
				{
					if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
					{
						// The splash and wait cursor stay up while the form is built. DoEvents
						// lets the splash paint before the constructor blocks the UI thread.
						SplashForm2 splash = new SplashForm2();
						splash.Show();
						Application.UseWaitCursor = true;
						Application.DoEvents();
						frequencyBandForm = new CommandForm(this);
						frequencyBandForm.Show();
						frequencyMenuItem.Checked = true;
						splash.Close();
						Application.UseWaitCursor = false;
					}
					else if (CurrentMode == EmbeddedStrings.ReadString(54332))
					{
						SplashForm2 splash = new SplashForm2();
						splash.Show();
						Application.UseWaitCursor = true;
						Application.DoEvents();
						thirdBandForm = new RadioMenuForm(this);
						thirdBandForm.Show();
						frequencyMenuItem.Checked = true;
						splash.Close();
						Application.UseWaitCursor = false;
					}
					else if (CurrentMode == EmbeddedStrings.ReadString(148357))
					{
						SplashForm2 splash = new SplashForm2();
						splash.Show();
						Application.UseWaitCursor = true;
						Application.DoEvents();
						secondBandForm = new RadioMenuForm3(this);
						secondBandForm.Show();
						frequencyMenuItem.Checked = true;
						splash.Close();
						Application.UseWaitCursor = false;
					}
				}
				else
				{
					if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
					{
						frequencyBandForm.Close();
						frequencyMenuItem.Checked = false;
					}
					else if (CurrentMode == EmbeddedStrings.ReadString(54332))
					{
						thirdBandForm.Close();
						frequencyMenuItem.Checked = false;
					}
					else if (CurrentMode == EmbeddedStrings.ReadString(148357))
					{
						secondBandForm.Close();
						frequencyMenuItem.Checked = false;
					}
				}
			}
			else
			{
				audioScopeForm = new RadioMenuForm2(this);
				audioScopeForm.Show();
				frequencyMenuItem.Checked = true;
			}
		}
		/// <summary>
		/// resetMenuItem.Checked records whether dataForm is open, so Close runs on the instance
		/// made by the last open.
		/// </summary>
		private void ToggleDataPanel(object sender, EventArgs e)
		{
			if (resetMenuItem.Checked)
			{

				dataForm.Close();
				resetMenuItem.Checked = false;
			}
			else
			{
				dataForm = new MainForm5(this);
				dataForm.Show();
				resetMenuItem.Checked = true;
			}
		}

		/// <summary>
		/// Reads clipboard text, replaces one separator string with another, then parses the value
		/// as kHz. For example "7074" becomes 7074000, which is sent as "07074000". An empty
		/// clipboard sends nothing, and a parse or send failure is swallowed.
		/// </summary>
		private void PasteFrequencyKhz(object sender, EventArgs e)
		{

			try
			{
				string lv;
				string text = Clipboard.GetText(TextDataFormat.Text);
				if (text != "")
				{
					if (text.Contains(EmbeddedStrings.ReadString(17593)))
					{
						text = text.Replace(EmbeddedStrings.ReadString(17593), EmbeddedStrings.ReadString(17596));
					}

					double frequency = (System.Convert.ToDouble(text)) * 1000;
					string command = EmbeddedStrings.ReadString(40905) + System.Convert.ToString(frequency).PadLeft(8, '0');
					lv = radioLink.SendCommand(command + EmbeddedStrings.ReadString(18086), true);

				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Same as PasteFrequencyKhz but scaled by 1,000,000, so "7.074" becomes 7074000. The pad
		/// width is 8 whatever isConnected is.
		/// </summary>
		private void PasteFrequencyMhz(object sender, EventArgs e)
		{

			try
			{
				string lv;
				string text = Clipboard.GetText(TextDataFormat.Text);
				if (text != "")
				{
					if (text.Contains(EmbeddedStrings.ReadString(17593)))
					{
						text = text.Replace(EmbeddedStrings.ReadString(17593), EmbeddedStrings.ReadString(17596));
					}
					double frequency = (System.Convert.ToDouble(text)) * 1000000;
					string command = EmbeddedStrings.ReadString(40905) + System.Convert.ToString(frequency).PadLeft(8, '0');
					lv = radioLink.SendCommand(command + EmbeddedStrings.ReadString(18086), true);

				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// parentForm holds the open panel, so the second click closes that same instance.
		/// </summary>
		private void ToggleControlPanel(object sender, EventArgs e)
		{
			if (!frequencyMenuItem2.Checked)
			{
				Form panelForm = new FrequencyForm(this);
				parentForm = panelForm;
				panelForm.Show();
				frequencyMenuItem2.Checked = true;
			}
			else
			{

				parentForm.Close();
				frequencyMenuItem2.Checked = false;
			}
		}
		/// <summary>
		/// macroForm holds the open window, and macroMenuItem.Checked tracks it the same way.
		/// </summary>
		private void ToggleMemoryPanel(object sender, EventArgs e)
		{
			if (!macroMenuItem.Checked)
			{
				MacroForm form = new MacroForm(this);
				macroForm = form;
				form.Show();
				macroMenuItem.Checked = true;
			}
			else
			{

				macroForm.Close();
				macroMenuItem.Checked = false;
			}

		}
		/// <summary>
		/// Moves the button to the back of its parent's z-order.
		/// </summary>
		private void SendPanelToBack(object sender, EventArgs e)
		{
			SmallWindowButton.SendToBack();
		}
		/// <summary>
		/// The only effect is to uncheck terminalMenuItem.
		/// </summary>
		public void Flush()
		{
			this.terminalMenuItem.Checked = false;
		}
		/// <summary>
		/// Unchecks shortwaveMenuItem.
		/// </summary>
		public void SetReadOnly(bool value)
		{
			this.shortwaveMenuItem.Checked = false;
		}
		/// <summary>
		/// Reports the IsReconnecting flag.
		/// </summary>
		public bool HasChanges()
		{
			return IsReconnecting;
		}

		/// <summary>
		/// These IRecordStore getters return the form's current field values directly, with no
		/// refresh, so callers see whatever was last stored.
		/// </summary>
		public string GetTitle()
		{
			return faFrequency;
		}

		public string GetDescription()
		{
			return fbFrequency;
		}

		public string GetCode()
		{
			return bandwidth;
		}

		public string GetOwner()
		{
			return subBandWidth;
		}

		public string GetPath()
		{
			return isIFShift;
		}



		public string GetStatus()
		{
			return isIFSubShift;
		}


		/// <summary>
		/// Returns a fixed embedded string rather than a field.
		/// </summary>
		public string GetCategory()
		{
			return EmbeddedStrings.ReadString(24845);
		}

		public string GetNotes()
		{
			return bnBand;
		}

		public string GetReference()
		{
			return mdCached;
		}

		public string GetLabel()
		{
			return mdSubCached;
		}

		public string ExportText()
		{
			return ftSplit;
		}

		public string GetSource()
		{
			return CurrentMode;
		}
		/// <summary>
		/// Looks at the fourth character (index 3) of naNarrowStatus when receiver matches one
		/// string, and of naSubNarrowStatus otherwise. The status must be at least four characters
		/// long, or Substring throws ArgumentOutOfRangeException.
		/// </summary>
		public bool Exists(string receiver)
		{
			if (receiver == EmbeddedStrings.ReadString(54775))
			{
				if (naNarrowStatus.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{


				if (naSubNarrowStatus.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
				{
					return true;
				}
				else
				{
					return false;
				}
			}

		}
	}
}

/*
 * Handles the exit paths of the main form, which close the radio link's ports before the
 * application quits, and keeps the scope sample-rate menu items in step with a saved setting. It
 * also opens or toggles child windows and sends frequency commands built from clipboard text or
 * numeric input. It implements IRecordStore mostly by returning one of the form's string fields,
 * clearing a menu check mark, or passing a command to radioLink.SendCommand. Frequency commands
 * share one shape: a stored prefix, a whole-number value left-padded with zeros to nine digits,
 * and a stored suffix. memoryTable and ChannelNames are shared tables that several members read,
 * trim or write by index.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO.Ports;
using System.Resources;
using System.Runtime.Versioning;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
	public partial class MainForm6 : Form, IRecordStore
	{
		private void ExitButtonClick(object sender, EventArgs e)
		{
			// Only a Yes answer goes on; any other answer leaves the form open and every port
			// untouched.
			DialogResult dialogResult = MessageBox.Show(EmbeddedStrings.ReadString(72823), EmbeddedStrings.ReadString(72930), MessageBoxButtons.YesNo);
			bool flag = dialogResult == DialogResult.Yes;
			if (flag)
			{
				// Ports are handled only when ConnectionType equals one of two stored strings; for
				// any other type the form closes without touching radioLink.
				bool flag2 = Settings.Default.ConnectionType == EmbeddedStrings.ReadString(72947) || Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021);
				if (flag2)
				{
					bool portOpen = radioLink.IsPortOpen;
					if (portOpen)
					{
						// The thread then blocks for 2000 ms after IsActive is cleared, so the
						// auxiliary ports close only after that pause.
						radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
						IsActive = false;
						Thread.Sleep(2000);
					}
					// Each of the six auxiliary ports follows the same rule: one that reports
					// connected is closed, and one that does not has its matching AUXPresent
					// setting set to false.
					bool auxOpen = radioLink.IsAuxPortConnected;
					if (auxOpen)
					{
						radioLink.auxPort.Close();
					}
					else
					{
						Settings.Default.AUXPresent = false;
					}
					bool aux2Open = radioLink.IsAuxPort2Connected;
					if (aux2Open)
					{
						radioLink.auxPort2.Close();
					}
					else
					{
						Settings.Default.AUXPresent2 = false;
					}
					bool aux3Open = radioLink.IsAuxPort3Connected;
					if (aux3Open)
					{
						radioLink.auxPort3.Close();
					}
					else
					{
						Settings.Default.AUXPresent3 = false;
					}
					bool aux4Open = radioLink.IsAuxPort4Connected;
					if (aux4Open)
					{
						radioLink.auxPort4.Close();
					}
					else
					{
						Settings.Default.AUXPresent4 = false;
					}
					bool aux5Open = radioLink.IsAuxPort5Connected;
					if (aux5Open)
					{
						radioLink.auxPort5.Close();
					}
					else
					{
						Settings.Default.AUXPresent5 = false;
					}
					bool aux6Open = radioLink.IsAuxPort6Connected;
					if (aux6Open)
					{
						radioLink.auxPort6.Close();
					}
					else
					{
						Settings.Default.AUXPresent6 = false;
					}
				}
				// If Application.Exit throws, the handler calls Close a second time instead of
				// letting the exception escape.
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
		}

		private void ShutdownPorts(object sender, EventArgs e)
		{
			// Unlike ExitButtonClick, this clears IsActive and sleeps 2000 ms before checking
			// anything, whatever the connection type.
			IsActive = false;
			Thread.Sleep(2000);
			// Only one stored connection-type string is accepted here; ExitButtonClick accepts
			// two.
			bool flag = Settings.Default.ConnectionType == EmbeddedStrings.ReadString(72947);
			if (flag)
			{
				bool portOpen = radioLink.IsPortOpen;
				bool flag2 = portOpen;
				if (flag2)
				{
					// The shutdown command goes out only when the AutoShutDown setting is true,
					// but an open main port is closed either way.
					bool flag3 = Settings.Default.AutoShutDown;
					if (flag3)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
					}
					// IsPortOpen is cleared by hand after Close so later code sees the closed state.
					radioLink.port.Close();
					radioLink.IsPortOpen = false;
				}
				bool auxOpen = radioLink.IsAuxPortConnected;
				if (auxOpen)
				{
					radioLink.auxPort.Close();
				}
				else
				{
					Settings.Default.AUXPresent = false;
				}
				bool aux2Open = radioLink.IsAuxPort2Connected;
				if (aux2Open)
				{
					radioLink.auxPort2.Close();
				}
				else
				{
					Settings.Default.AUXPresent2 = false;
				}
				bool aux3Open = radioLink.IsAuxPort3Connected;
				if (aux3Open)
				{
					radioLink.auxPort3.Close();
				}
				else
				{
					Settings.Default.AUXPresent3 = false;
				}
				bool aux4Open = radioLink.IsAuxPort4Connected;
				if (aux4Open)
				{
					radioLink.auxPort4.Close();
				}
				else
				{
					Settings.Default.AUXPresent4 = false;
				}
				bool aux5Open = radioLink.IsAuxPort5Connected;
				if (aux5Open)
				{
					radioLink.auxPort5.Close();
				}
				else
				{
					Settings.Default.AUXPresent5 = false;
				}
				bool aux6Open = radioLink.IsAuxPort6Connected;
				if (aux6Open)
				{
					radioLink.auxPort6.Close();
				}
				else
				{
					Settings.Default.AUXPresent6 = false;
				}
			}
			try
			{
				// The application exits whether or not the port block ran.
				Application.Exit();
			}
			catch (Exception ex)
			{
				Close();
			}
		}

		private void UpdateScopeControls(object sender, EventArgs e)
		{
			// Scope settings are refreshed on radioLink before K3Scope is read.
			radioLink.RefreshScopeSettings();
			string k3Scope = Settings.Default.K3Scope;
			// The first two matching values enable the four rate and display items and disable
			// defaultRateItem. The third reverses that. Any other value disables the four items
			// and leaves defaultRateItem as it was.
			bool flag = k3Scope == EmbeddedStrings.ReadString(51065);
			if (flag)
			{
				Rate44100Item.Enabled = true;
				DisplayMenuItem.Enabled = true;
				Rate96000Item.Enabled = true;
				Rate192000Item.Enabled = true;
				defaultRateItem.Enabled = false;
			}
			else
			{
				bool flag2 = k3Scope == EmbeddedStrings.ReadString(72960);
				if (flag2)
				{
					Rate44100Item.Enabled = true;
					DisplayMenuItem.Enabled = true;
					Rate96000Item.Enabled = true;
					Rate192000Item.Enabled = true;
					defaultRateItem.Enabled = false;
				}
				else
				{
					bool flag3 = k3Scope == EmbeddedStrings.ReadString(51070);
					if (flag3)
					{
						Rate44100Item.Enabled = false;
						DisplayMenuItem.Enabled = false;
						Rate96000Item.Enabled = false;
						Rate192000Item.Enabled = false;
						defaultRateItem.Enabled = true;
					}
					else
					{
						Rate44100Item.Enabled = false;
						DisplayMenuItem.Enabled = false;
						Rate96000Item.Enabled = false;
						Rate192000Item.Enabled = false;
					}
				}
			}
		}

		private void OpenDisplayWindow(object sender, EventArgs e)
		{
			// This CurrentMode test is the same one GetSlice uses to choose between ChannelNames
			// and BasicTable.
			bool flag = CurrentMode != EmbeddedStrings.ReadString(19780);
			if (flag)
			{
				channelForm = new RadioMenuForm2(this);
				channelForm.Show();
				radioMenuItem.Checked = true;
			}
			else
			{
				progressForm = new ProgressForm();
				progressForm.Text = EmbeddedStrings.ReadString(72965);
				progressForm.Show();
				Application.UseWaitCursor = true;
				// DoEvents lets the progress window and wait cursor paint before the ConfigForm
				// constructor runs on the same thread.
				Application.DoEvents();
				radioMenuFormAlt = new ConfigForm(this);
				radioMenuFormAlt.Show();
				radioMenuItem.Checked = true;
				progressForm.Close();
				Application.UseWaitCursor = false;
			}
		}

		private void ToggleSubWindow(object sender, EventArgs e)
		{
			// The check mark on exitMenuItem is the only record of whether the MainForm5 window is
			// open; checked closes it, unchecked builds a new one.
			bool @checked = exitMenuItem.Checked;
			if (@checked)
			{
				exportForm.Close();
				exitMenuItem.Checked = false;
			}
			else
			{
				exportForm = new MainForm5(this);
				exportForm.Show();
				exitMenuItem.Checked = true;
			}
		}

		private void PasteFrequencyKhz(object sender, EventArgs e)
		{
			try
			{
				// An empty clipboard sends nothing. Any failure to parse or send is swallowed by
				// the empty catch, so bad text has no effect.
				string text = Clipboard.GetText(TextDataFormat.Text);
				bool flag = text != "";
				if (flag)
				{
					bool flag2 = text.Contains(EmbeddedStrings.ReadString(17593));
					if (flag2)
					{
						text = text.Replace(EmbeddedStrings.ReadString(17593), EmbeddedStrings.ReadString(17596));
					}
					// If the text parses as 14.074 under the current culture, this gives 14074,
					// which becomes "000014074". PadLeft never shortens, so values over nine
					// digits go out longer.
					double num = Convert.ToDouble(text) * 1000.0;
					string text2 = EmbeddedStrings.ReadString(40905) + Convert.ToString(num).PadLeft(9, '0');
					string response = radioLink.SendCommand(text2 + EmbeddedStrings.ReadString(18086), true);
				}
			}
			catch
			{
			}
		}

		private void PasteFrequencyMhz(object sender, EventArgs e)
		{
			try
			{
				string text = Clipboard.GetText(TextDataFormat.Text);
				bool flag = text != "";
				if (flag)
				{
					bool flag2 = text.Contains(EmbeddedStrings.ReadString(17593));
					if (flag2)
					{
						text = text.Replace(EmbeddedStrings.ReadString(17593), EmbeddedStrings.ReadString(17596));
					}
					// The same path as PasteFrequencyKhz with a factor of 1,000,000: 7.074 gives
					// 7074000, sent as "007074000".
					double num = Convert.ToDouble(text) * 1000000.0;
					string text2 = EmbeddedStrings.ReadString(40905) + Convert.ToString(num).PadLeft(9, '0');
					string response = radioLink.SendCommand(text2 + EmbeddedStrings.ReadString(18086), true);
				}
			}
			catch
			{
			}
		}

		private void ToggleSecondaryForm(object sender, EventArgs e)
		{
			// The check mark on FrequencyMenuItem acts as the open flag; each open creates a fresh
			// FrequencyForm stored in frequencyForm for the later Close.
			bool flag = !FrequencyMenuItem.Checked;
			if (flag)
			{
				Form form = new FrequencyForm(this);
				(this.frequencyForm = form).Show();
				FrequencyMenuItem.Checked = true;
			}
			else
			{
				frequencyForm.Close();
				FrequencyMenuItem.Checked = false;
			}
		}

		private void ToggleTertiaryForm(object sender, EventArgs e)
		{
			// Same toggle pattern as ToggleSecondaryForm, using MacroMenuItem and macroForm.
			bool flag = !MacroMenuItem.Checked;
			if (flag)
			{
				MacroForm form = new MacroForm(this);
				(this.macroForm = form).Show();
				MacroMenuItem.Checked = true;
			}
			else
			{
				macroForm.Close();
				MacroMenuItem.Checked = false;
			}
		}

		private void SendPanelToBack(object sender, EventArgs e)
		{
			sessionPanel.SendToBack();
		}

		public void Flush()
		{
			// Only clears filterMenuItem's check mark; no table or port state changes.
			filterMenuItem.Checked = false;
		}

		public void SetReadOnly(bool value)
		{
			// The value argument is ignored; only the check mark is cleared.
			ExtraWindowMenuItem.Checked = false;
		}

		public bool HasChanges()
		{
			return isClosing;
		}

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
			return bandwidth;
		}

		public string GetPath()
		{
			return isIFShift;
		}

		public string GetStatus()
		{
			return isIFShift;
		}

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
			return mdCached;
		}

		public string ExportText()
		{
			return ftSplit;
		}

		public string GetSource()
		{
			return CurrentMode;
		}

		public bool Exists(string receiver)
		{
			// A receiver equal to the stored string reads naNarrowStatus; any other value,
			// including null, reads naSubNarrowStatus. The fourth character (index 3) is compared,
			// and a status shorter than four characters makes Substring throw.
			bool flag = receiver == EmbeddedStrings.ReadString(54775);
			bool result;
			if (flag)
			{
				bool flag2 = naNarrowStatus.Substring(3, 1) == EmbeddedStrings.ReadString(17677);
				if (flag2)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				bool flag3 = naSubNarrowStatus.Substring(3, 1) == EmbeddedStrings.ReadString(17677);
				if (flag3)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		public bool IsReady()
		{
			bool flag = isClosing2;
			bool result;
			if (flag)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public string FindByKey(string frequency)
		{
			string result;
			// The frequency is wrapped between two stored strings to form a DataTable.Select
			// filter expression.
			string searchExpression = EmbeddedStrings.ReadString(73022) + frequency + EmbeddedStrings.ReadString(73039);
			try
			{
				DataRow[] array = memoryTable.Select(searchExpression);
				// The result is column 0 and column 5 of the first match, joined by a stored
				// separator. No match makes array[0] throw, which the catch turns into "", as it
				// does for a malformed expression.
				result = Convert.ToString(array[0][0]) + EmbeddedStrings.ReadString(23513) + Convert.ToString(array[0][5]);
			}
			catch
			{
				result = "";
			}
			return result;
		}

		public void SetPriority(int index)
		{
			// AcceptChanges drops the deleted row from Rows at once, so every later row index
			// moves down by one. An out-of-range index throws to the caller.
			memoryTable.Rows[index].Delete();
			memoryTable.AcceptChanges();
		}

		public void SetWeight(double frequency)
		{
			string response;
			// Convert.ToInt64 rounds to the nearest whole number, ties to even: 7074000.6 becomes
			// 7074001, sent as "007074001".
			long num = Convert.ToInt64(frequency);
			string text = Convert.ToString(num);
			text = text.PadLeft(9, '0');
			radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + text + EmbeddedStrings.ReadString(18086), true);
		}

		public void SetScale(double frequency)
		{
			string response;
			// Same as SetWeight except for the command prefix.
			long num = Convert.ToInt64(frequency);
			string text = Convert.ToString(num);
			text = text.PadLeft(9, '0');
			radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + text + EmbeddedStrings.ReadString(18086), true);
		}

		/// <summary>
		/// After an add brings the table to exactly 200 rows, the oldest row is taken out of
		/// Rows at once, which keeps the list near that size; other counts trim nothing.
		/// </summary>
		public void FillFromRow(DataRow row)
		{
			DataRow dataRow = memoryTable.Rows.Add(row.ItemArray);
			int num = memoryTable.Rows.Count;
			bool flag = num == 200;
			if (flag)
			{
				// RemoveAt takes the row out directly instead of marking it Deleted, so no
				// AcceptChanges is needed.
				memoryTable.Rows.RemoveAt(0);
			}
		}

		public string ResolveAlias(string command)
		{
			// ResolveAlias passes false and returns the reply, while ApplyFilter passes true and
			// discards it.
			string result = radioLink.SendCommand(command, false);
			return result;
		}

		public void ApplyFilter(string command)
		{
			radioLink.SendCommand(command, true);
		}

		public string GetVersion()
		{
			return txSet;
		}

		public void Save()
		{
			isStopping = true;
		}

		public void Load()
		{
			isStopping = false;
		}

		public void ImportRecord(string frequency, string key, string value)
		{
			try
			{
				string response;
				// A frequency of "14.074" becomes 14074 and is sent as "000014074"; the value is
				// rounded to a whole number before padding.
				double num = Convert.ToDouble(frequency) * 1000.0;
				long num2 = Convert.ToInt64(num);
				string text = Convert.ToString(num2);
				text = text.PadLeft(9, '0');
				response = radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + text + EmbeddedStrings.ReadString(18086), true);
				// Handlers on connectionState run only after the command is sent. A parse failure
				// skips both the send and the event, and all exceptions, including ones thrown by
				// handlers, are swallowed.
				bool flag = this.connectionState != null;
				if (flag)
				{
					this.connectionState(this, new KeyValueEventArgs(key, value));
				}
			}
			catch
			{
			}
		}

		public void Validate()
		{
			memoryTable.Rows.Clear();
		}

		public void Rollback()
		{
		}

		public void SetLimit(int index)
		{
			// The index argument is ignored; all five rate items lose their check marks.
			Rate44100Item.Checked = false;
			DisplayMenuItem.Checked = false;
			Rate96000Item.Checked = false;
			Rate192000Item.Checked = false;
			defaultRateItem.Checked = false;
		}

		public void Reset()
		{
			aboutMenuItem.Checked = false;
		}

		public void SetVisible(bool value)
		{
			FrequencyMenuItem.Checked = false;
		}

		public void ClearCache()
		{
			exitMenuItem.Checked = false;
		}

		public void Commit()
		{
			radioMenuItem.Checked = false;
		}

		public string TranslateKey(string command)
		{
			// Characters 2 to 4 of the command are a one-based channel number, so "XX005" reads
			// row 4, column 3. A command shorter than five characters or with non-digits there
			// throws.
			int index = Convert.ToInt32(command.Substring(2, 3)) - 1;
			return Convert.ToString(ChannelNames.Rows[index][3]);
		}

		public void Unlock(string command)
		{
			radioLink.SendCommand(command, true);
		}

		public string ReadSetting(string command)
		{
			int index = Convert.ToInt32(command.Substring(2, 3)) - 1;
			// Same parsing as TranslateKey, but reads column 9.
			return Convert.ToString(ChannelNames.Rows[index][9]);
		}

		public void WriteSetting(string command)
		{
			radioLink.SendCommand(command, true);
		}

		public void Refresh()
		{
			// Four state flags are cleared before focus moves to smoothingSlider; the result of
			// Focus is not used.
			IsCalibrated = false;
			IsRecording = false;
			IsConnected = false;
			IsDemoMode = false;
			bool flag = smoothingSlider.Focus();
		}

		public void SetEnabled(bool value)
		{
			MacroMenuItem.Checked = false;
		}

		public string GetSnapshot()
		{
			return EmbeddedStrings.ReadString(73042);
		}

		public string GetSlice(int row, int column)
		{
			bool flag = CurrentMode != EmbeddedStrings.ReadString(19780);
			string result;
			if (flag)
			{
				result = ChannelNames.Rows[row][column].ToString();
			}
			else
			{
				result = BasicTable.Rows[row][column].ToString();
			}
			return result;
		}

		public void SetSlice(int row, int column, string value)
		{
			// The cell is always written to ChannelNames, even in the mode where GetSlice reads
			// BasicTable.
			ChannelNames.Rows[row][column] = value;
			// Row 4 becomes "005", the same one-based, three-digit numbering that TranslateKey and
			// ReadSetting parse back.
			string str = EmbeddedStrings.ReadString(51583) + Convert.ToString(row + 1).PadLeft(3, '0');
			string command = str + value;
			ApplyRecord(command);
		}

		public int CountItems()
		{
			// Always counts ChannelNames, whatever CurrentMode is.
			return ChannelNames.Rows.Count;
		}
	}
}

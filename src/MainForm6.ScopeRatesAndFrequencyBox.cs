/*
 * Runs the scope's sampling-rate menu and the frequency box of the main form. Five rate handlers
 * each clear whichever rate item is checked, closing the open SpectrumForm, then store their rate
 * in Settings and open a new SpectrumForm; picking the item already checked closes the scope
 * instead. Another handler opens or closes a MainForm2 window. The frequency box handlers share
 * PrimarySelectionStart, the one-character selection marking the digit being edited, and step over
 * the separator string. Arrow keys and the wheel call AdjustValue, while typed digits rebuild the
 * number and send it through radioLink.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;
namespace RadioControl
{
	public partial class MainForm6 : Form, IRecordStore
	{
		private void ToggleRate44100(object sender, EventArgs e)
		{
			// Unchecked means the scope opens at this rate; checked means this click closes it.
			// The other rate items are cleared first, so only this item is checked once the new
			// SpectrumForm is shown.
			if (!Rate44100Item.Checked)
			{
				if (DisplayMenuItem.Checked)
				{
					aboutForm.Close();
					DisplayMenuItem.Checked = false;
				}
				if (Rate96000Item.Checked)
				{
					aboutForm.Close();
					Rate96000Item.Checked = false;
				}
				if (Rate192000Item.Checked)
				{
					aboutForm.Close();
					Rate192000Item.Checked = false;
				}
				if (defaultRateItem.Checked)
				{
					aboutForm.Close();
					defaultRateItem.Checked = false;
				}
				// The rate is stored before the SpectrumForm is built, so the new window is
				// created after the new value is in place.
				Settings.Default.KX3ScopeSamplingRate = 44100d;
				aboutForm = new SpectrumForm(this);
				aboutForm.Show();
				Rate44100Item.Checked = true;
				Settings.Default.KX3ScopeOpen = true;
			}
			else
			{
				aboutForm.Close();
				Rate44100Item.Checked = false;
				Settings.Default.KX3ScopeOpen = false;
			}
		}
		/// <summary>
		/// This handler uses DisplayMenuItem as its check mark, where the other rate handlers use
		/// their own Rate items.
		/// </summary>
		private void ToggleRate48000(object sender, EventArgs e)
		{
			if (!DisplayMenuItem.Checked)
			{
				if (Rate44100Item.Checked)
				{
					aboutForm.Close();
					Rate44100Item.Checked = false;
				}
				if (Rate96000Item.Checked)
				{
					aboutForm.Close();
					Rate96000Item.Checked = false;
				}
				if (Rate192000Item.Checked)
				{
					aboutForm.Close();
					Rate192000Item.Checked = false;
				}
				if (defaultRateItem.Checked)
				{
					aboutForm.Close();
					defaultRateItem.Checked = false;
				}
				Settings.Default.KX3ScopeSamplingRate = 48000d;
				aboutForm = new SpectrumForm(this);
				aboutForm.Show();
				DisplayMenuItem.Checked = true;
				Settings.Default.KX3ScopeOpen = true;
			}
			else
			{
				aboutForm.Close();
				DisplayMenuItem.Checked = false;
				Settings.Default.KX3ScopeOpen = false;
			}
		}
		private void ToggleRate96000(object sender, EventArgs e)
		{
			if (!Rate96000Item.Checked)
			{
				if (Rate44100Item.Checked)
				{
					aboutForm.Close();
					Rate44100Item.Checked = false;
				}
				if (DisplayMenuItem.Checked)
				{
					aboutForm.Close();
					DisplayMenuItem.Checked = false;
				}
				if (Rate192000Item.Checked)
				{
					aboutForm.Close();
					Rate192000Item.Checked = false;
				}
				if (defaultRateItem.Checked)
				{
					aboutForm.Close();
					defaultRateItem.Checked = false;
				}
				Settings.Default.KX3ScopeSamplingRate = 96000d;
				aboutForm = new SpectrumForm(this);
				aboutForm.Show();
				Rate96000Item.Checked = true;
				Settings.Default.KX3ScopeOpen = true;
			}
			else
			{
				aboutForm.Close();
				Rate96000Item.Checked = false;
				Settings.Default.KX3ScopeOpen = false;
			}
		}
		private void ToggleRate192000(object sender, EventArgs e)
		{
			if (!Rate192000Item.Checked)
			{
				if (Rate44100Item.Checked)
				{
					aboutForm.Close();
					Rate44100Item.Checked = false;
				}
				if (DisplayMenuItem.Checked)
				{
					aboutForm.Close();
					DisplayMenuItem.Checked = false;
				}
				if (Rate96000Item.Checked)
				{
					aboutForm.Close();
					Rate96000Item.Checked = false;
				}
				if (defaultRateItem.Checked)
				{
					aboutForm.Close();
					defaultRateItem.Checked = false;
				}
				Settings.Default.KX3ScopeSamplingRate = 192000d;
				aboutForm = new SpectrumForm(this);
				aboutForm.Show();
				Rate192000Item.Checked = true;
				Settings.Default.KX3ScopeOpen = true;
			}
			else
			{
				aboutForm.Close();
				Rate192000Item.Checked = false;
				Settings.Default.KX3ScopeOpen = false;
			}
		}
		/// <summary>
		/// Unlike the other rate handlers, this one writes no KX3ScopeSamplingRate, so the new
		/// SpectrumForm starts with whatever rate is already stored in Settings.
		/// </summary>
		private void ToggleDefaultRate(object sender, EventArgs e)
		{
			if (!defaultRateItem.Checked)
			{
				if (Rate44100Item.Checked)
				{
					aboutForm.Close();
					Rate44100Item.Checked = false;
				}
				if (DisplayMenuItem.Checked)
				{
					aboutForm.Close();
					DisplayMenuItem.Checked = false;
				}
				if (Rate96000Item.Checked)
				{
					aboutForm.Close();
					Rate96000Item.Checked = false;
				}
				if (Rate192000Item.Checked)
				{
					aboutForm.Close();
					Rate192000Item.Checked = false;
				}
				aboutForm = new SpectrumForm(this);
				aboutForm.Show();
				defaultRateItem.Checked = true;
				Settings.Default.KX3ScopeOpen = true;
			}
			else
			{
				aboutForm.Close();
				defaultRateItem.Checked = false;
				Settings.Default.KX3ScopeOpen = false;
			}
		}
		/// <summary>
		/// The check state of aboutMenuItem records whether auxWindow is open.
		/// </summary>
		private void ToggleAuxWindow(object sender, EventArgs e)
		{
			if (aboutMenuItem.Checked)
			{
				auxWindow.Close();
				aboutMenuItem.Checked = false;
			}
			else
			{
				auxWindow = new MainForm2(this);
				auxWindow.Show();
				aboutMenuItem.Checked = true;
			}
		}
		private void FrequencyBoxMouseDown(object sender, MouseEventArgs e)
		{
			// Turns on wheel tuning; FrequencyBoxMouseWheel does nothing while this is false, and
			// FrequencyBoxMouseLeave clears it again.
			isReadingMemory = true;
			PrimarySelectionStart = FrequencyBox.SelectionStart;
			FrequencyBox.SelectionLength = 1;
			// If the click lands on the separator, the selection moves one place right so that a
			// digit is selected.
			if ((FrequencyBox.SelectedText ?? "") == EmbeddedStrings.ReadString(17596))
			{
				FrequencyBox.SelectionStart = PrimarySelectionStart + 1;
				PrimarySelectionStart += 1;
			}
			// A click past the last character leaves the caret at TextLength, so the selection
			// steps back to the final character.
			if (FrequencyBox.TextLength == FrequencyBox.SelectionStart)
			{
				PrimarySelectionStart -= 1;
				FrequencyBox.SelectionStart = PrimarySelectionStart;
				FrequencyBox.SelectionLength = 1;
			}
			editMode = true;
			PanelButtonOne.Visible = true;
			PanelButtonTwo.Visible = true;
		}
		private void FrequencyBoxKeyDown(object sender, KeyEventArgs e)
		{
			bool handled = false;
			try
			{
				// Works out the digit under the caret: clamps a caret at the end onto the last
				// character and steps over a separator. With empty text the position becomes -1,
				// Substring throws, and the catch ends the handler.
				PrimarySelectionStart = FrequencyBox.SelectionStart;
				if (PrimarySelectionStart > FrequencyBox.Text.Length - 1)
				{
					PrimarySelectionStart--;
				}
				if ((FrequencyBox.Text.Substring(PrimarySelectionStart, 1) ?? "") == EmbeddedStrings.ReadString(17596))
				{
					PrimarySelectionStart += 1;
				}
				// The current digit is the starting value for Add and Subtract and is sent
				// unchanged for the listed do-nothing keys and any key without a case; a non-digit
				// character throws here and the catch ends the handler.
				int digit = Convert.ToInt32(FrequencyBox.Text.Substring(PrimarySelectionStart, 1));
				switch (e.KeyCode)
				{
					case Keys.Down:
						{
							e.Handled = true;
							// Up and Down set handled, so the send step below is skipped and the
							// change goes through AdjustValue instead.
							AdjustValue(-1);
							handled = true;
							FrequencyBox.SelectionStart = PrimarySelectionStart;
							FrequencyBox.SelectionLength = 1;
							break;
						}

					case Keys.Up:
						{
							e.Handled = true;
							AdjustValue(1);
							handled = true;
							FrequencyBox.SelectionStart = PrimarySelectionStart;
							FrequencyBox.SelectionLength = 1;
							break;
						}

					// Left and Right only move the one-character selection, stepping over a
					// separator, and return without sending. They stop at the first and last
					// character.
					case Keys.Left:
						{
							e.Handled = true;
							if (PrimarySelectionStart != 0)
							{
								PrimarySelectionStart--;
								if ((FrequencyBox.Text.Substring(PrimarySelectionStart, 1) ?? "") == EmbeddedStrings.ReadString(17596))
								{
									PrimarySelectionStart--;
								}
								FrequencyBox.SelectionStart = PrimarySelectionStart;
								FrequencyBox.SelectionLength = 1;
							}
							return;
						}

					case Keys.Right:
						{
							e.Handled = true;
							if (!(PrimarySelectionStart == FrequencyBox.Text.Length - 1))
							{
								PrimarySelectionStart++;
								if ((FrequencyBox.Text.Substring(PrimarySelectionStart, 1) ?? "") == EmbeddedStrings.ReadString(17596))
								{
									PrimarySelectionStart++;
								}
								FrequencyBox.SelectionStart = PrimarySelectionStart;
								FrequencyBox.SelectionLength = 1;
							}
							return;
						}

					case Keys.D1:
						{
							digit = 1;
							break;
						}

					case Keys.D2:
						{
							digit = 2;
							break;
						}

					case Keys.D3:
						{
							digit = 3;
							break;
						}

					case Keys.D4:
						{
							digit = 4;
							break;
						}

					case Keys.D5:
						{
							digit = 5;
							break;
						}

					case Keys.D6:
						{
							digit = 6;
							break;
						}

					case Keys.D7:
						{
							digit = 7;
							break;
						}

					case Keys.D8:
						{
							digit = 8;
							break;
						}

					case Keys.D9:
						{
							digit = 9;
							break;
						}

					case Keys.D0:
						{
							digit = 0;
							break;
						}

					case Keys.Add:
						{
							// Add steps the digit up and sets it to 0 when it reaches CodeLength;
							// Subtract steps it down and turns 0 into 9.
							digit++;
							if (digit == CodeLength)
							{
								digit = 0;
							}
							break;
						}

					case Keys.Subtract:
						{
							if (digit == 0)
							{
								digit = 9;
							}
							else
							{
								digit--;
							}
							break;
						}

					case Keys.NumPad0:
						{
							digit = 0;
							break;
						}

					case Keys.NumPad1:
						{
							digit = 1;
							break;
						}

					case Keys.NumPad2:
						{
							digit = 2;
							break;
						}

					case Keys.NumPad3:
						{
							digit = 3;
							break;
						}

					case Keys.NumPad4:
						{
							digit = 4;
							break;
						}

					case Keys.NumPad5:
						{
							digit = 5;
							break;
						}

					case Keys.NumPad6:
						{
							digit = 6;
							break;
						}

					case Keys.NumPad7:
						{
							digit = 7;
							break;
						}

					case Keys.NumPad8:
						{
							digit = 8;
							break;
						}

					case Keys.NumPad9:
						{
							digit = 9;
							break;
						}

					case Keys.Select:
						{
							break;
						}

					case Keys.Print:
						{
							break;
						}

					case Keys.Execute:
						{
							break;
						}

					case Keys.Snapshot:
						{
							break;
						}

					case Keys.Insert:
						{
							break;
						}

					case Keys.Delete:
						{
							break;
						}

					case Keys.Help:
						{
							break;
						}

					case Keys.Multiply:
						{
							break;
						}

					case Keys.Separator:
						{
							break;
						}
				}

				if (!handled)
				{
					string text = FrequencyBox.Text;
					// Puts the new digit in place of the character at PrimarySelectionStart. The
					// box text itself is not changed here; only the resulting value is sent.
					string newText = text.Substring(0, PrimarySelectionStart) + digit.ToString() + text.Substring(PrimarySelectionStart + 1, text.Length - PrimarySelectionStart - 1);
					string digits = newText.Replace(EmbeddedStrings.ReadString(17596), "");
					// Separators are removed and the digits left-padded to 11 characters, for
					// example 14074000 becomes 00014074000, then wrapped in the two command
					// strings and passed to SendCommand with true.
					radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + digits.PadLeft(11, '0') + EmbeddedStrings.ReadString(18086), true);
					FrequencyBox.SelectionStart = PrimarySelectionStart;
					FrequencyBox.SelectionLength = 1;
				}
			}
			catch (Exception)
			{
			}
		}
		private void FrequencyBoxMouseLeave(object sender, EventArgs e)
		{
			isReadingMemory = false;
		}
		private void FrequencyBoxLeave(object sender, EventArgs e)
		{
			// Clears isEditing, not the editMode flag that FrequencyBoxMouseDown sets.
			isEditing = false;
		}
		private void FrequencyBoxMouseWheel(object sender, MouseEventArgs e)
		{
			if (!isReadingMemory)
			{
				return;
			}
			// Integer division truncates toward zero. With Delta 120 and 3 scroll lines the step
			// is 360 / 360 = 1; with 1 scroll line it is 120 / 360 = 0, so the checks below raise
			// it to 1 or -1 to match the wheel's direction.
			int step = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
			if (step == 0 && e.Delta > 0)
			{
				step = 1;
			}
			else if (step == 0 && e.Delta < 0)
			{
				step = -1;
			}
			// Takes the same digit-under-the-caret steps as FrequencyBoxMouseDown, so AdjustValue
			// sees a digit position, and puts the selection back there afterwards.
			PrimarySelectionStart = FrequencyBox.SelectionStart;
			FrequencyBox.SelectionLength = 1;
			if ((FrequencyBox.SelectedText ?? "") == EmbeddedStrings.ReadString(17596))
			{
				FrequencyBox.SelectionStart = PrimarySelectionStart + 1;
				PrimarySelectionStart += 1;
			}
			if (FrequencyBox.TextLength == FrequencyBox.SelectionStart)
			{
				PrimarySelectionStart -= 1;
				FrequencyBox.SelectionStart = PrimarySelectionStart;
				FrequencyBox.SelectionLength = 1;
			}
			AdjustValue(step);
			FrequencyBox.SelectionStart = PrimarySelectionStart;
			FrequencyBox.SelectionLength = 1;
		}
	}
}

/*
 * Lets the user change a radio frequency one digit at a time in two text boxes, FrequencyBox and
 * EditBox, and sends each change through radioLink.SendCommand. AdjustValue adds signnum times the
 * place value of the digit at PrimarySelectionStart. It checks the result against three allowed
 * ranges, sends it and rewrites FrequencyBox in three-digit groups. The EditBox handlers share
 * SecondarySelectionStart as the selected digit and move it off group separators and off the end
 * of the text. A mouse-down has to come first, since it sets isEditing, which the wheel handler
 * requires; arrow and wheel steps go to StepNumber, while typed digits are sent directly.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace RadioControl
{
	public partial class MainForm6 : Form
	{
		//-----------------------------------------------------------------------------

		private void AdjustValue(int signnum)
		{
			// This function increments the frequency where the cursor is currently positioned.
			string stemp; stemp = FrequencyBox.Text;
			// Group separators are stripped so the digits parse as one number; the text length
			// then decides which cursor index maps to which place value.
			string stemp2; stemp2 = stemp.Replace(EmbeddedStrings.ReadString(17596), "");
			double dtemp; dtemp = Convert.ToDouble(stemp2);

			// Each text length puts separators at different indices, and those indices have no
			// case, so a cursor there leaves dtemp unchanged. For length 10, index 5 adds signnum
			// * 1000 and index 9 adds signnum.
			switch (FrequencyBox.TextLength)
			{
				case 9:
					switch (PrimarySelectionStart)
					{
						case 0: dtemp = dtemp + (signnum * 1000000); break;
						case 2: dtemp = dtemp + (signnum * 100000); break;
						case 3: dtemp = dtemp + (signnum * 10000); break;
						case 4: dtemp = dtemp + (signnum * 1000); break;
						case 6: dtemp = dtemp + (signnum * 100); break;
						case 7: dtemp = dtemp + (signnum * 10); break;
						case 8: dtemp = dtemp + (signnum); break;
					}
					break;
				case 10:
					switch (PrimarySelectionStart)
					{
						case 0: dtemp = dtemp + (signnum * 10000000); break;
						case 1: dtemp = dtemp + (signnum * 1000000); break;
						case 3: dtemp = dtemp + (signnum * 100000); break;
						case 4: dtemp = dtemp + (signnum * 10000); break;
						case 5: dtemp = dtemp + (signnum * 1000); break;
						case 7: dtemp = dtemp + (signnum * 100); break;
						case 8: dtemp = dtemp + (signnum * 10); break;
						case 9: dtemp = dtemp + (signnum); break;
					}
					break;
				case 11:
					switch (PrimarySelectionStart)
					{
						case 0: dtemp = dtemp + (signnum * 100000000); break;
						case 1: dtemp = dtemp + (signnum * 10000000); break;
						case 2: dtemp = dtemp + (signnum * 1000000); break;
						case 4: dtemp = dtemp + (signnum * 100000); break;
						case 5: dtemp = dtemp + (signnum * 10000); break;
						case 6: dtemp = dtemp + (signnum * 1000); break;
						case 8: dtemp = dtemp + (signnum * 100); break;
						case 9: dtemp = dtemp + (signnum * 10); break;
						case 10: dtemp = dtemp + (signnum); break;
					}
					break;
			}

			// Only results inside one of three ranges are applied: above 0 up to 75,000,000, from
			// 137,000,000 to just below 163,999,999, and from 420,000,000 to just below
			// 469,999,999. Anything else, such as 75,000,000 plus 1, sends nothing and leaves the
			// box as it was.
			if (dtemp > 0 && dtemp <= 75000000)
			{
				string temp = Convert.ToString(Convert.ToInt64(dtemp));
				// The value goes out as a nine-digit field between two fixed strings, so 7,100,000
				// is sent as 007100000.
				radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + temp.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

				// Digits are regrouped in threes from the right, so 1234567 becomes 1, 234 and 567
				// joined by the separator. Six-digit values get an extra leading string from
				// ReadString(69174). Lengths other than 6 to 9 still send the command but leave
				// the text untouched.
				switch (temp.Length)
				{
					case 6: FrequencyBox.Text = EmbeddedStrings.ReadString(69174) + temp.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(3, 3); break;
					case 7: FrequencyBox.Text = temp.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + temp.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(4, 3); break;
					case 8: FrequencyBox.Text = temp.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + temp.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(5, 3); break;
					case 9: FrequencyBox.Text = temp.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(6, 3); break;
				}
				// The cursor goes back to the same index with one character selected, so the next
				// step acts on the same position.
				FrequencyBox.SelectionStart = PrimarySelectionStart;
				FrequencyBox.SelectionLength = 1;
			}
			else if (dtemp >= 137000000 && dtemp < 163999999)
			{
				// Same send and regrouping steps as the first range.
				string temp = Convert.ToString(Convert.ToInt64(dtemp));
				radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + temp.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

				switch (temp.Length)
				{
					case 6: FrequencyBox.Text = EmbeddedStrings.ReadString(69174) + temp.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(3, 3); break;
					case 7: FrequencyBox.Text = temp.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + temp.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(4, 3); break;
					case 8: FrequencyBox.Text = temp.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + temp.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(5, 3); break;
					case 9: FrequencyBox.Text = temp.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(6, 3); break;
				}
				FrequencyBox.SelectionStart = PrimarySelectionStart;
				FrequencyBox.SelectionLength = 1;
			}
			else if (dtemp >= 420000000 && dtemp < 469999999)
			{
				// Same send and regrouping steps for the third range.
				string temp = Convert.ToString(Convert.ToInt64(dtemp));
				radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + temp.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

				switch (temp.Length)
				{
					case 6: FrequencyBox.Text = EmbeddedStrings.ReadString(69174) + temp.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(3, 3); break;
					case 7: FrequencyBox.Text = temp.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + temp.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(4, 3); break;
					case 8: FrequencyBox.Text = temp.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + temp.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(5, 3); break;
					case 9: FrequencyBox.Text = temp.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + temp.Substring(6, 3); break;
				}
				FrequencyBox.SelectionStart = PrimarySelectionStart;
				FrequencyBox.SelectionLength = 1;
			}
		}

		//-----------------------------------------------------------------------------

		private void OnEditBoxMouseDown(object sender, MouseEventArgs e)
		{
			// isEditing gates OnEditBoxMouseWheel, which does nothing until a click here has set
			// it.
			isEditing = true;

			SecondarySelectionStart = EditBox.SelectionStart;

			EditBox.SelectionLength = 1; // I dunno why I need this line
			// A click that lands on a separator is moved one place right onto the next digit.
			if (EditBox.SelectedText == EmbeddedStrings.ReadString(17596))
			{
				EditBox.SelectionStart = SecondarySelectionStart + 1;
				SecondarySelectionStart = SecondarySelectionStart + 1;
			}
			// A click past the last character is pulled back onto the last one, keeping a
			// one-character selection on a digit.
			if (EditBox.TextLength == EditBox.SelectionStart)
			{
				SecondarySelectionStart = SecondarySelectionStart - 1;
				EditBox.SelectionStart = SecondarySelectionStart;
				EditBox.SelectionLength = 1;
			}
			// Clicking enters editing: editMode is cleared and the OK and Cancel buttons appear.
			editMode = false;
			OkButton.Visible = true;
			CancelButton.Visible = true;
		}

		//-----------------------------------------------------------------------------

		private void OnEditBoxKeyDown(object sender, KeyEventArgs e)
		{
			bool FreqKeyPress_finished = false;
			try
			{
				//----
				//This section addresses the known bug where the radio freaks out when the right
				//arrow goes past the last spot.  This should help.
				SecondarySelectionStart = EditBox.SelectionStart;
				// A caret at the end of the text is moved back to the last character, and a caret
				// on a separator is moved to the next one, before the digit under it is read.
				if (SecondarySelectionStart > (EditBox.Text.Length - 1))
				{
					SecondarySelectionStart = SecondarySelectionStart - 1;
				}
				if ((EditBox.Text.Substring(SecondarySelectionStart, 1) == EmbeddedStrings.ReadString(17596)))
				{
					SecondarySelectionStart = SecondarySelectionStart + 1;
				}


				//-----
				string stemp1;
				// freqnum starts as the digit under the caret; a non-digit there throws, and the
				// empty catch ends the handler with nothing sent.
				int freqnum = Convert.ToInt32(EditBox.Text.Substring(SecondarySelectionStart, 1));
				// Up and Down go through StepNumber and set FreqKeyPress_finished so the direct
				// send below is skipped; Left and Right only move the one-character selection,
				// hopping over separators, and return at once.
				switch (e.KeyCode)
				{
					case Keys.Down:
						e.Handled = true;
						StepNumber(-1);
						FreqKeyPress_finished = true;
						EditBox.SelectionStart = SecondarySelectionStart;
						EditBox.SelectionLength = 1;
						break;
					case Keys.Up:
						e.Handled = true;
						StepNumber(1);
						FreqKeyPress_finished = true;
						EditBox.SelectionStart = SecondarySelectionStart;
						EditBox.SelectionLength = 1;
						break;
					case Keys.Left:
						e.Handled = true;
						// At index 0 there is nothing to the left, so the selection stays where it
						// is.
						if (SecondarySelectionStart != 0)
						{
							SecondarySelectionStart = SecondarySelectionStart - 1;
							if (EditBox.Text.Substring(SecondarySelectionStart, 1) == EmbeddedStrings.ReadString(17596))
							{
								SecondarySelectionStart = SecondarySelectionStart - 1;
							}
							EditBox.SelectionStart = SecondarySelectionStart;
							EditBox.SelectionLength = 1;
						}
						return;
					case Keys.Right:
						e.Handled = true;
						// At the last index there is nothing to the right, so the selection stays
						// where it is.
						if (SecondarySelectionStart != (EditBox.Text.Length - 1))
						{
							SecondarySelectionStart = SecondarySelectionStart + 1;
							if (EditBox.Text.Substring(SecondarySelectionStart, 1) == EmbeddedStrings.ReadString(17596))
							{
								SecondarySelectionStart = SecondarySelectionStart + 1;
							}
							EditBox.SelectionStart = SecondarySelectionStart;
							EditBox.SelectionLength = 1;
						}
						return;
					case Keys.D1:
						freqnum = 1;
						break;
					case Keys.D2:
						freqnum = 2;
						break;
					case Keys.D3:
						freqnum = 3;
						break;
					case Keys.D4:
						freqnum = 4;
						break;
					case Keys.D5:
						freqnum = 5;
						break;
					case Keys.D6:
						freqnum = 6;
						break;
					case Keys.D7:
						freqnum = 7;
						break;
					case Keys.D8:
						freqnum = 8;
						break;
					case Keys.D9:
						freqnum = 9;
						break;
					case Keys.D0:
						freqnum = 0;
						break;
					// Add raises the digit by one and wraps it to 0 once it reaches CodeLength.
					case Keys.Add: // rolls the digit over past 9
						{
							freqnum = freqnum + 1;
							if (freqnum == CodeLength)
							{
								freqnum = 0;
							}
						}
						break;
					case Keys.Subtract:
						{
							// Subtract wraps 0 to 9 and otherwise lowers the digit by one.
							if (freqnum == 0)
							{
								freqnum = 9;
							}
							else
							{
								freqnum = freqnum - 1;
							}
						}
						break;
					case Keys.NumPad0:
						freqnum = 0;
						break;
					case Keys.NumPad1:
						freqnum = 1;
						break;
					case Keys.NumPad2:
						freqnum = 2;
						break;
					case Keys.NumPad3:
						freqnum = 3;
						break;
					case Keys.NumPad4:
						freqnum = 4;
						break;
					case Keys.NumPad5:
						freqnum = 5;
						break;
					case Keys.NumPad6:
						freqnum = 6;
						break;
					case Keys.NumPad7:
						freqnum = 7;
						break;
					case Keys.NumPad8:
						freqnum = 8;
						break;
					case Keys.NumPad9:
						freqnum = 9;
						break;
					// These keys, and any key not listed, leave freqnum as the current digit, so
					// the unchanged value is still sent below.
					case Keys.Select:
						break;
					case Keys.Print:
						break;
					case Keys.Execute:
						break;
					case Keys.Snapshot:
						break;
					case Keys.Insert:
						break;
					case Keys.Delete:
						break;
					case Keys.Help:
						break;
					case Keys.Multiply:
						break;
					case Keys.Separator:
						break;
				}
				if (FreqKeyPress_finished == false)
				{
					stemp1 = EditBox.Text;
					// The new digit replaces the one at the caret: with the caret at 4, characters
					// 0 to 3, then the digit, then everything from 5 on. Separators are then
					// removed and the digits padded to 11 places between two fixed command
					// strings.
					string stemp2 = stemp1.Substring(0, SecondarySelectionStart) + freqnum.ToString() + stemp1.Substring(SecondarySelectionStart + 1, stemp1.Length - SecondarySelectionStart - 1);
					string stemp3 = stemp2.Replace(EmbeddedStrings.ReadString(17596), "");
					string stemp4 = radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + stemp3.PadLeft(11, '0') + EmbeddedStrings.ReadString(18086), true);
					// The selection is restored to the same digit after the send.
					EditBox.SelectionStart = SecondarySelectionStart;
					EditBox.SelectionLength = 1;
				}
			}
			catch (Exception)
			{
			}
		}

		//-----------------------------------------------------------------------------

		private void OnEditBoxMouseWheel(object sender, MouseEventArgs e)
		{
			// Wheel steps are ignored until a mouse-down on EditBox has set isEditing.
			if (isEditing == false)
			{
				return;
			}

			// Delta is scaled by the system scroll-lines setting: Delta 120 with 3 lines gives 1
			// step and Delta 240 gives 2. A nonzero Delta that rounds to 0, such as 120 with 1
			// line, is forced to one step in the wheel's direction.
			int numberOfTextLinesToMove = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
			if ((numberOfTextLinesToMove == 0) && (e.Delta > 0))
			{
				numberOfTextLinesToMove = 1;
			}
			else if ((numberOfTextLinesToMove == 0) && (e.Delta < 0))
			{
				numberOfTextLinesToMove = -1;
			}
			SecondarySelectionStart = EditBox.SelectionStart;
			EditBox.SelectionLength = 1; // I dunno why I need this line
			// Same separator and end-of-text snapping as the mouse-down handler, so StepNumber
			// sees the caret on a digit.
			if (EditBox.SelectedText == EmbeddedStrings.ReadString(17596))
			{
				EditBox.SelectionStart = SecondarySelectionStart + 1;
				SecondarySelectionStart = SecondarySelectionStart + 1;
			}
			if (EditBox.TextLength == EditBox.SelectionStart)
			{
				SecondarySelectionStart = SecondarySelectionStart - 1;
				EditBox.SelectionStart = SecondarySelectionStart;
				EditBox.SelectionLength = 1;
			}


			//----
			//Set the Frequency

			StepNumber(numberOfTextLinesToMove);

			//----
			//Set it up so the cursor appears after the actual Mouse Wheel change, but on the same underlined digit:
			EditBox.SelectionStart = SecondarySelectionStart;
			// Keeping one character selected leaves the digit highlighted for the next wheel step.
			EditBox.SelectionLength = 1;
		}

		//-----------------------------------------------------------------------------
	}
}

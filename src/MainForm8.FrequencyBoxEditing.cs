/*
 * Lets the user change a radio frequency shown as dotted digit groups in two text boxes,
 * FrequencyBox and KeyEntryBox, one digit place at a time. The mouse wheel steps the digit under
 * the caret of either box; KeyEntryBox also takes arrow keys and typed digits. Each box keeps its
 * caret digit in a field: cursorPosition for the first, digitIndexB for the second. The handlers
 * set that field before calling the step method, which reads it to pick the place value. The new
 * frequency is sent through radioLink as an "FA" command, the box is reformatted, and with speech
 * enabled the result is spoken.
 */
using System.Windows.Forms;
using System;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace RadioControl{
	public partial class MainForm8 : System.Windows.Forms.Form,IRecordStore
	{
		/// <summary>
		/// Does nothing until isFirstBoxWheelEnabled is set. It turns the wheel movement into a
		/// step count, settles the caret on a digit, and hands the step to StepFirstBoxFrequency.
		/// </summary>
		private void OnFirstBoxMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
			{
            if (isFirstBoxWheelEnabled == false)
                return;

			// Integer division, for example Delta 120 with 3 scroll lines gives 120*3/360 = 1, and
			// Delta -240 with 3 lines gives -2.
			int movevalue = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
			// When the division rounds to zero, as with Delta 120 and 1 scroll line (120/360 = 0),
			// any nonzero movement still steps one place in its direction.
			if (movevalue==0 && e.Delta>0) movevalue=1;
			else if (movevalue==0 && e.Delta<0) movevalue=-1;

            // cursorPosition must hold the digit index before StepFirstBoxFrequency runs, because
            // that method chooses the place value from it.
            cursorPosition = FrequencyBox.SelectionStart;
            FrequencyBox.SelectionLength = 1;
            // A caret on a dot moves one place right onto the next digit. For example, index 2 in
            // "14.250.000" becomes index 3.
            if (FrequencyBox.SelectedText == ".")
                {
                FrequencyBox.SelectionStart = cursorPosition + 1;
                cursorPosition = cursorPosition + 1;
                }

            // A caret past the last character is pulled back onto the final digit, so it always
            // points at a real character.
            if (FrequencyBox.TextLength == FrequencyBox.SelectionStart)
                {
                FrequencyBox.SelectionStart = cursorPosition - 1;
                cursorPosition = cursorPosition - 1;
                FrequencyBox.SelectionLength = 1;
                }
            
            StepFirstBoxFrequency(movevalue);

            // The caret is set again after the step because StepFirstBoxFrequency may replace the
            // box text.
            FrequencyBox.SelectionStart = cursorPosition;
            FrequencyBox.SelectionLength = 1;
            }

        /// <summary>
        /// Removes the dots from FrequencyBox, adds step times the place value of the caret digit,
        /// and sends and shows the result if it lies in range. For example, "14.250.000" with the
        /// caret at 5 and step 1 gives 14250000 + 1000 = 14251000, shown as "14.251.000".
        /// </summary>
        private void StepFirstBoxFrequency(int step)
            {
            string freqtmp = FrequencyBox.Text;
            string strfreq = freqtmp.Replace(".", "");

            double currentfreq = Convert.ToDouble(strfreq);

            // The text length tells how many digits come before the first dot: 9 for "7.050.000",
            // 10 for "14.250.000" and 11 for "145.000.000". The same place value therefore sits at
            // a different index in each layout. Dot indexes, and any other length, leave the value
            // unchanged.
            switch (FrequencyBox.TextLength)
                {
                case 9:
                    switch (cursorPosition)
                        {
                        case 0:
                            currentfreq = currentfreq + (step * 1000000); break;
                        case 2:
                            currentfreq = currentfreq + (step * 100000); break;
                        case 3:
                            currentfreq = currentfreq + (step * 10000); break;
                        case 4:
                            currentfreq = currentfreq + (step * 1000); break;
                        case 6:
                            // Index 6 scales the step by DelayMilliseconds, and the next case by
                            // ChannelCount. The shown code adds whatever those hold, not a fixed
                            // power of ten.
                            currentfreq = currentfreq + (step * DelayMilliseconds); break;
                        case 7:
                            currentfreq = currentfreq + (step * ChannelCount); break;
                        case 8:
                            currentfreq = currentfreq + (step); break;
                        }
                    break;
                case 10:
                    switch (cursorPosition)
                        {
                        case 0:
                            currentfreq = currentfreq + (step * 10000000); break;
                        case 1:
                            currentfreq = currentfreq + (step * 1000000); break;
                        case 3:
                            currentfreq = currentfreq + (step * 100000); break;
                        case 4:
                            currentfreq = currentfreq + (step * 10000); break;
                        case 5:
                            currentfreq = currentfreq + (step * 1000); break;
                        case 7:
                            currentfreq = currentfreq + (step * DelayMilliseconds); break;
                        case 8:
                            currentfreq = currentfreq + (step * ChannelCount); break;
                        case 9:
                            currentfreq = currentfreq + (step); break;
                        }
                    break;
                case 11:
                    switch (cursorPosition)
                        {
                        case 0:
                            currentfreq = currentfreq + (step * 100000000); break;
                        case 1:
                            currentfreq = currentfreq + (step * 10000000); break;
                        case 2:
                            currentfreq = currentfreq + (step * 1000000); break;
                        case 4:
                            currentfreq = currentfreq + (step * 100000); break;
                        case 5:
                            currentfreq = currentfreq + (step * 10000); break;
                        case 6:
                            currentfreq = currentfreq + (step * 1000); break;
                        case 8:
                            currentfreq = currentfreq + (step * DelayMilliseconds); break;
                        case 9:
                            currentfreq = currentfreq + (step * ChannelCount); break;
                        case 10:
                            currentfreq = currentfreq + (step); break;
                        }
                    break;
                }

            // A value of zero or below, or above 450000000, is neither sent nor shown, and the box
            // keeps its old text.
            if (currentfreq > 0 && currentfreq <= 450000000)
                {
                // Convert.ToInt64 rounds the double to the nearest whole number before it is
                // turned into digits.
                string tmp = Convert.ToString(Convert.ToInt64(currentfreq));

                // isAltMode picks the zero padding width. For example, 14251000 goes out as
                // "FA014251000;" with 9 digits, or as "FA14251000;" with 8.
                if (isAltMode)
                    {    
                    string cmdstr = radioLink.SendCommand("FA" + tmp.PadLeft(9, '0') + ";", true);
                    }
                else
                    {
                    string cmdstr = radioLink.SendCommand("FA" + tmp.PadLeft(8, '0') + ";", true);
                    }

                // The digits are regrouped as thousands with dots. Lengths outside 6 to 9 leave
                // the text as it was, though the command has already been sent.
                switch (tmp.Length)
                    {
                    case 6:
                        // A 6-digit value gets a "00" prefix. For example, 500000 shows as
                        // "00.500.000".
                        FrequencyBox.Text = "00." + tmp.Substring(0, 3) + "." + tmp.Substring(3, 3);
                        break;
                    case 7:
                        FrequencyBox.Text = tmp.Substring(0, 1) + "." + tmp.Substring(1, 3) + "." + tmp.Substring(4, 3);
                        break;
                    case 8:
                        FrequencyBox.Text = tmp.Substring(0, 2) + "." + tmp.Substring(2, 3) + "." + tmp.Substring(5, 3);
                        break;
                    case 9:
                        FrequencyBox.Text = tmp.Substring(0, 3) + "." + tmp.Substring(3, 3) + "." + tmp.Substring(6, 3);
                        break;
                    }
                FrequencyBox.SelectionStart = cursorPosition;
                FrequencyBox.SelectionLength = 1;
                }
            
            // This block runs whether or not the range check passed. It cancels any announcement
            // still playing, then speaks the computed value divided by 1000.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                SpeechAnnouncer.CancelSpeech();
                double fff = Convert.ToDouble(currentfreq) / 1000;
                SpeechAnnouncer.Speak("Frequency Set" + Convert.ToString(fff) + "kilowatts");
                }
 
            }

		/// <summary>
		/// A mouse press on KeyEntryBox turns on wheel stepping for that box, settles digitIndexB
		/// on a digit in the same way as the wheel handler, and shows the Edit and Apply buttons.
		/// </summary>
		private void OnSecondBoxMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			isSecondBoxWheelEnabled = true;

			digitIndexB = KeyEntryBox.SelectionStart;
            KeyEntryBox.SelectionLength = 1;
            if (KeyEntryBox.SelectedText == ".")
                {
                KeyEntryBox.SelectionStart = digitIndexB + 1;
                digitIndexB = digitIndexB + 1;
                }

            if (KeyEntryBox.TextLength == KeyEntryBox.SelectionStart)
                {
                KeyEntryBox.SelectionStart = digitIndexB - 1;
                digitIndexB = digitIndexB - 1;
                KeyEntryBox.SelectionLength = 1;
                }

            // editingFrequency is cleared here; the shown code only writes it.
            editingFrequency = false;

            EditButton.Visible = true;
            ApplyButton.Visible = true;
			}

		/// <summary>
		/// Handles keys in KeyEntryBox. Up and Down step the caret digit through
		/// StepSecondBoxFrequency. Left and Right move the caret over the dots and return early.
		/// Any other key overwrites the caret digit with keyint and sends the edited frequency
		/// directly, with no range check.
		/// </summary>
		private void OnSecondBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
			// attmping is set when Up or Down has already sent the stepped frequency, so the digit
			// overwrite below is skipped.
			bool attmping = false;
			try
				{
				digitIndexB = KeyEntryBox.SelectionStart;
				// A caret at the end of the text is pulled back onto the last character. With
				// empty text this gives -1, the Substring call throws, and the catch below ends
				// the handler silently.
				if (digitIndexB > KeyEntryBox.Text.Length -1)
				    {
				    digitIndexB = digitIndexB - 1;
                    }
				
				// Only one dot is skipped, which is enough because the dots never sit next to each
				// other.
				if (KeyEntryBox.Text.Substring(digitIndexB,1) == ".")
					{
					digitIndexB++;
					}
				// keyint starts as the caret digit's current value. Keys the switch does not match
				// leave it unchanged, so the same frequency is sent again.
				int keyint = Convert.ToInt32(KeyEntryBox.Text.Substring(digitIndexB,1));

				switch(e.KeyCode)
					{
					case Keys.Down:  
					    e.Handled = true;
					    StepSecondBoxFrequency(-1);
						attmping = true;
						KeyEntryBox.SelectionStart = digitIndexB;
                        KeyEntryBox.SelectionLength = 1;
                        break;

					case Keys.Up:  
					    e.Handled = true;
					    StepSecondBoxFrequency(1);
						attmping = true;
						KeyEntryBox.SelectionStart = digitIndexB;
                        KeyEntryBox.SelectionLength = 1;
                        break;

					// Moves the caret one digit left and skips a dot. For example, from index 3 in
					// "14.250.000" it moves to 2, which is a dot, and then to 1. At index 0
					// nothing moves. With speech on, GetDigitLabel gives the place name to
					// announce.
					case Keys.Left:

                        e.Handled = true;
					    if (digitIndexB > 0)
                            {
                            digitIndexB--;
                            if (KeyEntryBox.Text.Substring(digitIndexB, 1) == ".")
                                {
                                digitIndexB--;
                                }

                            KeyEntryBox.SelectionStart = digitIndexB;
                            KeyEntryBox.SelectionLength = 1;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                            string digitspoken = GetDigitLabel(digitIndexB, "Place value");
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("cursor" + digitspoken);
                            }
                        }

                        return;

					// Moves the caret one digit right and skips a dot. The caret cannot go past
					// the last character. The early return skips HandleShortcutKey and the digit
					// overwrite.
					case Keys.Right:

                        e.Handled = true;
					    if (digitIndexB != (KeyEntryBox.Text.Length - 1))
                            {
                            digitIndexB++;
                            if (KeyEntryBox.Text.Substring(digitIndexB, 1) == ".")
                                {
                                digitIndexB++;
                                }
                            KeyEntryBox.SelectionStart = digitIndexB;
                            KeyEntryBox.SelectionLength = 1;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                            string digitspoken = GetDigitLabel(digitIndexB, "Place value");
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("cursor" + digitspoken);
                            }
                        }

                        return;

					// Number row keys and numeric keypad keys both set the digit directly.
					case Keys.D1:
						keyint =1; break;
					case Keys.D2:
						keyint =2; break;
					case Keys.D3:
						keyint =3; break;
					case Keys.D4:
						keyint =4; break;
					case Keys.D5:
						keyint =5;break;
					case Keys.D6:
						keyint =6; break;
					case Keys.D7:
						keyint =7; break;
					case Keys.D8:
						keyint =8; break;
					case Keys.D9:
						keyint =9; break;
					case Keys.D0:
						keyint =0;break;
					// Keypad plus raises the digit and wraps to 0 once it reaches ChannelCount.
					case Keys.Add:
						keyint = keyint +1;
						if (keyint == ChannelCount)
						keyint =0;
						break;
					// Keypad minus lowers the digit and wraps 0 round to 9.
					case Keys.Subtract:
						if (keyint == 0)
							keyint =9;
						else
							keyint = keyint -1;
						break;
					case Keys.NumPad0:
						keyint =0; break;
					case Keys.NumPad1:
						keyint =1; break;
					case Keys.NumPad2:
						keyint =2; break;
					case Keys.NumPad3:
						keyint =3; break;
					case Keys.NumPad4:
						keyint =4; break;
					case Keys.NumPad5:
						keyint =5; break;
					case Keys.NumPad6:
						keyint =6; break;
					case Keys.NumPad7:
						keyint =7; break;
					case Keys.NumPad8:
						keyint =8;break;
					case Keys.NumPad9:
						keyint =9;break;
					// These keys match but leave keyint as it is, so they send the current
					// frequency again.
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
 
				// Every key except Left and Right reaches here, including Up and Down after their
				// step has run.
				HandleShortcutKey(sender,e);

				if (attmping == false)
				{
				string tmptxt2 = KeyEntryBox.Text;
				// Builds the new text by splicing keyint in place of the character at digitIndexB.
				// For example, typing 7 at index 3 of "14.250.000" gives "14.750.000".
				string tmptxta = tmptxt2.Substring(0,digitIndexB) + keyint.ToString() + tmptxt2.Substring(digitIndexB+1,tmptxt2.Length - digitIndexB-1);
				string strfreq = tmptxta.Replace(".", "");

                // The dot-free digits are padded to 11 places after "FA0" in both modes. For
                // example, 14750000 is sent as "FA000014750000;".
                string cmdstr = radioLink.SendCommand("FA0" + strfreq.PadLeft(11, '0') + ";", true);

				KeyEntryBox.SelectionStart = digitIndexB;
                KeyEntryBox.SelectionLength = 1;
				}
				}
			catch(System.Exception)
				{
				}
			}

		/// <summary>
		/// Works like the first box's wheel handler, but on KeyEntryBox and digitIndexB, and is
		/// gated by isSecondBoxWheelEnabled, which a mouse press on this box sets.
		/// </summary>
		private void OnSecondBoxMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			if (isSecondBoxWheelEnabled == false)
			    return;

			// Integer division: one 120-unit notch with 3 scroll lines gives a step of 1.
			int movevalue = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
			if (movevalue==0 && e.Delta>0) movevalue=1;
			else if (movevalue==0 && e.Delta<0) movevalue=-1;

            digitIndexB = KeyEntryBox.SelectionStart;
            KeyEntryBox.SelectionLength = 1;
            if (KeyEntryBox.SelectedText == ".")
                {
                KeyEntryBox.SelectionStart = digitIndexB + 1;
                digitIndexB = digitIndexB + 1;
                }

            if (KeyEntryBox.TextLength == KeyEntryBox.SelectionStart)
                {
                KeyEntryBox.SelectionStart = digitIndexB - 1;
                digitIndexB = digitIndexB - 1;
                KeyEntryBox.SelectionLength = 1;
                }

            // digitIndexB has to be settled before this call, since StepSecondBoxFrequency reads
            // it to choose the place value.
            StepSecondBoxFrequency(movevalue);

            KeyEntryBox.SelectionStart = digitIndexB;
            KeyEntryBox.SelectionLength = 1;

			}

        private void StepSecondBoxFrequency(int step)
            {
            string freqtmp = KeyEntryBox.Text;
            string strfreq = freqtmp.Replace(".", "");

            double currentfreq = Convert.ToDouble(strfreq);

            switch (KeyEntryBox.TextLength)
                {
                case 9:
                    switch (digitIndexB)
                        {
                        case 0:
                            currentfreq = currentfreq + (step * 1000000); break;
                        case 2:
                            currentfreq = currentfreq + (step * 100000); break;
                        case 3:
                            currentfreq = currentfreq + (step * 10000); break;
                        case 4:
                            currentfreq = currentfreq + (step * 1000); break;
                        case 6:
                            currentfreq = currentfreq + (step * DelayMilliseconds); break;
                        case 7:
                            currentfreq = currentfreq + (step * ChannelCount); break;
                        case 8:
                            currentfreq = currentfreq + (step); break;
                        }
                    break;
                case 10:
                    switch (digitIndexB)
                        {
                        case 0:
                            currentfreq = currentfreq + (step * 10000000); break;
                        case 1:
                            currentfreq = currentfreq + (step * 1000000); break;
                        case 3:
                            currentfreq = currentfreq + (step * 100000); break;
                        case 4:
                            currentfreq = currentfreq + (step * 10000); break;
                        case 5:
                            currentfreq = currentfreq + (step * 1000); break;
                        case 7:
                            currentfreq = currentfreq + (step * DelayMilliseconds); break;
                        case 8:
                            currentfreq = currentfreq + (step * ChannelCount); break;
                        case 9:
                            currentfreq = currentfreq + (step); break;
                        }
                    break;
                case 11:
                    switch (digitIndexB)
                        {
                        case 0:
                            currentfreq = currentfreq + (step * 100000000); break;
                        case 1:
                            currentfreq = currentfreq + (step * 10000000); break;
                        case 2:
                            currentfreq = currentfreq + (step * 1000000); break;
                        case 4:
                            currentfreq = currentfreq + (step * 100000); break;
                        case 5:
                            currentfreq = currentfreq + (step * 10000); break;
                        case 6:
                            currentfreq = currentfreq + (step * 1000); break;
                        case 8:
                            currentfreq = currentfreq + (step * DelayMilliseconds); break;
                        case 9:
                            currentfreq = currentfreq + (step * ChannelCount); break;
                        case 10:
                            currentfreq = currentfreq + (step); break;
                        }
                    break;
                }

            if (currentfreq > 0 && currentfreq <= 450000000)
                {
                string tmp = Convert.ToString(Convert.ToInt64(currentfreq));

                // Unlike the first box, the command adds a "0" after "FA" before the 9- or 8-digit
                // padding. For example, 14251000 goes out as "FA0014251000;" in alternate mode.
                if (isAltMode)
                    {    
                    string cmdstr = radioLink.SendCommand("FA0" + tmp.PadLeft(9, '0') + ";", true);
                    }
                else
                    {
                    string cmdstr = radioLink.SendCommand("FA0" + tmp.PadLeft(8, '0') + ";", true);
                    }

                // If the new value has a different number of digits, the dotted layout changes
                // length. digitIndexB is still restored as it was, so it can then point at a
                // different place.
                switch (tmp.Length)
                    {
                    case 6:
                        KeyEntryBox.Text = "00." + tmp.Substring(0, 3) + "." + tmp.Substring(3, 3); break;
                    case 7:
                        KeyEntryBox.Text = tmp.Substring(0, 1) + "." + tmp.Substring(1, 3) + "." + tmp.Substring(4, 3); break;
                    case 8:
                        KeyEntryBox.Text = tmp.Substring(0, 2) + "." + tmp.Substring(2, 3) + "." + tmp.Substring(5, 3); break;
                    case 9:
                        KeyEntryBox.Text = tmp.Substring(0, 3) + "." + tmp.Substring(3, 3) + "." + tmp.Substring(6, 3); break;
                    }
                KeyEntryBox.SelectionStart = digitIndexB;
                KeyEntryBox.SelectionLength = 1;
                }
            
            // As in the first box, the announcement runs even when the value failed the range
            // check and was not sent.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                SpeechAnnouncer.CancelSpeech();
                double fff = Convert.ToDouble(currentfreq) / 1000;
                SpeechAnnouncer.Speak("Frequency Set" + Convert.ToString(fff) + "kilowatts");
                }

 
            }
		}
}

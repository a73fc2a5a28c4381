/*
 * Lets the user tune two frequency text boxes one digit at a time, with the mouse wheel, the arrow
 * and digit keys, or a step button, and sends each new value to the radio through radioLink as a
 * semicolon-terminated text command. Both boxes show the number in groups of three with an
 * apostrophe separator, and the caret position picks which decimal place a step changes. The input
 * handlers first move the caret off a separator or off the end of the text. They store the result
 * in ErrorCount for FrequencyBox or in SampleCount for frequencyBox. The Apply methods read that
 * stored index, so it must be set before they run.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Clears IsTuning when the mouse button is released.
        /// </summary>
        void HandleMouseUp(object sender, EventArgs e)
        {
            IsTuning = false;
        }

        /// <summary>
        /// Turns one wheel notch into a signed step count and applies it to the digit under the
        /// caret in FrequencyBox. This only happens while IsFocusPending is set; otherwise the
        /// wheel is ignored.
        /// </summary>
        void HandleFrequencyWheel(object sender, MouseEventArgs e)
        {
            if (!IsFocusPending)
            {
                return;
            }

            // Integer division scales the delta by the system scroll-lines setting. With a Delta
            // of 120 and 3 lines, 120*3/360 = 1; with -120, the result is -1. A smaller product
            // truncates to zero, and the checks below turn that into one step in the wheel's
            // direction, so no notch is lost.
            int lines = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
            if (lines == 0 && e.Delta > 0)
            {
                lines = 1;
            }
            else if (lines == 0 && e.Delta < 0)
            {
                lines = -1;
            }
            // if we land on separator adjust the cursor location and move
            ErrorCount = FrequencyBox.SelectionStart;
            // Selecting a single character lets SelectedText show whether the caret sits on the
            // apostrophe separator.
            FrequencyBox.SelectionLength = 1;

            // On a separator the caret moves one place right, onto the first digit of the next
            // group, so the step always lands on a real digit.
            if (FrequencyBox.SelectedText == "'")
            {
                FrequencyBox.SelectionStart = ErrorCount + 1;
                ErrorCount++;
            }
            // A caret after the last character has no digit to step, so it is pulled back onto the
            // final digit.
            if (FrequencyBox.TextLength == FrequencyBox.SelectionStart)
            {
                ErrorCount--;
                FrequencyBox.SelectionStart = ErrorCount;
                FrequencyBox.SelectionLength = 1;
            }

            // fire the wheel
            ApplyFrequencyWheelStep(lines);

            // reset the cursor location after we moved it for avoiding the ' formatting char
            FrequencyBox.SelectionStart = ErrorCount;
            // Setting the selection again here covers both outcomes of the step: the text was
            // rewritten, or it was left as it was.
            FrequencyBox.SelectionLength = 1;
        }

        /// <summary>
        /// Adds step times the place value of the digit at ErrorCount to the number in
        /// FrequencyBox. It then sends the result as an FA command, redisplays it in grouped form,
        /// and optionally speaks it. A caret index only means a place value for a given text
        /// length, so the outer switch picks one table per display length.
        /// </summary>
        void ApplyFrequencyWheelStep(int step)
        {
            string text = FrequencyBox.Text;
            string fix = text.Replace("'", "");
            // Separators are removed before parsing, so "7'074'000" becomes 7074000.
            double temp = Convert.ToDouble(fix);

            // Lengths 9, 10 and 11 match values of 7, 8 and 9 digits with two separators. In
            // "7'074'000", index 0 is the millions place and indexes 1 and 5 are separators.
            // Indexes 2 to 4 go from hundred-thousands down to thousands, and 6, 7 and 8 are
            // weighted by LargeStep, ScaleFactor and 1. Separator indexes and any other length,
            // including the 8-character form of a 6-digit value, match no case and leave the value
            // unchanged.
            switch (FrequencyBox.TextLength)
            {
                case 9:
                    switch (ErrorCount)
                    {
                        case 0:
                            temp = temp + step * 1000000;
                            break;
                        case 2:
                            temp = temp + step * 100000;
                            break;
                        case 3:
                            temp = temp + step * 10000;
                            break;
                        case 4:
                            temp = temp + step * 1000;
                            break;
                        case 6:
                            temp = temp + step * LargeStep;
                            break;
                        case 7:
                            temp = temp + step * ScaleFactor;
                            break;
                        case 8:
                            temp = temp + step;
                            break;
                    }
                    break;
                // Ten characters, as in "14'074'000": the extra leading digit shifts every place
                // one index to the right, with separators at 2 and 6.
                case 10:
                    switch (ErrorCount)
                    {
                        case 0:
                            temp = temp + step * 10000000;
                            break;
                        case 1:
                            temp = temp + step * 1000000;
                            break;
                        case 3:
                            temp = temp + step * 100000;
                            break;
                        case 4:
                            temp = temp + step * 10000;
                            break;
                        case 5:
                            temp = temp + step * 1000;
                            break;
                        case 7:
                            temp = temp + step * LargeStep;
                            break;
                        case 8:
                            temp = temp + step * ScaleFactor;
                            break;
                        case 9:
                            temp = temp + step;
                            break;
                    }
                    break;
                // Eleven characters, as in "145'500'000": separators sit at 3 and 7, and index 0
                // is the hundred-millions place.
                case 11:
                    switch (ErrorCount)
                    {
                        case 0:
                            temp = temp + step * 100000000;
                            break;
                        case 1:
                            temp = temp + step * 10000000;
                            break;
                        case 2:
                            temp = temp + step * 1000000;
                            break;
                        case 4:
                            temp = temp + step * 100000;
                            break;
                        case 5:
                            temp = temp + step * 10000;
                            break;
                        case 6:
                            temp = temp + step * 1000;
                            break;
                        case 8:
                            temp = temp + step * LargeStep;
                            break;
                        case 9:
                            temp = temp + step * ScaleFactor;
                            break;
                        case 10:
                            temp = temp + step;
                            break;
                    }
                    break;
            }

            // A result of zero or less, or above 450000000, is neither sent nor displayed, so the
            // box keeps its old text.
            if (temp > 0 && temp <= 450000000)
            {
                // Conversion to Int64 rounds away any fraction before the value becomes a plain
                // digit string.
                string freq = Convert.ToString(Convert.ToInt64(temp));
                // The FA digit field is padded to 9 digits when isConnected is set and to 8
                // otherwise. For example, 7074000 is sent as FA007074000; or as FA07074000;.
                if (isConnected)
                {
                    string sendstring = radioLink.SendCommand("FA" + freq.PadLeft(9, '0') + ";", true);
                }
                else
                {
                    string sendstring = radioLink.SendCommand("FA" + freq.PadLeft(8, '0') + ";", true);
                }

                // The display is regrouped by threes. A 6-digit value gets a leading zero, so
                // 500000 shows as "0500'000". The text length changes with the digit count, and
                // that length selects the step table on the next change. A shorter value is
                // zero-padded to 6 digits first.
                if (freq.Length < 6)
                {
                    freq = freq.PadLeft(6, '0');
                }
                switch (freq.Length)
                {
                    case 6:
                        FrequencyBox.Text = "0" + freq.Substring(0, 3) + "'" + freq.Substring(3, 3);
                        break;
                    case 7:
                        // Seven digits get two separators: 7074000 shows as "7'074'000".
                        FrequencyBox.Text = freq.Substring(0, 1) + "'" + freq.Substring(1, 3) + "'" + freq.Substring(4, 3);
                        break;
                    case 8:
                        FrequencyBox.Text = freq.Substring(0, 2) + "'" + freq.Substring(2, 3) + "'" + freq.Substring(5, 3);
                        break;
                    case 9:
                        FrequencyBox.Text = freq.Substring(0, 3) + "'" + freq.Substring(3, 3) + "'" + freq.Substring(6, 3);
                        break;
                }
                // The stored index is reused as it is. If the digit count changed, for example
                // from 9'999'000 to 10'000'000, the same index now falls on a different place
                // value.
                FrequencyBox.SelectionStart = ErrorCount;
                FrequencyBox.SelectionLength = 1;
            }

            // Speech runs whether or not the range check passed, so it announces the computed
            // value: 7074000 is spoken as VFO A 7074 kilohertz. Any announcement still in progress
            // is cancelled first.
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                double Khz = (Convert.ToDouble(temp) / 1000);
                SpeechAnnouncer.Speak("VFO A " + Convert.ToString(Khz) + " kilohertz");
            }
        }

        /// <summary>
        /// On a mouse press in frequencyBox, the caret is moved off a separator or the end of the
        /// text into SampleCount, as the wheel handlers do. Then IsCalibrating is cleared and the
        /// confirm and cancel buttons are shown.
        /// </summary>
        void HandleVfoMouseDown(object sender, MouseEventArgs e)
        {
            SampleCount = frequencyBox.SelectionStart;
            frequencyBox.SelectionLength = 1;

            if (frequencyBox.SelectedText == "'")
            {
                frequencyBox.SelectionStart = SampleCount + 1;
                SampleCount++;
            }
            if (frequencyBox.TextLength == frequencyBox.SelectionStart)
            {
                SampleCount--;
                frequencyBox.SelectionStart = SampleCount;
                frequencyBox.SelectionLength = 1;
            }
            IsCalibrating = false;
            confirmButton.Visible = true;
            cancelButton.Visible = true;
        }

        /// <summary>
        /// Handles keyboard editing of frequencyBox. The caret is first brought onto a digit and
        /// stored in SampleCount. Up and Down step that digit through ApplyVfoWheelStep, and Left
        /// and Right move the caret while skipping separators. Other keys choose a new value for
        /// that one digit, which is then sent as an IF command.
        /// </summary>
        void HandleVfoKeyDown(object sender, KeyEventArgs e)
        {
            // Marks that the Up or Down path already sent its own command, so the
            // digit-replacement send at the end is skipped.
            bool boolDone = false;

            try
            {
                SampleCount = frequencyBox.SelectionStart;
                // A caret at the end of the text is moved back onto the last digit.
                if (SampleCount > frequencyBox.Text.Length - 1)
                {
                    SampleCount--;
                }

                // On a separator the caret moves right onto the next digit. Checking one character
                // is enough because two separators never sit side by side.
                if (frequencyBox.Text.Substring(SampleCount, 1) == "'")
                {
                    SampleCount++;
                }
                string text = frequencyBox.Text;
                // iValue starts as the digit under the caret. A key not matched below leaves it
                // unchanged, so the current value is sent again with that digit as it was.
                int iValue = Convert.ToInt32(frequencyBox.Text.Substring(SampleCount, 1));
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        e.Handled = true;
                        ApplyVfoWheelStep(-1);
                        boolDone = true;
                        frequencyBox.SelectionStart = SampleCount;
                        frequencyBox.SelectionLength = 1;
                        break;
                    case Keys.Up:
                        e.Handled = true;
                        ApplyVfoWheelStep(1);
                        boolDone = true;
                        frequencyBox.SelectionStart = SampleCount;
                        frequencyBox.SelectionLength = 1;
                        break;
                    case Keys.Left:
                        e.Handled = true;
                        // At index 0, Left does nothing. Otherwise the caret moves left, and lands
                        // one place further if that spot is a separator: from index 2 of
                        // "7'074'000" it goes to 0.
                        if (SampleCount != 0)
                        {
                            SampleCount--;
                            if (frequencyBox.Text.Substring(SampleCount, 1) == "'")
                            {
                                SampleCount--;
                            }
                            frequencyBox.SelectionStart = SampleCount;
                            frequencyBox.SelectionLength = 1;
                        }
                        // Caret moves return early, so nothing is sent to the radio.
                        return;
                    case Keys.Right:
                        e.Handled = true;
                        // Right stops at the last character and skips a separator in the same way.
                        if (SampleCount != frequencyBox.Text.Length - 1)
                        {
                            SampleCount++;
                            if (frequencyBox.Text.Substring(SampleCount, 1) == "'")
                            {
                                SampleCount++;
                            }
                            frequencyBox.SelectionStart = SampleCount;
                            frequencyBox.SelectionLength = 1;
                        }
                        return;
                    case Keys.D1:
                        iValue = 1;
                        break;
                    case Keys.D2:
                        iValue = 2;
                        break;
                    case Keys.D3:
                        iValue = 3;
                        break;
                    case Keys.D4:
                        iValue = 4;
                        break;
                    case Keys.D5:
                        iValue = 5;
                        break;
                    case Keys.D6:
                        iValue = 6;
                        break;
                    case Keys.D7:
                        iValue = 7;
                        break;
                    case Keys.D8:
                        iValue = 8;
                        break;
                    case Keys.D9:
                        iValue = 9;
                        break;
                    case Keys.D0:
                        iValue = 0;
                        break;
                    // Add cycles the digit up and wraps to 0 when it reaches ScaleFactor. Subtract
                    // cycles down and wraps from 0 to 9.
                    case Keys.Add:// increase 
                        iValue++;
                        if (iValue == ScaleFactor)
                        {
                            iValue = 0;
                        }
                        break;
                    case Keys.Subtract: //decrease
                        if (iValue == 0)
                        {
                            iValue = 9;
                        }
                        else
                        {
                            iValue--;
                        }
                        break;
                    case Keys.NumPad0:
                        iValue = 0;
                        break;
                    case Keys.NumPad1:
                        iValue = 1;
                        break;
                    case Keys.NumPad2:
                        iValue = 2;
                        break;
                    case Keys.NumPad3:
                        iValue = 3;
                        break;
                    case Keys.NumPad4:
                        iValue = 4;
                        break;
                    case Keys.NumPad5:
                        iValue = 5;
                        break;
                    case Keys.NumPad6:
                        iValue = 6;
                        break;
                    case Keys.NumPad7:
                        iValue = 7;
                        break;
                    case Keys.NumPad8:
                        iValue = 8;
                        break;
                    case Keys.NumPad9:
                        iValue = 9;
                        break;
                    // These keys are matched but change nothing, so, like any unlisted key, they
                    // resend the current digit.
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
                if (!boolDone)
                {
                    string tempstring = frequencyBox.Text;
                    // Replaces the character at SampleCount with iValue and keeps the rest: typing
                    // 5 at index 2 of "7'074'000" gives "7'574'000".
                    string newtempstring = tempstring.Substring(0, SampleCount)
                        + iValue.ToString() +
                        tempstring.Substring(SampleCount + 1, tempstring.Length - SampleCount - 1);
                    string fix = newtempstring.Replace("'", "");

                    // The separators are removed and the digits padded to 11, so the example above
                    // is sent as IF00007574000;.
                    string sendstring = radioLink.SendCommand("IF" + fix.PadLeft(11, '0') + ";", true);
                    // The box text is not rewritten here; only the one-digit selection is
                    // restored.
                    frequencyBox.SelectionStart = SampleCount;
                    frequencyBox.SelectionLength = 1;

                }
            }
            catch (Exception)
            {
                // Any exception ends the handler with nothing sent. Examples are Substring on an
                // empty box, where SampleCount becomes -1, or Convert.ToInt32 on a non-digit
                // character.
                return;
            }
        }

        /// <summary>
        /// Uses the same wheel handling as HandleFrequencyWheel, but for frequencyBox and
        /// SampleCount. There is no focus check, so it steps whenever the event arrives.
        /// </summary>
        void HandleVfoWheel(object sender, MouseEventArgs e)
        {
            // Uses the same scaling: a Delta of -120 with 3 scroll lines gives -1, and a product
            // that truncates to zero still gives one step.
            int lines = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
            if (lines == 0 && e.Delta > 0)
            {
                lines = 1;
            }
            else if (lines == 0 && e.Delta < 0)
            {
                lines = -1;
            }
            // if we land on separator adjust the cursor location and move
            SampleCount = frequencyBox.SelectionStart;
            // The single-character selection shows whether the caret is on a separator, which is
            // then skipped to the right.
            frequencyBox.SelectionLength = 1;

            if (frequencyBox.SelectedText == "'")
            {
                frequencyBox.SelectionStart = SampleCount + 1;
                SampleCount++;
            }
            // A caret after the end of the text is pulled back onto the last digit.
            if (frequencyBox.TextLength == frequencyBox.SelectionStart)
            {
                SampleCount--;
                frequencyBox.SelectionStart = SampleCount;
                frequencyBox.SelectionLength = 1;
            }

            // fire the wheel
            ApplyVfoWheelStep(lines);

            // reset the cursor location after we moved it for avoiding the ' formatting char
            frequencyBox.SelectionStart = SampleCount;
            frequencyBox.SelectionLength = 1;
        }

        /// <summary>
        /// Uses the same place-value tables as ApplyFrequencyWheelStep, keyed on SampleCount.
        /// Results are limited to 75000000, are sent as IF instead of FA, and are not spoken.
        /// </summary>
        void ApplyVfoWheelStep(int step)
        {
            string text = frequencyBox.Text;
            string fix = text.Replace("'", "");
            double temp = Convert.ToDouble(fix);

            // Lengths 9, 10 and 11 and the index-to-place mapping match the FrequencyBox tables. A
            // 6-digit value shown in 8 characters matches no case and is not stepped.
            switch (frequencyBox.TextLength)
            {
                case 9:
                    switch (SampleCount)
                    {
                        case 0:
                            temp = temp + step * 1000000;
                            break;
                        case 2:
                            temp = temp + step * 100000;
                            break;
                        case 3:
                            temp = temp + step * 10000;
                            break;
                        case 4:
                            temp = temp + step * 1000;
                            break;
                        case 6:
                            temp = temp + step * LargeStep;
                            break;
                        case 7:
                            temp = temp + step * ScaleFactor;
                            break;
                        case 8:
                            temp = temp + step;
                            break;
                    }
                    break;
                case 10:
                    switch (SampleCount)
                    {
                        case 0:
                            temp = temp + step * 10000000;
                            break;
                        case 1:
                            temp = temp + step * 1000000;
                            break;
                        case 3:
                            temp = temp + step * 100000;
                            break;
                        case 4:
                            temp = temp + step * 10000;
                            break;
                        case 5:
                            temp = temp + step * 1000;
                            break;
                        case 7:
                            temp = temp + step * LargeStep;
                            break;
                        case 8:
                            temp = temp + step * ScaleFactor;
                            break;
                        case 9:
                            temp = temp + step;
                            break;
                    }
                    break;
                case 11:
                    switch (SampleCount)
                    {
                        case 0:
                            temp = temp + step * 100000000;
                            break;
                        case 1:
                            temp = temp + step * 10000000;
                            break;
                        case 2:
                            temp = temp + step * 1000000;
                            break;
                        case 4:
                            temp = temp + step * 100000;
                            break;
                        case 5:
                            temp = temp + step * 10000;
                            break;
                        case 6:
                            temp = temp + step * 1000;
                            break;
                        case 8:
                            temp = temp + step * LargeStep;
                            break;
                        case 9:
                            temp = temp + step * ScaleFactor;
                            break;
                        case 10:
                            temp = temp + step;
                            break;
                    }
                    break;
            }

            // A result of zero or less, or above 75000000, is dropped without being sent or
            // redisplayed.
            if (temp > 0 && temp <= 75000000)
            {
                string freq = Convert.ToString(Convert.ToInt64(temp));

                // The IF digits are padded to 9 when connected and to 8 otherwise: 7074000 becomes
                // IF007074000; when connected.
                if (isConnected)
                {
                    string sendstring = radioLink.SendCommand("IF" + freq.PadLeft(9, '0') + ";", true);
                }
                else
                {
                    string sendstring = radioLink.SendCommand("IF" + freq.PadLeft(8, '0') + ";", true);
                }

                // Regrouping follows the layout used for FrequencyBox: 6 digits get a leading zero
                // and one separator, and 7 to 9 digits get two separators.
                if (freq.Length < 6)
                {
                    freq = freq.PadLeft(6, '0');
                }
                switch (freq.Length)
                {
                    case 6:
                        frequencyBox.Text = "0" + freq.Substring(0, 3) + "'" + freq.Substring(3, 3);
                        break;
                    case 7:
                        frequencyBox.Text = freq.Substring(0, 1) + "'" + freq.Substring(1, 3) + "'" + freq.Substring(4, 3);
                        break;
                    case 8:
                        frequencyBox.Text = freq.Substring(0, 2) + "'" + freq.Substring(2, 3) + "'" + freq.Substring(5, 3);
                        break;
                    case 9:
                        FrequencyBox.Text = freq.Substring(0, 3) + "'" + freq.Substring(3, 3) + "'" + freq.Substring(6, 3);
                        break;
                }
                // SampleCount is reused as the caret index on the new text.
                frequencyBox.SelectionStart = SampleCount;
                frequencyBox.SelectionLength = 1;
            }
        }


        /// <summary>
        /// Raises the FrequencyBox value by 1000 and sends it without changing the display. The
        /// command is FC when ftSplit equals SL1 and IF otherwise. The digits are padded to 9 in
        /// the named mode or when connected, and to 8 otherwise.
        /// </summary>
        void HandleStepUpClick(object sender, EventArgs e)
        {
            //yaesu specific
            string text2 = FrequencyBox.Text.Replace("'", "");
            double temp2 = Convert.ToDouble(text2);
            // For example, "7'074'000" becomes 7075000.
            temp2 = temp2 + 1000;

            // A whole-number double of up to 9 digits converts to plain digits with no decimal
            // point or separators.
            string freq = Convert.ToString(temp2);
            // The mode test is an exact string comparison. In that mode both branches pad to 9,
            // whatever isConnected holds.
            if (CurrentMode == "PL-390_RX-Ford")
            {
                // added sub vfo to maintain split cap bug
                if (ftSplit == "SL1")
                {
                    string sendstring = radioLink.SendCommand("FC" + freq.PadLeft(9, '0') + ";", true);
                }
                else
                {
                    string sendstring = radioLink.SendCommand("IF" + freq.PadLeft(9, '0') + ";", true);
                }
            }
            else if (isConnected)
            {
                // When connected, FC or IF is chosen the same way, with 9-digit padding.
                if (ftSplit == "SL1")
                {
                    string sendstring = radioLink.SendCommand("FC" + freq.PadLeft(9, '0') + ";", true);
                }
                else
                {
                    radioLink.SendCommand("IF" + freq.PadLeft(9, '0') + ";", true);
                }
            }
            else
            {
                // When not connected, 8-digit padding is used: 7075000 becomes IF07075000; or
                // FC07075000;.
                if (ftSplit == "SL1")
                {
                    string sendstring = radioLink.SendCommand("FC" + freq.PadLeft(8, '0') + ";", true);
                }
                else
                {
                    string sendstring = radioLink.SendCommand("IF" + freq.PadLeft(8, '0') + ";", true);
                }
            }
        }
    }
}

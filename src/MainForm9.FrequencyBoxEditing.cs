/*
 * Lets the user change a frequency one digit at a time in two text boxes, using the mouse wheel,
 * arrow keys and digit keys. For frequencyBox, FrequencyMouseWheel snaps the caret into
 * cursorIndex and calls AdjustFrequency. AdjustFrequency adds a step weighted by the caret's
 * place, sends the value through radioLink if it is in range, rewrites the box in grouped form and
 * can announce it by speech. For NameTextBox, EditBoxMouseDown must first set editBoxActive and
 * caretIndex before EditBoxMouseWheel passes steps to AdjustFrequency2. EditBoxKeyDown moves
 * caretIndex, steps, or replaces the digit under the caret and sends the result.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Adds Amount steps at the place value of the character at cursorIndex, so callers must
        /// set cursorIndex first. Amount may be negative and may be more than one step, as passed
        /// from the wheel speed.
        /// </summary>
        private void AdjustFrequency(int Amount)
        {
            string m = frequencyBox.Text;
            string q = m.Replace(EmbeddedStrings.ReadString(17596), "");
            double x = Convert.ToDouble(q);
            // Each text length has its own map because the digit places shift right by one for
            // each extra leading digit. Indexes without a case, such as 1 and 5 at length 9, leave
            // x unchanged. A length other than 9, 10 or 11 also leaves x unchanged. Example: at
            // length 10, cursorIndex 4 with Amount -2 gives x - 20000.
            switch (frequencyBox.TextLength)
            {
                case 9:
                    switch (cursorIndex)
                    {
                        case 0:
                            x = x + (Amount * 1000000);
                            break;
                        case 2:
                            x = x + (Amount * 100000);
                            break;
                        case 3:
                            x = x + (Amount * 10000);
                            break;
                        case 4:
                            x = x + (Amount * 1000);
                            break;
                        case 6:
                            // The weights at these two indexes come from ChannelCount and
                            // DigitCount rather than literals, so changing either field changes
                            // the step here; the same holds at lengths 10 and 11.
                            x = x + (Amount * ChannelCount);
                            break;
                        case 7:
                            x = x + (Amount * DigitCount);
                            break;
                        case 8:
                            x = x + (Amount);
                            break;
                    }
                    break;
                case 10:
                    switch (cursorIndex)
                    {
                        case 0:
                            x = x + (Amount * 10000000);
                            break;
                        case 1:
                            x = x + (Amount * 1000000);
                            break;
                        case 3:
                            x = x + (Amount * 100000);
                            break;
                        case 4:
                            x = x + (Amount * 10000);
                            break;
                        case 5:
                            x = x + (Amount * 1000);
                            break;
                        case 7:
                            x = x + (Amount * ChannelCount);
                            break;
                        case 8:
                            x = x + (Amount * DigitCount);
                            break;
                        case 9:
                            x = x + (Amount);
                            break;
                    }
                    break;
                case 11:
                    switch (cursorIndex)
                    {
                        case 0:
                            x = x + (Amount * 100000000);
                            break;
                        case 1:
                            x = x + (Amount * 10000000);
                            break;
                        case 2:
                            x = x + (Amount * 1000000);
                            break;
                        case 4:
                            x = x + (Amount * 100000);
                            break;
                        case 5:
                            x = x + (Amount * 10000);
                            break;
                        case 6:
                            x = x + (Amount * 1000);
                            break;
                        case 8:
                            x = x + (Amount * ChannelCount);
                            break;
                        case 9:
                            x = x + (Amount * DigitCount);
                            break;
                        case 10:
                            x = x + (Amount);
                            break;
                    }
                    break;
            }

            // The new value is used only if it lies in one of three ranges: above 0 up to
            // 75000000, from 137000000 to below 163999999, or from 420000000 to below 469999999.
            // Out of range, nothing is sent and the box keeps its old text, but the speech step
            // below still runs with the rejected value.
            if ((x > 0) && (x <= 75000000))
            {
                // Convert.ToInt64 rounds the double to a whole number. The digits are left-padded
                // with zeros to 9 places and placed between two embedded strings to form the
                // command.
                string y = System.Convert.ToString(System.Convert.ToInt64(x));
                string w = radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + y.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
                // Digits are regrouped in threes from the right, with the separator between
                // groups. For example, y = "1234567" becomes "1", "234" and "567" joined by two
                // separators. Six digits get the ReadString(69174) prefix in place of a leading
                // group. Any other length leaves the text as it was.
                switch (y.Length)
                {
                    case 6:
                        frequencyBox.Text = EmbeddedStrings.ReadString(69174) + y.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(3, 3);
                        break;
                    case 7:
                        frequencyBox.Text = y.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + y.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(4, 3);
                        break;
                    case 8:
                        frequencyBox.Text = y.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + y.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(5, 3);
                        break;
                    case 9:
                        frequencyBox.Text = y.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(6, 3);
                        break;
                }

                // Rewriting Text resets the selection, so the character at cursorIndex is selected
                // again for the next step.
                frequencyBox.SelectionStart = cursorIndex;
                frequencyBox.SelectionLength = 1;
            }
            else if ((x >= 137000000) && (x < 163999999))
            {
                // This branch and the next repeat the send-and-format steps of the first branch,
                // so any change to the command or the grouping must be made in all three.
                string y = System.Convert.ToString(System.Convert.ToInt64(x));
                string w = radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + y.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
                switch (y.Length)
                {
                    case 6:
                        frequencyBox.Text = EmbeddedStrings.ReadString(69174) + y.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(3, 3);
                        break;
                    case 7:
                        frequencyBox.Text = y.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + y.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(4, 3);
                        break;
                    case 8:
                        frequencyBox.Text = y.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + y.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(5, 3);
                        break;
                    case 9:
                        frequencyBox.Text = y.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(6, 3);
                        break;
                }

                frequencyBox.SelectionStart = cursorIndex;
                frequencyBox.SelectionLength = 1;
            }
            else if ((x >= 420000000) && (x < 469999999))
            {
                string y = System.Convert.ToString(System.Convert.ToInt64(x));
                radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + y.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
                switch (y.Length)
                {
                    case 6:
                        frequencyBox.Text = EmbeddedStrings.ReadString(69174) + y.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(3, 3);
                        break;
                    case 7:
                        frequencyBox.Text = y.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + y.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(4, 3);
                        break;
                    case 8:
                        frequencyBox.Text = y.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + y.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(5, 3);
                        break;
                    case 9:
                        frequencyBox.Text = y.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + y.Substring(6, 3);
                        break;
                }

                frequencyBox.SelectionStart = cursorIndex;
                frequencyBox.SelectionLength = 1;
            }

            // Speech runs whichever branch was taken. p is x divided by 1000, so 145500000 is
            // spoken as 145500, wrapped in two embedded strings. CancelSpeech first stops any
            // announcement still playing from an earlier step.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                double p = System.Convert.ToDouble(x) / 1000;
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(136260) + System.Convert.ToString(p) + EmbeddedStrings.ReadString(135866));
            }
        }

        /// <summary>
        /// A click turns on editBoxActive, which EditBoxMouseWheel checks. It also records the
        /// caret position in caretIndex as a one-character selection.
        /// </summary>
        private void EditBoxMouseDown(object sender, MouseEventArgs e)
        {
            editBoxActive = true;
            caretIndex = NameTextBox.SelectionStart;

            NameTextBox.SelectionLength = 1;
            // A click on a separator moves the caret one place right, onto the next digit.
            if (NameTextBox.SelectedText == EmbeddedStrings.ReadString(17596))
            {
                NameTextBox.SelectionStart = caretIndex + 1;
                caretIndex++;
            }
            // A click past the last character leaves the caret at the text length, so it is moved
            // back onto the last character and a one-character selection exists.
            if (NameTextBox.TextLength == NameTextBox.SelectionStart)
            {
                caretIndex--;
                NameTextBox.SelectionStart = caretIndex;
                NameTextBox.SelectionLength = 1;
            }

            buttonsShown = false;

            CancelButton2.Visible = true;
            ColorButton1.Visible = true;
        }

        /// <summary>
        /// Up and Down step through AdjustFrequency2, and Left and Right move caretIndex over
        /// separators. Digit, Add and Subtract keys pick a new value for the digit under the caret,
        /// which is then sent. m_setVFO_BKeys marks a step key so that the digit send at the end is
        /// skipped.
        /// </summary>
        private void EditBoxKeyDown(object sender, KeyEventArgs e)
        {
            bool m_setVFO_BKeys = false;
            try
            {
                // caretIndex is re-read from the selection on every key. A caret at the end is
                // pulled back one place and a caret on a separator is moved forward, so the
                // Substring below reads a digit.
                caretIndex = NameTextBox.SelectionStart;

                if (caretIndex > (NameTextBox.Text.Length - 1))
                {
                    caretIndex--;
                }

                if (NameTextBox.Text.Substring(caretIndex, 1) == EmbeddedStrings.ReadString(17596))
                {
                    caretIndex++;
                }

                // x starts as the digit currently under the caret. If that character is not a
                // digit, Convert.ToInt32 throws and the empty catch ends the handler without
                // sending anything.
                int x = Convert.ToInt32(NameTextBox.Text.Substring(caretIndex, 1));

                switch (e.KeyCode)
                {
                    //step section
                    case Keys.Down:
                        e.Handled = true;
                        AdjustFrequency2(-1);
                        m_setVFO_BKeys = true;
                        // Re-selecting after the step keeps the same digit selected for the next
                        // key.
                        NameTextBox.SelectionStart = caretIndex;
                        NameTextBox.SelectionLength = 1;
                        break;

                    case Keys.Up:
                        e.Handled = true;
                        AdjustFrequency2(1);
                        m_setVFO_BKeys = true;
                        NameTextBox.SelectionStart = caretIndex;
                        NameTextBox.SelectionLength = 1;
                        break;

                    //cursor moving section
                    case Keys.Left:
                        e.Handled = true;
                        // At index 0 the key is consumed and nothing moves. Otherwise the caret
                        // moves left and skips one separator; for example, from index 2 with a
                        // separator at 1, it lands on 0. Speech then announces the label
                        // LookupLabel gives for the new index.
                        if (caretIndex != 0)
                        {

                            caretIndex--;
                            if (NameTextBox.Text.Substring(caretIndex, 1) == EmbeddedStrings.ReadString(17596))
                            {
                                caretIndex--;
                            }

                            NameTextBox.SelectionStart = caretIndex;
                            NameTextBox.SelectionLength = 1;

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                string str = LookupLabel(caretIndex, EmbeddedStrings.ReadString(54778));
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135778) + str);
                            }

                        }
                        // Arrow keys return here, so neither ProcessShortcut nor the send below
                        // runs for them.
                        return;

                    case Keys.Right:
                        e.Handled = true;
                        // The last index is the right limit, and moving right skips a separator
                        // the same way.
                        if (caretIndex != NameTextBox.Text.Length - 1)
                        {

                            caretIndex++;
                            if (NameTextBox.Text.Substring(caretIndex, 1) == EmbeddedStrings.ReadString(17596))
                            {
                                caretIndex++;
                            }

                            NameTextBox.SelectionStart = caretIndex;
                            NameTextBox.SelectionLength = 1;

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                string str = LookupLabel(caretIndex, EmbeddedStrings.ReadString(54778));
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135778) + str);
                            }
                        }
                        return;

                    //text modifiers
                    case Keys.D1:
                        x = 1;
                        break;

                    case Keys.D2:
                        x = 2;
                        break;

                    case Keys.D3:
                        x = 3;
                        break;

                    case Keys.D4:
                        x = 4;
                        break;

                    case Keys.D5:
                        x = 5;
                        break;

                    case Keys.D6:
                        x = 6;
                        break;

                    case Keys.D7:
                        x = 7;
                        break;

                    case Keys.D8:
                        x = 8;
                        break;

                    case Keys.D9:
                        x = 9;
                        break;

                    case Keys.D0:
                        x = 0;
                        break;

                    // Add and Subtract wrap the digit: Add goes back to 0 when it reaches
                    // DigitCount, and Subtract turns 0 into 9 and 5 into 4.
                    case Keys.Add:
                        x++;
                        if (x == DigitCount)
                        {
                            x = 0;
                        }
                        break;

                    case Keys.Subtract:
                        if (x == 0)
                        {
                            x = 9;
                        }
                        else
                        {
                            x--;
                        }
                        break;

                    case Keys.NumPad0:
                        x = 0;
                        break;

                    case Keys.NumPad1:
                        x = 1;
                        break;

                    case Keys.NumPad2:
                        x = 2;
                        break;

                    case Keys.NumPad3:
                        x = 3;
                        break;

                    case Keys.NumPad4:
                        x = 4;
                        break;

                    case Keys.NumPad5:
                        x = 5;
                        break;

                    case Keys.NumPad6:
                        x = 6;
                        break;

                    case Keys.NumPad7:
                        x = 7;
                        break;

                    case Keys.NumPad8:
                        x = 8;
                        break;

                    case Keys.NumPad9:
                        x = 9;
                        break;
                    // These keys, and any key not listed, leave x at the current digit, so the
                    // code below resends the unchanged value.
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

                // ProcessShortcut sees every key that gets this far, including Up, Down and the
                // digit keys.
                ProcessShortcut(sender, e);
                if (!m_setVFO_BKeys)
                {
                    // The digit at caretIndex is swapped for x in a copy of the text, and
                    // separators are removed. The digits are left-padded with zeros to 11 places
                    // between the embedded prefix and suffix. NameTextBox.Text itself is not
                    // rewritten here.
                    string m = NameTextBox.Text;
                    string n = m.Substring(0, caretIndex) + x.ToString() + m.Substring(caretIndex + 1, m.Length - caretIndex - 1);
                    string o = n.Replace(EmbeddedStrings.ReadString(17596), "");
                    string w = radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + o.PadLeft(11, '0') + EmbeddedStrings.ReadString(18086), true);
                    NameTextBox.SelectionStart = caretIndex;
                    NameTextBox.SelectionLength = 1;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Wheel steps in frequencyBox run only while isHandshaking is set; otherwise the event is
        /// ignored.
        /// </summary>
        private void FrequencyMouseWheel(object sender, MouseEventArgs e)
        {
            if (isHandshaking)
            {

                // Integer division truncates toward zero. Delta 120 with 3 scroll lines gives
                // 360/360 = 1, and Delta -240 gives -2. With 1 scroll line, 120/360 = 0, which the
                // checks below turn into 1 or -1 so every notch moves at least one step.
                int speed = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
                if ((speed == 0) && (e.Delta > 0))
                {
                    speed = 1;
                }
                else if ((speed == 0) && (e.Delta < 0))
                {
                    speed = -1;
                }

                // cursorIndex is taken from the caret here because AdjustFrequency reads it to
                // pick the place value.
                cursorIndex = frequencyBox.SelectionStart;

                frequencyBox.SelectionLength = 1;

                // This uses the same snapping as the mouse-down handler. The fix-up for a caret
                // past the end moves both the selection and cursorIndex back onto the last
                // character.
                if (frequencyBox.SelectedText == EmbeddedStrings.ReadString(17596))
                {
                    frequencyBox.SelectionStart = cursorIndex + 1;
                    cursorIndex++;
                }

                if (frequencyBox.TextLength == frequencyBox.SelectionStart)
                {
                    cursorIndex--;
                    frequencyBox.SelectionStart = cursorIndex;
                    frequencyBox.SelectionLength = 1;
                }

                AdjustFrequency(speed);

                // Re-selecting after AdjustFrequency keeps the digit selected even when the new
                // value was out of range and the text was not rewritten.
                frequencyBox.SelectionStart = cursorIndex;
                frequencyBox.SelectionLength = 1;

            }
        }

        /// <summary>
        /// Works like FrequencyMouseWheel but on NameTextBox. It is gated by editBoxActive from
        /// EditBoxMouseDown and uses caretIndex and AdjustFrequency2 in place of cursorIndex and
        /// AdjustFrequency.
        /// </summary>
        private void EditBoxMouseWheel(object sender, MouseEventArgs e)
        {
            if (editBoxActive)
            {

                int speed = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
                if ((speed == 0) && (e.Delta > 0))
                {
                    speed = 1;
                }
                else if ((speed == 0) && (e.Delta < 0))
                {
                    speed = -1;
                }

                caretIndex = NameTextBox.SelectionStart;

                NameTextBox.SelectionLength = 1;

                // Applies the same separator and end-of-text snapping as EditBoxMouseDown before
                // the step is applied.
                if (NameTextBox.SelectedText == EmbeddedStrings.ReadString(17596))
                {
                    NameTextBox.SelectionStart = caretIndex + 1;
                    caretIndex++;
                }

                if (NameTextBox.TextLength == NameTextBox.SelectionStart)
                {
                    caretIndex--;
                    NameTextBox.SelectionStart = caretIndex;
                    NameTextBox.SelectionLength = 1;
                }

                AdjustFrequency2(speed);

                NameTextBox.SelectionStart = caretIndex;
                NameTextBox.SelectionLength = 1;

            }
        }
    }
}

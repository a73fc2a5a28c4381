/*
 * Lets the user edit the dotted frequency in FrequencyBox one digit at a time from the keyboard,
 * and builds a spoken label for the selected digit. HandleKeyDown2 keeps a single character
 * selected through the shared cursorPosition field and steps over dots. Up and Down call
 * StepFirstBoxFrequency, and Left and Right move the selection. Digit and numpad keys replace the
 * selected digit; the result is stripped of dots, padded to eleven digits and sent through
 * radioLink as an FA command. When speech is on, Left and Right ask GetDigitLabel for a pattern
 * string, which is kept in the LogPath field, and SpeechAnnouncer speaks it.
 */
using System;

namespace RadioControl {
    public partial class MainForm8 : 
        System.Windows.Forms.Form, IRecordStore {
        private string GetDigitLabel(int digitIndex, string boxSelector) {
            string digits;
            if ((boxSelector == ".")) {
                // Dots are removed before parsing, so the grouped text is read as one whole
                // number.
                digits = FrequencyBox.Text.Replace(".", "");
            } else {
                digits = KeyEntryBox.Text.Replace(".", "");
            }
            // Converting to double and back drops leading zeros, so the length counts only
            // significant digits: "0007.074.000" becomes "0007074000", then 7074000, then
            // "7074000", which has length 7.
            double value = Convert.ToDouble(digits);
            digits = Convert.ToString(value);
            // Only lengths 6 through 15 have a table. For any other length, or for an index with
            // no case in the chosen table, LogPath is not assigned, and whatever it held from an
            // earlier call is returned.
            switch (digits.Length) {
                // The length-6 table has the same cases and strings as the length-7 table below
                // it.
                case 6:
                    switch (digitIndex) {
                        // For example, FrequencyBox text "474.000" gives length 6, and digitIndex
                        // 0 returns "0.00.00.".
                        case 0:
                            LogPath = "0.00.00.";
                            break;
                        case 2:
                            LogPath = "00.00.00.";
                            break;
                        case 3:
                            LogPath = "000.00.00.";
                            break;
                        case 4:
                            LogPath = "0000.00.00.";
                            break;
                        case 6:
                            LogPath = ".00.00.";
                            break;
                        case 7:
                            LogPath = "0.00.00.";
                            break;
                        case 8:
                            LogPath = "00.00.00.";
                            break;
                    }
                    break;
                // For text "7.074.000" the digits give length 7; digitIndex 2, the first digit
                // after the dot, returns "00.00.00.".
                case 7:
                    switch (digitIndex) {
                        case 0:
                            LogPath = "0.00.00.";
                            break;
                        case 2:
                            LogPath = "00.00.00.";
                            break;
                        case 3:
                            LogPath = "000.00.00.";
                            break;
                        case 4:
                            LogPath = "0000.00.00.";
                            break;
                        case 6:
                            LogPath = ".00.00.";
                            break;
                        case 7:
                            LogPath = "0.00.00.";
                            break;
                        case 8:
                            LogPath = "00.00.00.";
                            break;
                    }
                    break;
                // For "14.074.000", digitIndex 3 returns "00.00.00." and digitIndex 9, the last
                // character, returns "00.00.00." as well; indexes 2 and 6, the dots in that text,
                // have no case.
                case 8:
                    switch (digitIndex) {
                        case 0:
                            LogPath = "00.00.00.";
                            break;
                        case 1:
                            LogPath = "0.00.00.";
                            break;
                        case 3:
                            LogPath = "00.00.00.";
                            break;
                        case 4:
                            LogPath = "000.00.00.";
                            break;
                        case 5:
                            LogPath = "0000.00.00.";
                            break;
                        case 7:
                            LogPath = ".00.00.";
                            break;
                        case 8:
                            LogPath = "0.00.00.";
                            break;
                        case 9:
                            LogPath = "00.00.00.";
                            break;
                    }
                    break;
                // Indexes 3 and 7 have no case in this table, so selecting them leaves LogPath
                // unchanged.
                case 9:
                    switch (digitIndex) {
                        case 0:
                            LogPath = "00.000.00.";
                            break;
                        case 1:
                            LogPath = "000.00.00.";
                            break;
                        case 2:
                            LogPath = "00.00.00.";
                            break;
                        case 4:
                            LogPath = "00.00.00.";
                            break;
                        case 5:
                            LogPath = "000.00.00.";
                            break;
                        case 6:
                            LogPath = "0000.00.00.";
                            break;
                        case 8:
                            LogPath = ".00.00.";
                            break;
                        case 9:
                            LogPath = "0.00.00.";
                            break;
                        case 10:
                            LogPath = "00.00.00.";
                            break;
                    }
                    break;
                case 10:
                    switch (digitIndex) {
                        case 0:
                            LogPath = "000.000.00.";
                            break;
                        case 2:
                            LogPath = "00.000.00.";
                            break;
                        case 3:
                            LogPath = "00.00.00.";
                            break;
                        case 4:
                            LogPath = "0.00.00.";
                            break;
                        case 6:
                            LogPath = "00.00.00.";
                            break;
                        case 7:
                            LogPath = "000.00.00.";
                            break;
                        case 8:
                            LogPath = "0000.00.00.";
                            break;
                        case 10:
                            LogPath = ".00.00.";
                            break;
                        case 11:
                            LogPath = "0.00.00.";
                            break;
                        case 12:
                            LogPath = "00.00.00.";
                            break;
                    }
                    break;
                // Indexes 0 and 1 return the same string here, and indexes 2, 6 and 10 have no
                // case.
                case 11:
                    switch (digitIndex) {
                        case 0:
                            LogPath = "0000.000.00.";
                            break;
                        case 1:
                            LogPath = "0000.000.00.";
                            break;
                        case 3:
                            LogPath = "000.000.00.";
                            break;
                        case 4:
                            LogPath = "00.00.00.";
                            break;
                        case 5:
                            LogPath = "000.00.00.";
                            break;
                        case 7:
                            LogPath = "00.00.00.";
                            break;
                        case 8:
                            LogPath = "000.00.00.";
                            break;
                        case 9:
                            LogPath = "0000.00.00.";
                            break;
                        case 11:
                            LogPath = ".00.00.";
                            break;
                        case 12:
                            LogPath = "0.00.00.";
                            break;
                        case 13:
                            LogPath = "00.00.00.";
                            break;
                    }
                    break;
                // The length-12 table has no case for index 0, so the leftmost character leaves
                // LogPath unchanged; the same holds for indexes 4 and 8.
                case 12:
                    switch (digitIndex) {
                        case 1:
                            LogPath = "000.000.00.";
                            break;
                        case 2:
                            LogPath = "00.00.00.";
                            break;
                        case 3:
                            LogPath = "0.00.00.";
                            break;
                        case 5:
                            LogPath = "00.00.00.";
                            break;
                        case 6:
                            LogPath = "000.00.00.";
                            break;
                        case 7:
                            LogPath = "0000.00.00.";
                            break;
                        case 9:
                            LogPath = ".00.00.";
                            break;
                        case 10:
                            LogPath = "0.00.00.";
                            break;
                        case 11:
                            LogPath = "00.00.00.";
                            break;
                    }
                    break;
                // Length 13 also starts at index 1, and indexes 5 and 9 have no case.
                case 13:
                    switch (digitIndex) {
                        case 1:
                            LogPath = "0000.000.00.";
                            break;
                        case 2:
                            LogPath = "000.000.00.";
                            break;
                        case 3:
                            LogPath = "00.00.00.";
                            break;
                        case 4:
                            LogPath = "000.00.00.";
                            break;
                        case 6:
                            LogPath = "00.00.00.";
                            break;
                        case 7:
                            LogPath = "000.00.00.";
                            break;
                        case 8:
                            LogPath = "0000.00.00.";
                            break;
                        case 10:
                            LogPath = ".00.00.";
                            break;
                        case 11:
                            LogPath = "0.00.00.";
                            break;
                        case 12:
                            LogPath = "00.00.00.";
                            break;
                    }
                    break;
                // Length 14 is the only table here with a case for every index from 0 to 13.
                case 14:
                    switch (digitIndex) {
                        case 0:
                            LogPath = "00000.000.00.";
                            break;
                        case 1:
                            LogPath = "00000.000.00.";
                            break;
                        case 2:
                            LogPath = "0000.000.00.";
                            break;
                        case 3:
                            LogPath = "0000.000.00.";
                            break;
                        case 4:
                            LogPath = "00000.000.00.";
                            break;
                        case 5:
                            LogPath = "000.000.00.";
                            break;
                        case 6:
                            LogPath = "00.00.00.";
                            break;
                        case 7:
                            LogPath = "000.00.00.";
                            break;
                        case 8:
                            LogPath = "00.00.00.";
                            break;
                        case 9:
                            LogPath = "000.00.00.";
                            break;
                        case 10:
                            LogPath = "0000.00.00.";
                            break;
                        case 11:
                            LogPath = ".00.00.";
                            break;
                        case 12:
                            LogPath = "0.00.00.";
                            break;
                        case 13:
                            LogPath = "00.00.00.";
                            break;
                    }
                    break;
                // Length 15 has no case for indexes 3, 7 and 11, and it ends at index 14.
                case 15:
                    switch (digitIndex) {
                        case 0:
                            LogPath = "00000.000.00.";
                            break;
                        case 1:
                            LogPath = "0000.000.00.";
                            break;
                        case 2:
                            LogPath = "00000.000.00.";
                            break;
                        case 4:
                            LogPath = "000.000.00.";
                            break;
                        case 5:
                            LogPath = "00.00.00.";
                            break;
                        case 6:
                            LogPath = "000.00.00.";
                            break;
                        case 8:
                            LogPath = "00.00.00.";
                            break;
                        case 9:
                            LogPath = "000.00.00.";
                            break;
                        case 10:
                            LogPath = "0000.00.00.";
                            break;
                        case 12:
                            LogPath = ".00.00.";
                            break;
                        case 13:
                            LogPath = "0.00.00.";
                            break;
                        case 14:
                            LogPath = "00.00.00.";
                            break;
                    }
                    break;
            }
            // Returns the field rather than a local, so an unmatched case hands back the value
            // from an earlier call.
            return LogPath;
        }
        /// <summary>
        /// Key handler for FrequencyBox that keeps one digit selected and turns key presses into
        /// radio commands. The first steps move cursorPosition onto a digit. Any exception, such as
        /// parsing a non-digit or an out-of-range Substring, is caught and ignored, and the handler
        /// stops at that point.
        /// </summary>
        private void HandleKeyDown2(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Set when Up or Down has already changed the frequency through StepFirstBoxFrequency,
            // so the digit-replacement command at the end is skipped.
            bool stepped = false;
            try {
                cursorPosition = FrequencyBox.SelectionStart;
                // A caret after the last character, where SelectionStart equals Length, is moved
                // back onto that character so Substring stays in range. On empty text this gives
                // -1, and Substring throws into the catch.
                if ((cursorPosition > (FrequencyBox.Text.Length - 1))) {
                    --cursorPosition;
                }
                // A caret sitting on a dot moves to the digit on its right; in "14.074.000", index
                // 2 becomes 3.
                if ((FrequencyBox.Text.Substring(cursorPosition, 1) == ".")) {
                    ++cursorPosition;
                }
                // digit starts as the value currently selected. Keys that do not set it below
                // leave it unchanged, so the command at the end resends the same number.
                int digit = Convert.ToInt32(FrequencyBox.Text.Substring(cursorPosition, 1));
                switch (e.KeyCode) {
                    case System.Windows.Forms.Keys.Down:
                        // Down
                        e.Handled = true;
                        // Down steps by -1 and reselects the same position; after the switch,
                        // HandleShortcutKey still runs for it.
                        StepFirstBoxFrequency(-1);
                        stepped = true;
                        FrequencyBox.SelectionStart = cursorPosition;
                        FrequencyBox.SelectionLength = 1;
                        break;
                    case System.Windows.Forms.Keys.Up:
                        // Up
                        e.Handled = true;
                        // Up works like Down but steps by +1.
                        StepFirstBoxFrequency(1);
                        stepped = true;
                        FrequencyBox.SelectionStart = cursorPosition;
                        FrequencyBox.SelectionLength = 1;
                        break;
                    case System.Windows.Forms.Keys.Left:
                        // Left
                        e.Handled = true;
                        // At index 0, Left only marks the key handled. Otherwise it moves one
                        // place left and skips a dot, so in "14.074.000" it goes from 3 to 1.
                        if ((cursorPosition != 0)) {
                            cursorPosition = (cursorPosition - 1);
                            if ((FrequencyBox.Text.Substring(cursorPosition, 1) == ".")) {
                                cursorPosition = (cursorPosition - 1);
                            }
                            FrequencyBox.SelectionStart = cursorPosition;
                            FrequencyBox.SelectionLength = 1;
                            // When speech is enabled, any announcement in progress is cancelled
                            // before the GetDigitLabel string is spoken after "Selected".
                            if (global::ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                string EncodedVFO = this.GetDigitLabel(cursorPosition, ".");
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak("Selected " + EncodedVFO);
                            }
                        }
                        // Left and Right return here, so neither HandleShortcutKey nor the FA
                        // command runs for them.
                        return;
                    case System.Windows.Forms.Keys.Right:
                        // Right
                        e.Handled = true;
                        // Right stops at the last character and skips a dot in the same way, so in
                        // "14.074.000" it goes from 1 to 3.
                        if ((cursorPosition != (FrequencyBox.Text.Length - 1))) {
                            cursorPosition = (cursorPosition + 1);
                            if ((FrequencyBox.Text.Substring(cursorPosition, 1) == ".")) {
                                cursorPosition = (cursorPosition + 1);
                            }
                            FrequencyBox.SelectionStart = cursorPosition;
                            FrequencyBox.SelectionLength = 1;
                            if (global::ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                string EncodedVFO = this.GetDigitLabel(cursorPosition, ".");
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak("Selected " + EncodedVFO);
                            }
                        }
                        return;
                    case System.Windows.Forms.Keys.D1:
                        // 1
                        digit = 1;
                        break;
                    case System.Windows.Forms.Keys.D2:
                        // 2
                        digit = 2;
                        break;
                    case System.Windows.Forms.Keys.D3:
                        // 3
                        digit = 3;
                        break;
                    case System.Windows.Forms.Keys.D4:
                        // 4
                        digit = 4;
                        break;
                    case System.Windows.Forms.Keys.D5:
                        // 5
                        digit = 5;
                        break;
                    case System.Windows.Forms.Keys.D6:
                        // 6
                        digit = 6;
                        break;
                    case System.Windows.Forms.Keys.D7:
                        // 7
                        digit = 7;
                        break;
                    case System.Windows.Forms.Keys.D8:
                        // 8
                        digit = 8;
                        break;
                    case System.Windows.Forms.Keys.D9:
                        // 9
                        digit = 9;
                        break;
                    case System.Windows.Forms.Keys.D0:
                        // 0
                        digit = 0;
                        break;
                    // Numpad Add raises the digit by one and sets it back to 0 only when the
                    // result equals ChannelCount.
                    case System.Windows.Forms.Keys.Add:
                        // UP on NUMPAD
                        digit = (digit + 1);
                        if ((digit == ChannelCount)) {
                            digit = 0;
                        }
                        break;
                    // Numpad Subtract lowers the digit by one and turns 0 into 9.
                    case System.Windows.Forms.Keys.Subtract:
                        // Down on NUMPAD
                        if ((digit == 0)) {
                            digit = 9;
                        } else {
                            digit = (digit - 1);
                        }
                        break;
                    case System.Windows.Forms.Keys.NumPad0:
                        // KeyPad 0
                        digit = 0;
                        break;
                    case System.Windows.Forms.Keys.NumPad1:
                        // KeyPad 1
                        digit = 1;
                        break;
                    case System.Windows.Forms.Keys.NumPad2:
                        // KeyPad 2
                        digit = 2;
                        break;
                    case System.Windows.Forms.Keys.NumPad3:
                        // KeyPad 3
                        digit = 3;
                        break;
                    case System.Windows.Forms.Keys.NumPad4:
                        // KeyPad 4
                        digit = 4;
                        break;
                    case System.Windows.Forms.Keys.NumPad5:
                        // KeyPad 5
                        digit = 5;
                        break;
                    case System.Windows.Forms.Keys.NumPad6:
                        // KeyPad 6
                        digit = 6;
                        break;
                    case System.Windows.Forms.Keys.NumPad7:
                        // KeyPad 7
                        digit = 7;
                        break;
                    case System.Windows.Forms.Keys.NumPad8:
                        // KeyPad 8
                        digit = 8;
                        break;
                    case System.Windows.Forms.Keys.NumPad9:
                        // KeyPad 9
                        digit = 9;
                        break;
                    // These keys, like any key not listed, leave digit unchanged and go on to
                    // HandleShortcutKey and the FA command with the number as it is.
                    case System.Windows.Forms.Keys.Select:
                        // Select
                        break;
                    case System.Windows.Forms.Keys.Print:
                        // Print Screen
                        break;
                    case System.Windows.Forms.Keys.Execute:
                        // Execute
                        break;
                    case System.Windows.Forms.Keys.Snapshot:
                        // Snapshot
                        break;
                    case System.Windows.Forms.Keys.Insert:
                        // Ins
                        break;
                    case System.Windows.Forms.Keys.Delete:
                        // Del
                        break;
                    case System.Windows.Forms.Keys.Help:
                        // Help
                        break;
                    case System.Windows.Forms.Keys.Multiply:
                        // *
                        break;
                    case System.Windows.Forms.Keys.Separator:
                        // , 
                        break;
                }
                // HandleShortcutKey receives every key except Left and Right, and Handled is set
                // to true again after it returns, whatever it did with the flag.
                this.HandleShortcutKey(sender, e);
                e.Handled = true;
                // Catch it so it won't put it in the rxfrq box
                if ((stepped == false)) {
                    // The character at cursorPosition is replaced with digit and the rest is kept.
                    // For example, "14.074.000" with cursorPosition 3 and key 5 gives
                    // "14.574.000", then "14574000", padded to "00014574000", which sends
                    // "FA00014574000;". FrequencyBox.Text itself is not written here.
                    string template = FrequencyBox.Text;
                    string mask = (template.Substring(0, cursorPosition) + (digit.ToString() + template.Substring((cursorPosition + 1), (template.Length - (cursorPosition + 1)))));
                    string ChangedVFO = mask.Replace(".", "");
                    // PadLeft fills with zeros to eleven characters; a longer number is sent as it
                    // is, because PadLeft never shortens a string.
                    radioLink.SendCommand("FA" + ChangedVFO.PadLeft(11, '0') + ";", true);
                    // The same position is reselected, so further keys keep editing that digit.
                    FrequencyBox.SelectionStart = cursorPosition;
                    FrequencyBox.SelectionLength = 1;
                }
            } catch (System.Exception) {
            }
        }

        private void HandleBoxEnter(object sender, System.EventArgs e) {
            // Clears isFirstBoxWheelEnabled and changes nothing else.
            isFirstBoxWheelEnabled = false;
        }

        private void HandleBoxLeave(object sender, System.EventArgs e) {
            // Clears isSecondBoxWheelEnabled, which is a different flag from the one
            // HandleBoxEnter clears.
            isSecondBoxWheelEnabled = false;
        }
    }
}

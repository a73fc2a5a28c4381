/*
 * Picks a label string from a table keyed by two things: the character count of a normalised
 * number taken from one of two text boxes, and a format index. The result is stored in the form's
 * shared portName field and also returned. LookupLabel chooses the text box, strips a separator
 * string and round-trips the text through a double. It then switches on the resulting length (6 to
 * 15) and, inside that, on format. Any combination without a case leaves portName untouched, so
 * callers can get back the value from an earlier call. Two Leave handlers reset boolean flags on
 * the form.
 */
using System;

namespace RadioControl
{
    public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore
    {
        /// <summary>
        /// Returns a label for the given format index, read from whichever text box vfo selects.
        /// The result is written into the portName field before it is returned, so other members
        /// reading portName see the same value. A length or format outside the table returns
        /// portName unchanged rather than failing.
        /// </summary>
        private string LookupLabel(int format, string vfo)
        {
            // Holds the raw box text first and is then overwritten with the normalised number
            // text, whose length drives the outer switch.
            string vfoText;
            // An exact, case-sensitive string comparison. Any vfo value that is not equal to the
            // stored string, including null, takes the else branch and reads NameTextBox.
            if (vfo == EmbeddedStrings.ReadString(54775))
            {
                vfoText = frequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
            }
            else
            {
                // This uses the same separator removal as the other branch, so both boxes are
                // normalised identically before parsing.
                vfoText = NameTextBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
            }

            // Parsing uses the current culture. Empty or non-numeric text throws a FormatException
            // here before portName is touched, so the exception reaches the caller.
            double curVfoValueDouble = Convert.ToDouble(vfoText);
            // Converting back to a string canonicalises the digits, and that affects the length.
            // For example, "014250000" parses to 14250000 and becomes "14250000", which has length
            // 8 rather than 9. Trailing fractional zeros are dropped the same way, while a
            // remaining fractional part adds a decimal separator and its digits to the count.
            vfoText = Convert.ToString(curVfoValueDouble);
            // Only lengths 6 through 15 have tables. Shorter or longer text, or an exponent form
            // for very large values, falls through and returns the previous portName.
            switch (vfoText.Length)
            {
                // Accepted formats for length 6 are 0, 2, 3, 4, 6, 7 and 8. Formats 1 and 5 and
                // anything above 8 set nothing.
                case 6:
                    // The inner switches reuse a small pool of string ids under different format
                    // numbers for different lengths. Changing one entry usually means checking the
                    // same id in the other length branches too.
                    switch (format)
                    {
                        case 0:
                            portName = EmbeddedStrings.ReadString(135791);
                            break;
                        case 2:
                            portName = EmbeddedStrings.ReadString(135814);
                            break;
                        case 3:
                            portName = EmbeddedStrings.ReadString(135841);
                            break;
                        case 4:
                            portName = EmbeddedStrings.ReadString(135866);
                            break;
                        case 6:
                            portName = EmbeddedStrings.ReadString(135885);
                            break;
                        case 7:
                            portName = EmbeddedStrings.ReadString(135904);
                            break;
                        case 8:
                            portName = EmbeddedStrings.ReadString(135921);
                            break;
                    }
                    break;
                // The table for length 7 is identical to the one for length 6, entry for entry.
                // Editing one without the other makes the two lengths behave differently.
                case 7:
                    switch (format)
                    {
                        case 0:
                            portName = EmbeddedStrings.ReadString(135791);
                            break;
                        case 2:
                            portName = EmbeddedStrings.ReadString(135814);
                            break;
                        case 3:
                            portName = EmbeddedStrings.ReadString(135841);
                            break;
                        case 4:
                            portName = EmbeddedStrings.ReadString(135866);
                            break;
                        case 6:
                            portName = EmbeddedStrings.ReadString(135885);
                            break;
                        case 7:
                            portName = EmbeddedStrings.ReadString(135904);
                            break;
                        case 8:
                            portName = EmbeddedStrings.ReadString(135921);
                            break;
                    }
                    break;
                // Formats for length 8 run from 0 to 9 and skip 2 and 6. Each id used for lengths
                // 6 and 7 appears here under a format one higher, for example the id at format 0
                // there is at format 1 here.
                case 8:
                    switch (format)
                    {
                        case 0:
                            portName = EmbeddedStrings.ReadString(135932);
                            break;
                        case 1:
                            portName = EmbeddedStrings.ReadString(135791);
                            break;
                        case 3:
                            portName = EmbeddedStrings.ReadString(135814);
                            break;
                        case 4:
                            portName = EmbeddedStrings.ReadString(135841);
                            break;
                        case 5:
                            portName = EmbeddedStrings.ReadString(135866);
                            break;
                        case 7:
                            portName = EmbeddedStrings.ReadString(135885);
                            break;
                        case 8:
                            portName = EmbeddedStrings.ReadString(135904);
                            break;
                        case 9:
                            portName = EmbeddedStrings.ReadString(135921);
                            break;
                    }
                    break;
                // Formats for length 9 run from 0 to 10 and skip 3 and 7. Ids 135957, 135984,
                // 136009 and 136032 are used here and not in the shorter tables.
                case 9:
                    switch (format)
                    {
                        case 0:
                            portName = EmbeddedStrings.ReadString(135957);
                            break;
                        case 1:
                            portName = EmbeddedStrings.ReadString(135984);
                            break;
                        case 2:
                            portName = EmbeddedStrings.ReadString(136009);
                            break;
                        case 4:
                            portName = EmbeddedStrings.ReadString(135814);
                            break;
                        case 5:
                            portName = EmbeddedStrings.ReadString(135841);
                            break;
                        case 6:
                            portName = EmbeddedStrings.ReadString(136032);
                            break;
                        case 8:
                            portName = EmbeddedStrings.ReadString(135885);
                            break;
                        case 9:
                            portName = EmbeddedStrings.ReadString(135904);
                            break;
                        case 10:
                            portName = EmbeddedStrings.ReadString(135921);
                            break;
                    }
                    break;
                // Formats for length 10 run from 0 to 12 and skip 1, 5 and 9. Format 0 uses an id
                // that appears only in this branch.
                case 10:
                    switch (format)
                    {
                        case 0:
                            portName = EmbeddedStrings.ReadString(136055);
                            break;
                        case 2:
                            portName = EmbeddedStrings.ReadString(135957);
                            break;
                        case 3:
                            portName = EmbeddedStrings.ReadString(135932);
                            break;
                        case 4:
                            portName = EmbeddedStrings.ReadString(135791);
                            break;
                        case 6:
                            portName = EmbeddedStrings.ReadString(135814);
                            break;
                        case 7:
                            portName = EmbeddedStrings.ReadString(135841);
                            break;
                        case 8:
                            portName = EmbeddedStrings.ReadString(135866);
                            break;
                        case 10:
                            portName = EmbeddedStrings.ReadString(135885);
                            break;
                        case 11:
                            portName = EmbeddedStrings.ReadString(135904);
                            break;
                        case 12:
                            portName = EmbeddedStrings.ReadString(135921);
                            break;
                    }
                    break;
                // Formats for length 11 run from 0 to 13 and skip 2, 6 and 10. This is the only
                // table whose highest format, 13, reads id 136172 instead of 135921.
                case 11:
                    switch (format)
                    {
                        case 0:
                            portName = EmbeddedStrings.ReadString(136078);
                            break;
                        case 1:
                            portName = EmbeddedStrings.ReadString(136103);
                            break;
                        case 3:
                            portName = EmbeddedStrings.ReadString(136126);
                            break;
                        case 4:
                            portName = EmbeddedStrings.ReadString(135932);
                            break;
                        case 5:
                            portName = EmbeddedStrings.ReadString(136153);
                            break;
                        case 7:
                            portName = EmbeddedStrings.ReadString(135814);
                            break;
                        case 8:
                            portName = EmbeddedStrings.ReadString(135841);
                            break;
                        case 9:
                            portName = EmbeddedStrings.ReadString(135866);
                            break;
                        case 11:
                            portName = EmbeddedStrings.ReadString(135885);
                            break;
                        case 12:
                            portName = EmbeddedStrings.ReadString(135904);
                            break;
                        case 13:
                            portName = EmbeddedStrings.ReadString(136172);
                            break;
                    }
                    break;
                // Length 12 has no format 0 and skips 4 and 8, so format 0 keeps the previous
                // portName. Its highest format is 11, lower than the 13 used for length 11.
                case 12:
                    switch (format)
                    {
                        case 1:
                            portName = EmbeddedStrings.ReadString(136126);
                            break;
                        case 2:
                            portName = EmbeddedStrings.ReadString(135932);
                            break;
                        case 3:
                            portName = EmbeddedStrings.ReadString(135791);
                            break;
                        case 5:
                            portName = EmbeddedStrings.ReadString(135814);
                            break;
                        case 6:
                            portName = EmbeddedStrings.ReadString(135841);
                            break;
                        case 7:
                            portName = EmbeddedStrings.ReadString(135866);
                            break;
                        case 9:
                            portName = EmbeddedStrings.ReadString(135885);
                            break;
                        case 10:
                            portName = EmbeddedStrings.ReadString(135904);
                            break;
                        case 11:
                            portName = EmbeddedStrings.ReadString(135921);
                            break;
                    }
                    break;
                // Length 13 also has no format 0 and skips 5 and 9. Its formats run from 1 to 12.
                case 13:
                    switch (format)
                    {
                        case 1:
                            portName = EmbeddedStrings.ReadString(136103);
                            break;
                        case 2:
                            portName = EmbeddedStrings.ReadString(136126);
                            break;
                        case 3:
                            portName = EmbeddedStrings.ReadString(135932);
                            break;
                        case 4:
                            portName = EmbeddedStrings.ReadString(136153);
                            break;
                        case 6:
                            portName = EmbeddedStrings.ReadString(135814);
                            break;
                        case 7:
                            portName = EmbeddedStrings.ReadString(135841);
                            break;
                        case 8:
                            portName = EmbeddedStrings.ReadString(135866);
                            break;
                        case 10:
                            portName = EmbeddedStrings.ReadString(135885);
                            break;
                        case 11:
                            portName = EmbeddedStrings.ReadString(135904);
                            break;
                        case 12:
                            portName = EmbeddedStrings.ReadString(135921);
                            break;
                    }
                    break;
                // Length 14 is the only table with a case for every format from 0 to 13. Any value
                // in that range replaces portName, and only values outside it keep the old one.
                case 14:
                    switch (format)
                    {
                        case 0:
                            portName = EmbeddedStrings.ReadString(136185);
                            break;
                        case 1:
                            portName = EmbeddedStrings.ReadString(136214);
                            break;
                        case 2:
                            portName = EmbeddedStrings.ReadString(136078);
                            break;
                        case 3:
                            portName = EmbeddedStrings.ReadString(136103);
                            break;
                        case 4:
                            portName = EmbeddedStrings.ReadString(136241);
                            break;
                        case 5:
                            portName = EmbeddedStrings.ReadString(136126);
                            break;
                        case 6:
                            portName = EmbeddedStrings.ReadString(135932);
                            break;
                        case 7:
                            portName = EmbeddedStrings.ReadString(136153);
                            break;
                        case 8:
                            portName = EmbeddedStrings.ReadString(135814);
                            break;
                        case 9:
                            portName = EmbeddedStrings.ReadString(135841);
                            break;
                        case 10:
                            portName = EmbeddedStrings.ReadString(135866);
                            break;
                        case 11:
                            portName = EmbeddedStrings.ReadString(135885);
                            break;
                        case 12:
                            portName = EmbeddedStrings.ReadString(135904);
                            break;
                        case 13:
                            portName = EmbeddedStrings.ReadString(135921);
                            break;
                    }
                    break;
                // Formats for length 15, the longest handled, run from 0 to 14 and skip 3, 7 and
                // 11. Format 14 is the highest format index accepted anywhere in the method.
                case 15:
                    switch (format)
                    {
                        case 0:
                            portName = EmbeddedStrings.ReadString(136214);
                            break;
                        case 1:
                            portName = EmbeddedStrings.ReadString(136078);
                            break;
                        case 2:
                            portName = EmbeddedStrings.ReadString(136241);
                            break;
                        case 4:
                            portName = EmbeddedStrings.ReadString(136126);
                            break;
                        case 5:
                            portName = EmbeddedStrings.ReadString(135932);
                            break;
                        case 6:
                            portName = EmbeddedStrings.ReadString(136153);
                            break;
                        case 8:
                            portName = EmbeddedStrings.ReadString(135814);
                            break;
                        case 9:
                            portName = EmbeddedStrings.ReadString(135841);
                            break;
                        case 10:
                            portName = EmbeddedStrings.ReadString(135866);
                            break;
                        case 12:
                            portName = EmbeddedStrings.ReadString(135885);
                            break;
                        case 13:
                            portName = EmbeddedStrings.ReadString(135904);
                            break;
                        case 14:
                            portName = EmbeddedStrings.ReadString(135921);
                            break;
                    }
                    break;
            }

            // Returning the field, not a local, means an unmatched length or format yields
            // whatever portName held before. On the first such call that is the field's initial
            // value.
            return portName;
        }

        /// <summary>
        /// Clears isHandshaking whenever the Leave event this handler is attached to fires. Code
        /// that tests the flag afterwards sees false until something sets it again.
        /// </summary>
        private void OnPrimaryInputLeave(object sender, System.EventArgs e) => isHandshaking = false;

        /// <summary>
        /// Clears editBoxActive on the Leave event it is attached to, in the same way as the
        /// handler above. The two flags are independent, and leaving one input does not reset the
        /// other's flag.
        /// </summary>
        private void OnSecondaryInputLeave(object sender, System.EventArgs e) => editBoxActive = false;
    }
}

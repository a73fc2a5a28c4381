/*
 * Event handlers turn a control's chosen value into a command and mirror the same value into cells
 * 130 to 140, and four loaders fill the group lists from stored slices. Each Send handler builds
 * its command from a prefix field, an embedded string picked by number, the formatted value and
 * embedded string 18086. It passes the command to deviceLink.ApplyFilter, then writes the
 * formatted value with SetCellText. The first four handlers use groupFivePrefix and the rest use
 * agcPrefix. The loaders raise the shared suppressEvents flag so that filling the lists does not
 * fire the handlers and send commands back.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class CommandForm : Form
    {
        /// <summary>
        /// The sign of the choice is not sent as part of the number; it selects embedded string
        /// 23513 for negative values and 23516 otherwise, and only the magnitude follows. For "-5"
        /// the command carries string 23513 then "05"; for "7" it carries string 23516 then "07".
        /// The item text must parse with Convert.ToInt32, or a FormatException leaves the handler
        /// before anything is sent.
        /// </summary>
        private void SendSignedHourSelection(object sender, EventArgs e)
        {
            // The flag is true only while a Load method is filling lists, so changes made by code
            // there are not echoed back as commands.
            if (suppressEvents)
                return;

            ComboBox cb = (ComboBox)sender;
            // With no selection SelectedItem is null and ToString throws, so a handler like this
            // expects a chosen item.
            string val = cb.SelectedItem.ToString();
            int iVal = Convert.ToInt32(val);

            string ml;
            if (iVal < 0)
            {
                ml = EmbeddedStrings.ReadString(23513);
                // Removes the leading minus so that only the digits are padded; ml carries the
                // sign in the command.
                val = val.Remove(0, 1);
            }
            else
            {
                ml = EmbeddedStrings.ReadString(23516);
            }

            deviceLink.ApplyFilter(groupFivePrefix + EmbeddedStrings.ReadString(23443) + ml + val.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            // Message 130 keeps a negative value's minus sign before the padded magnitude, so "-5"
            // leaves "-05" and 5 leaves "05".
            deviceLink.SetCellText(130, (iVal < 0 ? "-" : "") + val.PadLeft(2, '0'));
        }
        /// <summary>
        /// Sends the item text padded to two characters, so "3" becomes "03"; PadLeft never
        /// shortens, so a three-digit item would go out unchanged.
        /// </summary>
        private void SendHourSelection(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox cb = (ComboBox)sender;
            string val = cb.SelectedItem.ToString();

            deviceLink.ApplyFilter(groupFivePrefix + EmbeddedStrings.ReadString(23448) + val.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(131, val.PadLeft(2, '0'));
        }
        private void SendMinuteSelection(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox cb = (ComboBox)sender;
            string val = cb.SelectedItem.ToString();

            deviceLink.ApplyFilter(groupFivePrefix + EmbeddedStrings.ReadString(23453) + val.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(132, val.PadLeft(2, '0'));
        }
        /// <summary>
        /// Sends the zero-based position of the choice rather than its text, and without padding.
        /// With nothing selected SelectedIndex is -1, so "-1" would be sent and written to cell
        /// 133.
        /// </summary>
        private void SendHourIndexSelection(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox cb = (ComboBox)sender;
            string val = cb.SelectedIndex.ToString();

            deviceLink.ApplyFilter(groupFivePrefix + EmbeddedStrings.ReadString(23458) + val + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(133, val);
        }
        /// <summary>
        /// The NumericUpDown handlers pad the text of Value to three characters: 7 becomes "007"
        /// and 45 becomes "045". A value of 1000 stays "1000" because PadLeft never truncates.
        /// </summary>
        private void SendStartValue(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            NumericUpDown mfk = (NumericUpDown)sender;
            string val = mfk.Value.ToString();

            // Embedded strings 23443 to 23458 also follow groupFivePrefix in the handlers above,
            // so only the prefix sets these commands apart from those.
            deviceLink.ApplyFilter(agcPrefix + EmbeddedStrings.ReadString(23438) + val.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(134, val.PadLeft(3, '0'));
        }
        private void SendEndValue(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            NumericUpDown mfk = (NumericUpDown)sender;
            string val = mfk.Value.ToString();

            deviceLink.ApplyFilter(agcPrefix + EmbeddedStrings.ReadString(23443) + val.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(135, val.PadLeft(3, '0'));
        }
        private void SendOffsetValue(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            NumericUpDown mfk = (NumericUpDown)sender;
            string val = mfk.Value.ToString();

            deviceLink.ApplyFilter(agcPrefix + EmbeddedStrings.ReadString(23448) + val.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(136, val.PadLeft(3, '0'));
        }
        private void SendIntervalValue(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            NumericUpDown mfk = (NumericUpDown)sender;
            string val = mfk.Value.ToString();

            deviceLink.ApplyFilter(agcPrefix + EmbeddedStrings.ReadString(23453) + val.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(137, val.PadLeft(3, '0'));
        }
        private void SendStartIndexValue(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox ddl = (ComboBox)sender;
            string val = ddl.SelectedIndex.ToString();

            deviceLink.ApplyFilter(agcPrefix + EmbeddedStrings.ReadString(23458) + val + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(138, val);
        }
        /// <summary>
        /// Unlike the index handlers next to it, this handler sends the item's text padded to three
        /// characters, so an item "50" goes out as "050".
        /// </summary>
        private void SendDurationSelection(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox ddl = (ComboBox)sender;
            string val = ddl.SelectedItem.ToString();

            deviceLink.ApplyFilter(agcPrefix + EmbeddedStrings.ReadString(23463) + val.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(139, val.PadLeft(3, '0'));
        }
        /// <summary>
        /// Pairs with SendDurationSelection on the same kind of list: that handler records the item
        /// text in cell 139, and this one records the position in cell 140.
        /// </summary>
        private void SendDurationIndex(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;

            ComboBox ddl = (ComboBox)sender;
            string val = ddl.SelectedIndex.ToString();

            deviceLink.ApplyFilter(agcPrefix + EmbeddedStrings.ReadString(23468) + val + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(140, val);
        }

        /// <summary>
        /// Fills the first group's lists from slices 0 to 13 in slice order, with one GetSlice(n,
        /// 1) call for each list. Text boxes and index boxes are interleaved as the slice order
        /// requires.
        /// </summary>
        private void LoadGroupOneSettings()
        {
            // Setting the lists raises their change events; this flag makes the Send handlers
            // return early. It is cleared again even if anything below throws.
            suppressEvents = true;
            try
            {

            // ResetText empties the box first. Assigning SelectedText replaces only the selected
            // part of the text, so without the reset the slice would be inserted into the old text
            // instead of replacing it.
            ComboBox10.ResetText();
            string settingn = deviceLink.GetSlice(0, 1);
            ComboBox10.SelectedText = settingn;

            ComboBox14.ResetText();
            settingn = deviceLink.GetSlice(1, 1);
            ComboBox14.SelectedText = settingn;

            ComboBox13.ResetText();
            settingn = deviceLink.GetSlice(2, 1);
            ComboBox13.SelectedText = settingn;

            // These slices are read as list positions. Convert.ToInt32 throws on non-numeric text,
            // and SelectedIndex throws if the number is below -1 or past the last item. Either
            // exception stops the rest of the load, but the finally block still clears the flag.
            settingn = deviceLink.GetSlice(3, 1);
            ComboBox02.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(4, 1);
            ComboBox11.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(5, 1);
            ComboBox12.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(6, 1);
            ComboBox01.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(7, 1);
            ComboBox03.SelectedIndex = Convert.ToInt32(settingn);

            ComboBox04.ResetText();
            settingn = deviceLink.GetSlice(8, 1);
            ComboBox04.SelectedText = settingn;

            settingn = deviceLink.GetSlice(9, 1);
            ComboBox05.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(10, 1);
            ComboBox06.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(11, 1);
            ComboBox07.SelectedIndex = Convert.ToInt32(settingn);

            ComboBox08.ResetText();
            settingn = deviceLink.GetSlice(12, 1);
            ComboBox08.SelectedText = settingn;
            settingn = deviceLink.GetSlice(13, 1);
            ComboBox09.SelectedIndex = Convert.ToInt32(settingn);

            }
            finally
            {
                suppressEvents = false;
            }
        }
        /// <summary>
        /// Same pattern for the second group, reading slices 14 to 28 in order. The lists are
        /// filled in slice order rather than in the order of their names.
        /// </summary>
        private void LoadGroupTwoSettings()
        {
            // Raised before any list changes, for the same reason as in LoadGroupOneSettings, and
            // cleared in finally so that a failed load does not leave the handlers muted.
            suppressEvents = true;
            try
            {

            ComboBox24.ResetText();
            string settingn = deviceLink.GetSlice(14, 1);
            ComboBox24.SelectedText = settingn;

            ComboBox19.ResetText();
            settingn = deviceLink.GetSlice(15, 1);
            ComboBox19.SelectedText = settingn;

            ComboBox18.ResetText();
            settingn = deviceLink.GetSlice(16, 1);
            ComboBox18.SelectedText = settingn;

            settingn = deviceLink.GetSlice(17, 1);
            ComboBox20.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(18, 1);
            ComboBox25.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(19, 1);
            ComboBox26.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(20, 1);
            ComboBox27.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(21, 1);
            ComboBox21.SelectedIndex = Convert.ToInt32(settingn);

            ComboBox15.ResetText();
            settingn = deviceLink.GetSlice(22, 1);
            ComboBox15.SelectedText = settingn;

            settingn = deviceLink.GetSlice(23, 1);
            ComboBox22.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(24, 1);
            ComboBox23.SelectedIndex = Convert.ToInt32(settingn);

            ComboBox28.ResetText();
            settingn = deviceLink.GetSlice(25, 1);
            ComboBox28.SelectedText = settingn;

            settingn = deviceLink.GetSlice(26, 1);
            ComboBox29.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(27, 1);
            ComboBox16.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(28, 1);
            ComboBox17.SelectedIndex = Convert.ToInt32(settingn);

            }
            finally
            {
                suppressEvents = false;
            }
        }
        /// <summary>
        /// Third group, reading slices 29 to 42. Here text boxes and index boxes alternate more
        /// often, so each slice must go to the kind of box that matches its stored form.
        /// </summary>
        private void LoadGroupThreeSettings()
        {
            suppressEvents = true;
            try
            {

            ComboBox40.ResetText();
            string settingn = deviceLink.GetSlice(29, 1);
            ComboBox40.SelectedText = settingn;

            ComboBox36.ResetText();
            settingn = deviceLink.GetSlice(30, 1);
            ComboBox36.SelectedText = settingn;

            ComboBox35.ResetText();
            settingn = deviceLink.GetSlice(31, 1);
            ComboBox35.SelectedText = settingn;

            settingn = deviceLink.GetSlice(32, 1);
            ComboBox37.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(33, 1);
            ComboBox41.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(34, 1);
            ComboBox42.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(35, 1);
            ComboBox43.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(36, 1);
            ComboBox38.SelectedIndex = Convert.ToInt32(settingn);

            ComboBox32.ResetText();
            settingn = deviceLink.GetSlice(37, 1);
            ComboBox32.SelectedText = settingn;

            settingn = deviceLink.GetSlice(38, 1);
            ComboBox39.SelectedIndex = Convert.ToInt32(settingn);

            ComboBox30.ResetText();
            settingn = deviceLink.GetSlice(39, 1);
            ComboBox30.SelectedText = settingn;

            settingn = deviceLink.GetSlice(40, 1);
            ComboBox31.SelectedIndex = Convert.ToInt32(settingn);

            ComboBox33.ResetText();
            settingn = deviceLink.GetSlice(41, 1);
            ComboBox33.SelectedText = settingn;

            settingn = deviceLink.GetSlice(42, 1);
            ComboBox34.SelectedIndex = Convert.ToInt32(settingn);

            }
            finally
            {
                suppressEvents = false;
            }
        }
        /// <summary>
        /// Fourth group, reading slices 45 to 48 and then 50 to 60, and filling one list for each
        /// slice.
        /// </summary>
        private void LoadGroupFourSettings()
        {
            suppressEvents = true;
            try
            {

            ComboBox55.ResetText();
            // The first three slices of each group are written as text rather than as positions,
            // which matches how their boxes are loaded in the other groups.
            string settingn = deviceLink.GetSlice(45, 1);
            ComboBox55.SelectedText = settingn;

            ComboBox51.ResetText();
            settingn = deviceLink.GetSlice(46, 1);
            ComboBox51.SelectedText = settingn;

            ComboBox50.ResetText();
            settingn = deviceLink.GetSlice(47, 1);
            ComboBox50.SelectedText = settingn;

            settingn = deviceLink.GetSlice(48, 1);
            ComboBox44.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(50, 1);
            ComboBox52.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(51, 1);
            ComboBox56.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(52, 1);
            ComboBox57.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(53, 1);
            ComboBox58.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(54, 1);
            ComboBox53.SelectedIndex = Convert.ToInt32(settingn);

            ComboBox47.ResetText();
            settingn = deviceLink.GetSlice(55, 1);
            ComboBox47.SelectedText = settingn;

            settingn = deviceLink.GetSlice(56, 1);
            ComboBox45.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(57, 1);
            ComboBox54.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(58, 1);
            ComboBox46.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(59, 1);
            ComboBox48.SelectedIndex = Convert.ToInt32(settingn);
            settingn = deviceLink.GetSlice(60, 1);
            ComboBox49.SelectedIndex = Convert.ToInt32(settingn);

            }
            finally
            {
                suppressEvents = false;
            }
        }
    }
}

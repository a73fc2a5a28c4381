/*
 * Reads the radio's memory channels one at a time over radioLink with "ME" queries and appends one
 * row per channel to MemoryTable. Each reply has a fixed layout, so a programmed channel is
 * decoded by character position into frequency, mode, shift, offset, lockout, tone, tag and power
 * text, while a "?;" reply yields a row holding only the channel label. Three ranges are read in
 * this order: numbered channels below ChannelCount, paired A/B slots up to 117, then channels from
 * 118 to an end that depends on ActiveMode. Before that, every ChannelList entry is queried and
 * its reply handed to ApplyEntry, and the radio menu form may be opened.
 */
namespace RadioControl {
    using System;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using NAudio.Gui;
    using NAudio.Dsp;
    using NAudio.Wave;
    using NAudio;
    using Microsoft.Win32;
    using System.Net.Sockets;
    using ElmeLix;
    using ElmeLix.Properties;
    using System.Data.SQLite;

    public partial class MainForm9 : Form, IRecordStore {

        /// <summary>
        /// Makes one blocking radio round trip per queried channel. Any exception inside the try,
        /// such as a malformed reply or a column name that already exists, is swallowed by the
        /// empty catch at the end, so MemoryTable keeps only the rows added before the failure.
        /// </summary>
        private void LoadChannels(string value)
        {
            String reply;

            // Each row's first cell is sent unpadded as the channel number, and every raw reply,
            // including "?;", goes to ApplyEntry. This pass runs outside the try, so an exception
            // here reaches the caller and stops the rest of the method.
            for (int i = 0; i < ChannelList.Rows.Count; i++) {
                reply = radioLink.SendCommand("ME" + Convert.ToString(ChannelList.Rows[i][0]) + ";", false);
                ApplyEntry(reply);
            }

            // Runs after the ChannelList pass and before the table is filled, only when the saved
            // setting is on. With the setting on, each call creates a new RadioMenuForm2 and
            // replaces the reference held in radioMenuForm.
            if (ElmeLix.Properties.Settings.Default.YaesuRadioMenuOpen) {
                radioMenuForm = new RadioMenuForm2(this);
                radioMenuForm.Show();
                radioMenuItem.Checked = true;
            }

            try {
                String number;
                String label;
                // Numbers the A/B pairs of the second range and starts at 1, so the first pair is
                // labelled M1A and M1B.
                int pairIndex = 1;


                // Columns are added on every call, so MemoryTable must not hold them yet;
                // otherwise the first Add throws and no rows are loaded. Several names end in a
                // space, and any lookup by name must match that exactly. Each Rows.Add below fills
                // these columns by position: label, tag, frequency, mode, shift, clarifier,
                // lockout text, tone, a fixed "00", power.
                MemoryTable.Columns.Add("Band");
                MemoryTable.Columns.Add("Tag ");
                MemoryTable.Columns.Add("Freq ");
                MemoryTable.Columns.Add("Mode ");
                MemoryTable.Columns.Add("Railroad ");
                MemoryTable.Columns.Add("Offset ");
                MemoryTable.Columns.Add("Lockout ");
                MemoryTable.Columns.Add("Tone Mode ");
                MemoryTable.Columns.Add("CTCSS F");
                MemoryTable.Columns.Add("Power ");

                String tag;
                int lastChannel;

                // First range: channels 1 to ChannelCount - 1, each padded to three digits, so
                // channel 7 goes out as ME007;. A "?;" reply marks an empty slot.
                for (int channel = 1; channel < ChannelCount; channel++) {
                    number = Convert.ToString(channel).PadLeft(3, '0');
                    reply = radioLink.SendCommand("ME" + number + ";", false);
                    if (reply != "?;") {
                        label = Convert.ToString(channel).PadLeft(3, '0');
                        // Characters 5 to 13 hold nine frequency digits. Leading zeros are
                        // trimmed, a dot goes before the last three digits, and the result's
                        // length sets where the comma goes. For example, 014250000 becomes
                        // 14250000, then 14250.000, which is nine characters long, so the comma
                        // goes at index 2: 14,250.000. 007074000 ends as 7,074.000. An all-zero
                        // field trims to empty, so Insert throws and the catch ends the load.
                        System.String freq = reply.Substring(5, 9).TrimStart(new Char[] { '0' });
                        freq = freq.Insert(freq.Length - 3, ".");
                        if (freq.Length == 8) {
                            freq = freq.Insert(1, ",");
                        }
                        else if (freq.Length == 9) {
                            freq = freq.Insert(2, ",");
                        }
                        else if (freq.Length == 10) {
                            freq = freq.Insert(3, ",");
                        }

                        // Character 21 is the mode code; the MapLabel result is what goes into the
                        // "Mode " column.
                        System.String mode = reply.Substring(21, 1);
                        mode = MapLabel(mode);

                        // Characters 19 and 20 give the shift, which is stored in the "Railroad "
                        // column. A code outside the four listed cases is kept as the raw two
                        // characters.
                        String shift = reply.Substring(19, 2);
                        switch (shift) {
                            case "00":
                                shift = "Simplex";
                                break;
                            case "10":
                                shift = "Positive";
                                break;
                            case "01":
                                shift = "Negative";
                                break;
                            case "11":
                                shift = "5MHz Neg";
                                break;
                        }
                        // Characters 14 to 18 are stored unchanged in the "Offset " column.
                        String clarifier = reply.Substring(14, 5);
                        // Character 22 sets the "Lockout " text: only "0" reads as "On 1", and
                        // every other character becomes "Off 0".
                        String status = reply.Substring(22, 1);
                        if (status == "0") {
                            status = "On 1";
                        }
                        else {
                            status = "Off 0";
                        }
                        // Character 23 selects the tone mode. The default branch replaces one
                        // specific embedded value, and any other unknown character is kept as it
                        // is.
                        String toneSetting = reply.Substring(23, 1);
                        switch (toneSetting) {
                            case "0":
                                toneSetting = "Off 0";
                                break;
                            case "1":
                                toneSetting = "On 1";
                                break;
                            case "2":
                                toneSetting = "Mute";
                                break;
                            case "3":
                                toneSetting = "BND";
                                break;
                            default:
                                if (toneSetting == EmbeddedStrings.ReadString(23810)) {
                                    toneSetting = EmbeddedStrings.ReadString(53593);
                                }
                                break;
                        }
                        // Character 26 is power; a value outside 0 to 2 stays as the raw
                        // character.
                        String level = reply.Substring(26, 1);
                        if (level == "0") {
                            level = "High 0";
                        }
                        else if (level == "1") {
                            level = "MID 1";
                        }
                        else if (level == "2") {
                            level = "Low 2";
                        }
                        // Characters 28 to 39 are the twelve-character tag, kept with any padding.
                        // A reply must be at least 40 characters long, or one of these Substring
                        // calls throws into the catch.
                        tag = reply.Substring(28, 12);
                        // The "CTCSS F" column always gets "00"; it is not read from the reply.
                        MemoryTable.Rows.Add(label, tag, freq, mode, shift, clarifier, status, toneSetting, "00",
                            level);
                    }
                    else {
                        // An empty slot still gets a row with just its label, so rows follow
                        // channel order with no gaps.
                        label = Convert.ToString(channel).PadLeft(3, '0');
                        MemoryTable.Rows.Add(label);
                    }
                }
                // Second range: from ChannelCount up to 117 in steps of two, reading two
                // consecutive channels per step as one pair, with unpadded numbers. If
                // ChannelCount were 100, channels 100 and 101 would become M1A and M1B, and
                // channels 116 and 117 would become M9A and M9B.
                for (int channel = ChannelCount; channel < 118; channel += 2) {
                    reply = radioLink.SendCommand("ME" + Convert.ToString(channel) + ";", false);
                    if (reply != "?;") {
                        label = "M" + Convert.ToString(pairIndex) + "A";
                        // Same frequency formatting as the first range, except that only the
                        // eight- and nine-character cases get a comma.
                        System.String freq = reply.Substring(5, 9).TrimStart(new Char[] { '0' });
                        freq = freq.Insert(freq.Length - 3, ".");
                        if (freq.Length == 8) {
                            freq = freq.Insert(1, ",");
                        }
                        else if (freq.Length == 9) {
                            freq = freq.Insert(2, ",");
                        }

                        System.String mode = reply.Substring(21, 1);
                        mode = MapLabel(mode);

                        String shift = reply.Substring(19, 2);
                        switch (shift) {
                            case "00":
                                shift = "Simplex";
                                break;
                            case "10":
                                shift = "Positive";
                                break;
                            case "01":
                                shift = "Negative";
                                break;
                            case "11":
                                shift = "5MHz Neg";
                                break;
                        }
                        String clarifier = reply.Substring(14, 5);
                        String status = reply.Substring(22, 1);
                        if (status == "0") {
                            status = "On 1";
                        }
                        else {
                            status = "Off 0";
                        }
                        String toneSetting = reply.Substring(23, 1);
                        switch (toneSetting) {
                            case "0":
                                toneSetting = "Off 0";
                                break;
                            case "1":
                                toneSetting = "On 1";
                                break;
                            case "2":
                                toneSetting = "Mute";
                                break;
                            case "3":
                                toneSetting = "BND";
                                break;
                            default:
                                if (toneSetting == EmbeddedStrings.ReadString(23810)) {
                                    toneSetting = EmbeddedStrings.ReadString(53593);
                                }
                                break;
                        }
                        String level = reply.Substring(26, 1);
                        if (level == "0") {
                            level = "High 0";
                        }
                        else if (level == "1") {
                            level = "MID 1";
                        }
                        else if (level == "2") {
                            level = "Low 2";
                        }
                        tag = reply.Substring(28, 12);
                        MemoryTable.Rows.Add(label, tag, freq, mode, shift, clarifier, status, toneSetting, "00",
                            level);
                    }
                    else {
                        // A failed A query still adds its label-only row before the B channel is
                        // read, so each pair always yields two rows, A first.
                        label = "M" + Convert.ToString(pairIndex) + "A";
                        MemoryTable.Rows.Add(label);
                    }
                    // The B half is channel + 1 and is decoded exactly like the A half.
                    reply = radioLink.SendCommand("ME" + Convert.ToString(channel + 1) + ";", false);
                    if (reply != "?;") {
                        label = "M" + Convert.ToString(pairIndex) + "B";
                        System.String freq = reply.Substring(5, 9).TrimStart(new Char[] { '0' });
                        freq = freq.Insert(freq.Length - 3, ".");
                        if (freq.Length == 8) {
                            freq = freq.Insert(1, ",");
                        }
                        else if (freq.Length == 9) {
                            freq = freq.Insert(2, ",");
                        }

                        System.String mode = reply.Substring(21, 1);
                        mode = MapLabel(mode);

                        String shift = reply.Substring(19, 2);
                        switch (shift) {
                            case "00":
                                shift = "Simplex";
                                break;
                            case "10":
                                shift = "Positive";
                                break;
                            case "01":
                                shift = "Negative";
                                break;
                            case "11":
                                shift = "5MHz Neg";
                                break;
                        }
                        String clarifier = reply.Substring(14, 5);
                        String status = reply.Substring(22, 1);
                        if (status == "0") {
                            status = "On 1";
                        }
                        else {
                            status = "Off 0";
                        }
                        String toneSetting = reply.Substring(23, 1);
                        switch (toneSetting) {
                            case "0":
                                toneSetting = "Off 0";
                                break;
                            case "1":
                                toneSetting = "On 1";
                                break;
                            case "2":
                                toneSetting = "Mute";
                                break;
                            case "3":
                                toneSetting = "BND";
                                break;
                            default:
                                if (toneSetting == EmbeddedStrings.ReadString(23810)) {
                                    toneSetting = EmbeddedStrings.ReadString(53593);
                                }
                                break;
                        }
                        String level = reply.Substring(26, 1);
                        if (level == "0") {
                            level = "High 0";
                        }
                        else if (level == "1") {
                            level = "MID 1";
                        }
                        else if (level == "2") {
                            level = "Low 2";
                        }
                        tag = reply.Substring(28, 12);
                        MemoryTable.Rows.Add(label, tag, freq, mode, shift, clarifier, status, toneSetting, "00",
                            level);
                    }
                    else {
                        label = "M" + Convert.ToString(pairIndex) + "B";
                        MemoryTable.Rows.Add(label);
                    }
                    // Advances only after both rows of the pair have been added.
                    pairIndex = pairIndex + 1;
                }

                // Reset here and then set by the model check; the third loop stops just below this
                // value.
                lastChannel = 0;

                // ActiveMode names the connected model. The four listed models end the last range
                // at channel 127, and any other value ends it at 130.
                if (ActiveMode == "FT-991A" || ActiveMode == "FT-991" || ActiveMode == "FTDX-101D" || ActiveMode == "FTDX-101MP") {
                    lastChannel = 128;
                }
                else {
                    lastChannel = 131;
                }

                // Third range: channels 118 up to lastChannel - 1, padded to three digits and
                // labelled by number like the first range. This gives 10 rows for the listed
                // models and 13 for the rest.
                for (int channel = 118; channel < lastChannel; channel++) {
                    number = Convert.ToString(channel).PadLeft(3, '0');
                    reply = radioLink.SendCommand("ME" + number + ";", false);
                    if (reply != "?;") {
                        label = Convert.ToString(channel).PadLeft(3, '0');
                        // Only the eight- and nine-character cases get a comma here, as in the
                        // pair range.
                        System.String freq = reply.Substring(5, 9).TrimStart(new Char[] { '0' });
                        freq = freq.Insert(freq.Length - 3, ".");
                        if (freq.Length == 8) {
                            freq = freq.Insert(1, ",");
                        }
                        else if (freq.Length == 9) {
                            freq = freq.Insert(2, ",");
                        }

                        System.String mode = reply.Substring(21, 1);
                        mode = MapLabel(mode);

                        String shift = reply.Substring(19, 2);
                        switch (shift) {
                            case "00":
                                shift = "Simplex";
                                break;
                            case "10":
                                shift = "Positive";
                                break;
                            case "01":
                                shift = "Negative";
                                break;
                            case "11":
                                shift = "5MHz Neg";
                                break;
                        }
                        String clarifier = reply.Substring(14, 5);
                        String status = reply.Substring(22, 1);
                        if (status == "0") {
                            status = "On 1";
                        }
                        else {
                            status = "Off 0";
                        }
                        String toneSetting = reply.Substring(23, 1);
                        switch (toneSetting) {
                            case "0":
                                toneSetting = "Off 0";
                                break;
                            case "1":
                                toneSetting = "On 1";
                                break;
                            case "2":
                                toneSetting = "Mute";
                                break;
                            case "3":
                                toneSetting = "BND";
                                break;
                            default:
                                if (toneSetting == EmbeddedStrings.ReadString(23810)) {
                                    toneSetting = EmbeddedStrings.ReadString(53593);
                                }
                                break;
                        }
                        String level = reply.Substring(26, 1);
                        if (level == "0") {
                            level = "High 0";
                        }
                        else if (level == "1") {
                            level = "MID 1";
                        }
                        else if (level == "2") {
                            level = "Low 2";
                        }
                        tag = reply.Substring(28, 12);
                        MemoryTable.Rows.Add(label, tag, freq, mode, shift, clarifier, status, toneSetting, "00",
                            level);
                    }
                    else {
                        // As in the first range, an empty slot still gets a label-only row, so the
                        // table ends with one row per channel in this range.
                        label = Convert.ToString(channel).PadLeft(3, '0');
                        MemoryTable.Rows.Add(label);
                    }
                }
            }
            catch (Exception) {

            }

        }

        /// <summary>
        /// Forwards value unchanged to LoadAllRows and does nothing else.
        /// </summary>
        private void SendCommand3(string value) {
            LoadAllRows(value);
        }
    }
}

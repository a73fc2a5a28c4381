/*
 * Changes the radio frequency in two ways: by adding a digit at the highlighted position in
 * EditBox, or by stepping FrequencyBox up or down by a fixed amount. It also checks a remote XML
 * file for a newer program version. Each frequency path strips the separator string from the
 * displayed text, parses the remaining digits, changes the value, zero-pads it to nine digits and
 * sends it through radioLink.SendCommand between a prefix and a suffix string. StepNumber sends
 * only inside three ranges and rewrites EditBox in grouped form, while the fixed-step handlers
 * pick their command prefix from ftSplit. The update check reads and clears the isSyncing field,
 * which decides whether the up-to-date message is shown.
 */
namespace RadioControl
{
    using System;
    using System.Net;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;

    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Adds digit times the place value of the character at SecondarySelectionStart to the
        /// value shown in EditBox. The place value depends on both that index and the total text
        /// length. The digit is added to what is already there rather than replacing it, so a sum
        /// above nine carries into the next place. An index with no case, or a text length other
        /// than nine, ten or eleven, leaves the value unchanged, but that value still goes through
        /// the range check and is sent.
        /// </summary>
        private void StepNumber(int digit)
        {
            string text = EditBox.Text;
            string digits = text.Replace(EmbeddedStrings.ReadString(17596), "");
            double frequency = Convert.ToDouble(digits);
            // The length of the formatted text, not the digit count, selects the table of place
            // values. For nine characters indices 1 and 5 have no case, for ten characters indices
            // 2 and 6, and for eleven characters indices 3 and 7.
            switch (EditBox.TextLength)
            {
                // Nine characters: index 0 carries the millions place, and indices 6, 7 and 8
                // carry the last three places, weighted by HundredMultiplier, CodeLength and one.
                case 9:
                    switch (SecondarySelectionStart)
                    {
                        case 0:
                            frequency += digit * 1000000;
                            break;

                        case 2:
                            frequency += digit * 100000;
                            break;

                        case 3:
                            // Example: the digits 1294567 with digit 2 at index 3 gain 2 × 10000,
                            // giving 1314567, so the carry changes the hundred-thousands digit
                            // too.
                            frequency += digit * 10000;
                            break;

                        case 4:
                            frequency += digit * 1000;
                            break;

                        case 6:
                            frequency += digit * HundredMultiplier;
                            break;

                        case 7:
                            frequency += digit * CodeLength;
                            break;

                        case 8:
                            frequency += digit;
                            break;
                    }
                    break;

                // Ten characters shift every place one index to the right compared with nine, and
                // add a ten-millions place at index 0.
                case 10:
                    switch (SecondarySelectionStart)
                    {
                        case 0:
                            frequency += digit * 10000000;
                            break;

                        case 1:
                            frequency += digit * 1000000;
                            break;

                        case 3:
                            frequency += digit * 100000;
                            break;

                        case 4:
                            frequency += digit * 10000;
                            break;

                        case 5:
                            frequency += digit * 1000;
                            break;

                        case 7:
                            frequency += digit * HundredMultiplier;
                            break;

                        case 8:
                            frequency += digit * CodeLength;
                            break;

                        case 9:
                            frequency += digit;
                            break;
                    }
                    break;

                // Eleven characters add a hundred-millions place at index 0, which is the widest
                // value the nine-digit padded command field can carry.
                case 11:
                    switch (SecondarySelectionStart)
                    {
                        case 0:
                            frequency += digit * 100000000;
                            break;

                        case 1:
                            frequency += digit * 10000000;
                            break;

                        case 2:
                            frequency += digit * 1000000;
                            break;

                        case 4:
                            frequency += digit * 100000;
                            break;

                        case 5:
                            frequency += digit * 10000;
                            break;

                        case 6:
                            frequency += digit * 1000;
                            break;

                        case 8:
                            frequency += digit * HundredMultiplier;
                            break;

                        case 9:
                            frequency += digit * CodeLength;
                            break;

                        case 10:
                            frequency += digit;
                            break;
                    }
                    break;
            }
            // Only three ranges are sent: above zero up to 75,000,000; from 137,000,000 below
            // 163,999,999; and from 420,000,000 below 469,999,999. A value outside all of them,
            // such as 100,000,000, is neither sent nor redisplayed, so EditBox keeps its old text.
            if (frequency > 0.0 && frequency <= 7.5E+07)
            {
                // Convert.ToInt64 turns the double into whole digits with no separators, and the
                // length of that string drives the regrouping below. A value under 100,000 has
                // fewer than six digits, matches no case and leaves EditBox as it was, although
                // the command is still sent.
                string hz = Convert.ToString(Convert.ToInt64(frequency));
                // PadLeft makes the field nine digits for values below a billion; for example,
                // 1314567 becomes 001314567, placed between the prefix and suffix strings.
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) +
                    hz.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086),
                    true);
                // Rebuild the display by splitting the digits into groups of three from the right,
                // with the separator string between groups. A six-digit value gets a leading
                // string from the table instead of a leading digit group.
                switch (hz.Length)
                {
                    case 6:
                        EditBox.Text =
                            EmbeddedStrings.ReadString(69174) +
                            hz.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + hz.Substring(3, 3);
                        break;

                    case 7:
                        EditBox.Text = hz.Substring(0, 1) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(1, 3) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(4, 3);
                        break;

                    case 8:
                        EditBox.Text = hz.Substring(0, 2) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(2, 3) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(5, 3);
                        break;

                    case 9:
                        FrequencyBox.Text = hz.Substring(0, 3) +
                                            EmbeddedStrings.ReadString(17596) +
                                            hz.Substring(3, 3) +
                                            EmbeddedStrings.ReadString(17596) +
                                            hz.Substring(6, 3);
                        break;
                }
                // Reselect the single character at the edited index after the text is replaced, so
                // that repeated calls keep stepping the same place.
                EditBox.SelectionStart = SecondarySelectionStart;
                EditBox.SelectionLength = 1;
            }
            else if (frequency >= 1.37E+08 && frequency < 1.63999999E+08)
            {
                // This range and the next repeat the first range's send and regrouping steps, so a
                // change to the command or display format has to be made in all three blocks.
                string hz = Convert.ToString(Convert.ToInt64(frequency));
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) +
                    hz.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086),
                    true);
                switch (hz.Length)
                {
                    case 6:
                        EditBox.Text =
                            EmbeddedStrings.ReadString(69174) +
                            hz.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + hz.Substring(3, 3);
                        break;

                    case 7:
                        EditBox.Text = hz.Substring(0, 1) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(1, 3) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(4, 3);
                        break;

                    case 8:
                        EditBox.Text = hz.Substring(0, 2) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(2, 3) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(5, 3);
                        break;

                    case 9:
                        EditBox.Text = hz.Substring(0, 3) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(3, 3) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(6, 3);
                        break;
                }
                EditBox.SelectionStart = SecondarySelectionStart;
                EditBox.SelectionLength = 1;
            }
            else if (frequency >= 4.2E+08 && frequency < 4.69999999E+08)
            {
                // Nine-digit values in this range, such as 435000000, use the three-three-three
                // grouping.
                string hz = Convert.ToString(Convert.ToInt64(frequency));
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) +
                    hz.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086),
                    true);
                switch (hz.Length)
                {
                    case 6:
                        EditBox.Text =
                            EmbeddedStrings.ReadString(69174) +
                            hz.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + hz.Substring(3, 3);
                        break;

                    case 7:
                        EditBox.Text = hz.Substring(0, 1) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(1, 3) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(4, 3);
                        break;

                    case 8:
                        EditBox.Text = hz.Substring(0, 2) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(2, 3) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(5, 3);
                        break;

                    case 9:
                        EditBox.Text = hz.Substring(0, 3) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(3, 3) +
                                       EmbeddedStrings.ReadString(17596) +
                                       hz.Substring(6, 3);
                        break;
                }
                EditBox.SelectionStart = SecondarySelectionStart;
                EditBox.SelectionLength = 1;
            }
        }

        /// <summary>
        /// Steps up by 1000 from FrequencyBox's text, not EditBox's, and sends the result.
        /// FrequencyBox itself is not changed by this handler.
        /// </summary>
        private void OnAddThousandClick(object sender, EventArgs e)
        {
            string text =
                FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
            double frequency = Convert.ToDouble(text) + 1000;
            // Convert.ToString of a whole double gives plain digits. For example, 14074000 + 1000
            // yields "14075000", which is padded to 014075000.
            string hz = Convert.ToString(frequency);
            // When ftSplit equals the stored string, the command starts with the prefix read from
            // 73051 instead of 42166. The padded digits and the suffix are the same either way.
            if (ftSplit == EmbeddedStrings.ReadString(70624))
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(73051) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
            else
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Same steps as OnAddThousandClick with a step of 3000; for example, 14074000 is sent as
        /// 014077000.
        /// </summary>
        private void OnAddThreeThousandClick(object sender, EventArgs e)
        {
            string text =
                FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
            double frequency = Convert.ToDouble(text) + 3000;
            string hz = Convert.ToString(frequency);
            if (ftSplit == EmbeddedStrings.ReadString(70624))
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(73051) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
            else
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Same steps with a step of 5000; for example, 14074000 is sent as 014079000.
        /// </summary>
        private void OnAddFiveThousandClick(object sender, EventArgs e)
        {
            string text =
                FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
            double frequency = Convert.ToDouble(text) + 5000;
            string hz = Convert.ToString(frequency);
            if (ftSplit == EmbeddedStrings.ReadString(70624))
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(73051) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
            else
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Same steps with a step of 10000; for example, 14074000 is sent as 014084000.
        /// </summary>
        private void OnAddTenThousandClick(object sender, EventArgs e)
        {
            string text =
                FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
            double frequency = Convert.ToDouble(text) + 10000;
            string hz = Convert.ToString(frequency);
            if (ftSplit == EmbeddedStrings.ReadString(70624))
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(73051) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
            else
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Subtracts 1000; for example, 14075000 becomes 14074000 and is sent as 014074000 with the
        /// prefix chosen by ftSplit.
        /// </summary>
        private void OnSubtractThousandClick(object sender, EventArgs e)
        {
            string text =
                FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
            double frequency = Convert.ToDouble(text) - 1000;
            string hz = Convert.ToString(frequency);
            if (ftSplit == EmbeddedStrings.ReadString(70624))
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(73051) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
            else
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Subtracts 3000, otherwise the same as the other step handlers; for example, 14074000 is
        /// sent as 014071000.
        /// </summary>
        private void OnSubtractThreeThousandClick(object sender, EventArgs e)
        {
            string text =
                FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
            double frequency = Convert.ToDouble(text) - 3000;
            string hz = Convert.ToString(frequency);
            if (ftSplit == EmbeddedStrings.ReadString(70624))
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(73051) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
            else
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Subtracts 5000; for example, 14074000 is sent as 014069000.
        /// </summary>
        private void OnSubtractFiveThousandClick(object sender, EventArgs e)
        {
            string text =
                FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
            double frequency = Convert.ToDouble(text) - 5000;
            string hz = Convert.ToString(frequency);
            if (ftSplit == EmbeddedStrings.ReadString(70624))
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(73051) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
            else
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Subtracts 10000; for example, 14074000 is sent as 014064000.
        /// </summary>
        private void OnSubtractTenThousandClick(object sender, EventArgs e)
        {
            string text =
                FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
            double frequency = Convert.ToDouble(text) - 10000;
            string hz = Convert.ToString(frequency);
            if (ftSplit == EmbeddedStrings.ReadString(70624))
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(73051) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
            else
            {
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(42166) + hz.PadLeft(9, '0') +
                    EmbeddedStrings.ReadString(18086), true);
            }
        }

        /// <summary>
        /// Probes the version address, then reads it as XML to find the newest version number. It
        /// compares that number with the running assembly's version, then either offers to open a
        /// stored address or reports that no newer version was found.
        /// </summary>
        private void CheckForUpdates(object sender, EventArgs e)
        {
            Version latestVersion = null;
            XmlTextReader reader = null;
            string releaseUrl = "";
            string versionUrl = EmbeddedStrings.ReadString(73064);
            using (WebClient client = new WebClient())
            {
                try
                {
                    // The downloaded text is discarded; this call only fails fast. An unreachable
                    // address jumps to the outer catch and shows its message without any XML being
                    // read.
                    client.DownloadString(versionUrl);
                    Version currentVersion;
                    try
                    {
                        // XmlTextReader fetches the same address a second time on its own. Setting
                        // XmlResolver to null stops it from resolving external resources such as a
                        // DTD.
                        reader = new XmlTextReader(versionUrl);
                        reader.XmlResolver = null;
                        // MoveToContent skips the declaration and whitespace to reach the root
                        // element. Unless the root's name matches the expected string, nothing
                        // inside is read and latestVersion stays null.
                        reader.MoveToContent();
                        string elementName = "";
                        if (reader.NodeType == XmlNodeType.Element && reader.Name ==
                            EmbeddedStrings.ReadString(73155))
                        {
                            while (reader.Read())
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    // Remember the most recent element name so that the next text
                                    // node can be matched to it. Text is attributed to whichever
                                    // element opened last.
                                    elementName = reader.Name;
                                }
                                else if (reader.NodeType == XmlNodeType.Text && reader.HasValue)
                                {
                                    if (elementName == EmbeddedStrings.ReadString(73194))
                                    {
                                        // new Version throws on text that is not a dotted number.
                                        // The inner catch then ends the parse and keeps whatever
                                        // was read before.
                                        latestVersion = new Version(reader.Value);
                                    }
                                    else if (elementName == EmbeddedStrings.ReadString(73209))
                                    {
                                        releaseUrl = reader.Value;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The reader is null if its constructor threw; otherwise Close releases
                        // the underlying stream whether parsing finished or not.
                        if (reader != null)
                        {
                            reader.Close();
                        }
                    }
                    // The running version comes from the executing assembly's metadata, so it
                    // follows whatever version attribute the build sets.
                    currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                    if (currentVersion.CompareTo(latestVersion) < 0)
                    {
                        string caption = EmbeddedStrings.ReadString(73216);
                        string message = EmbeddedStrings.ReadString(73259);
                        if (DialogResult.Yes ==
                            MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Opens the stored address with the system's default handler, and only
                            // when the user answers Yes.
                            System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(73721));
                        }
                    }
                    else
                    {
                        // A set isSyncing suppresses the up-to-date message for one check. The
                        // flag is cleared afterwards, so the next check shows the message again
                        // unless the flag is set once more.
                        if (!isSyncing)
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(73808));
                        }
                        isSyncing = false;
                    }
                }
                catch (Exception)
                {
                    // Any exception not handled inside, including from the probe download or
                    // Process.Start, ends here with one generic message.
                    MessageBox.Show(EmbeddedStrings.ReadString(73875));
                }
            }
        }
    }
}

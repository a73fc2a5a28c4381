/*
 * Event handlers shift the frequency typed in FrequencyBox up by 3000, 5000 or 10000, or down by
 * 1000, 3000, 5000 or 10000, and send the result through radioLink. The command is built from a
 * prefix string, the zero-padded number and a suffix string. Each handler reads the box text
 * rather than a stored value, and none writes the new value back to the box, so repeated clicks
 * start from the same text. Another handler downloads an XML version document, compares it with
 * the running assembly's version and offers to open a download page. Two small handlers keep the
 * logging menu item's check mark and enabled state in step with flags on radioLink.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Adds 3000 to the parsed frequency and sends it. The mode test comes before isConnected,
        /// so in that mode the 9-digit form is sent whether or not isConnected is set; only the
        /// last branch falls back to 8 digits.
        /// </summary>
        private void OnAdd3000(object sender, EventArgs e)
        {
            // The literal "MHz" and the digit separator are removed; any other unit text or spacing
            // left in the box is passed to the number parse.
            string frequencyText = FrequencyBox.Text.Replace("MHz","").Replace("'","");

            double frequency;
            // TryParse uses the current culture and its default float styles, so the space left
            // behind by removing "MHz" is accepted. An empty box or leftover letters make it fail,
            // and the handler returns without sending anything.
            if (!double.TryParse(frequencyText, out frequency)) return;

            // Worked example: "14'074'000 MHz" becomes "14074000 ", parses to 14074000, and adding
            // 3000 gives 14077000.
            frequency = frequency + 3000.0;

            // Convert.ToString uses the current culture. A whole number such as 14077000 gives
            // "14077000" with no group separators, while a fractional value would carry a decimal
            // separator into the command.
            string newFrequency = Convert.ToString(frequency);

            if (CurrentMode == "FT991")

            {
                // ftSplit equal to "Hz" picks a different prefix entry from EmbeddedStrings. In
                // every branch of these handlers the same suffix entry closes the command.
                if (ftSplit == "Hz")
                {
                    // PadLeft(9, '0') turns "14077000" into "014077000", which sits between the
                    // prefix and the suffix.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }

            else if (isConnected)
            {

                // Outside that mode, with isConnected set, the "Hz" case uses another prefix entry
                // than the mode branch, while the other case reuses the same prefix.
                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }

            }

            else
            {

                // With isConnected false the number is padded to 8 digits instead of 9. So
                // 14077000 stays "14077000" and 7003000 becomes "07003000". A value already wider
                // than the pad width is sent unchanged, since PadLeft never truncates.
                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }
            }
        }

        /// <summary>
        /// Same parse, branch and padding steps as the 3000 handler, with a step of 5000.
        /// </summary>
        private void OnAdd5000(object sender, EventArgs e)
        {
            string frequencyText = FrequencyBox.Text.Replace("MHz", "").Replace("'", "");

            double frequency;
            if (!double.TryParse(frequencyText, out frequency)) return;

            // Example: 7000000 becomes 7005000, sent as "007005000" in the 9-digit branches and
            // "07005000" in the 8-digit one.
            frequency = frequency + 5000.0;

            string newFrequency = Convert.ToString(frequency);

            if (CurrentMode == "FT991")

            {
                if (ftSplit == "Hz")
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }

            else if (isConnected)
            {

                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }

            }

            else
            {

                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }
            }

        }

        /// <summary>
        /// Same steps as the other step handlers, with a step of 10000.
        /// </summary>
        private void OnAdd10000(object sender, EventArgs e)
        {
            string frequencyText = FrequencyBox.Text.Replace("MHz", "").Replace("'", "");

            double frequency;
            if (!double.TryParse(frequencyText, out frequency)) return;

            // Example: 21074000 becomes 21084000, sent as "021084000" or, with isConnected false
            // outside the mode, as "21084000".
            frequency = frequency + 10000.0;

            string newFrequency = Convert.ToString(frequency);

            if (CurrentMode == "FT991")

            {
                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
            }

            else if (isConnected)
            {

                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }

            }

            else
            {

                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }

            }

        }

        /// <summary>
        /// Same steps as the add handlers, but the step is subtracted.
        /// </summary>
        private void OnSubtract1000(object sender, EventArgs e)
        {

            string frequencyText = FrequencyBox.Text.Replace("MHz", "").Replace("'", "");

            double frequency;
            if (!double.TryParse(frequencyText, out frequency)) return;

            // Example: 14074000 becomes 14073000, padded to "014073000" or left as "14073000"
            // depending on the branch.
            frequency = frequency - 1000.0;

            string newFrequency = Convert.ToString(frequency);

            if (CurrentMode == "FT991")

            {
                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
            }

            else if (isConnected)
            {

                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }

            }

            else
            {

                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }

            }

        }

        /// <summary>
        /// Subtracts 3000, with the same branch order: the mode test first, then isConnected, then
        /// the 8-digit fallback.
        /// </summary>
        private void OnSubtract3000(object sender, EventArgs e)
        {

            string frequencyText = FrequencyBox.Text.Replace("MHz", "").Replace("'", "");

            double frequency;
            if (!double.TryParse(frequencyText, out frequency)) return;

            // Example: 3573000 becomes 3570000, sent as "003570000" or "03570000".
            frequency = frequency - 3000.0;

            string newFrequency = Convert.ToString(frequency);

            if (CurrentMode == "FT991")

            {
                if (ftSplit == "Hz")
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
                }
            }

            else if (isConnected)
            {

                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }

            }

            else
            {

                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086),true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }

            }
        }

        /// <summary>
        /// Subtracts 5000, with the same parsing, branching and padding as the other step handlers.
        /// </summary>
        private void OnSubtract5000(object sender, EventArgs e)
        {
            string frequencyText = FrequencyBox.Text.Replace("MHz", "").Replace("'", "");

            double frequency;
            if (!double.TryParse(frequencyText, out frequency)) return;

            // Example: 50313000 becomes 50308000, sent as "050308000" or "50308000".
            frequency = frequency - 5000.0;

            string newFrequency = Convert.ToString(frequency);

            if (CurrentMode == "FT991")

            {
                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
            }

            else if (isConnected)
            {

                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
                }

            }

            else
            {

                if (ftSplit == "Hz")
                {


                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
                }

            }
        }

        /// <summary>
        /// Subtracts 10000, with the same parsing, branching and padding as the other step
        /// handlers.
        /// </summary>
        private void OnSubtract10000(object sender, EventArgs e)
        {
            string frequencyText = FrequencyBox.Text.Replace("MHz", "").Replace("'", "");

            double frequency;
            if (!double.TryParse(frequencyText, out frequency)) return;

            // Example: 28084000 becomes 28074000, sent as "028074000" or "28074000".
            frequency = frequency - 10000.0;

            string newFrequency = Convert.ToString(frequency);

            if (CurrentMode == "FT991")

            {
                if (ftSplit == "Hz")
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
            }

            else if (isConnected)
            {

                if (ftSplit == "Hz")
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);

                }

            }

            else
            {

                if (ftSplit == "Hz")
                {


                    radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                else
                {

                    radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + newFrequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);

                }

            }
        }

        /// <summary>
        /// Fetches the version document, reads its version and Link values, then compares against
        /// the running assembly. The outer catch covers the download and everything after the inner
        /// block. So a failure in the dialogs or in opening the download page also shows the
        /// unreachable-site message.
        /// </summary>
        private void OnCheckForUpdates(object sender, EventArgs e)
        {
            System.Version newVersion = null;

            System.Xml.XmlTextReader reader = null;

            string downloadLink = "";

            string url = "http://updates.example/download/lornevexcommander_version.xml";

            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                try
                {
                    // A failed request throws here and goes straight to the outer catch. No
                    // comparison or up-to-date message happens then, and IsDirty is left
                    // unchanged.
                    string xml = client.DownloadString(url);

                    try
                    {
                        reader = new System.Xml.XmlTextReader(url);
                        // With no resolver, external resources that the document refers to, such
                        // as a DTD, are not loaded.
                        reader.XmlResolver = null;
                        // MoveToContent skips the declaration, comments and whitespace, so the
                        // root test below sees the first element.
                        reader.MoveToContent();
                        string elementName = "";

                        // Only a document whose root element is ElmeLix is read; any other
                        // root leaves newVersion null and downloadLink empty.
                        if ((reader.NodeType == System.Xml.XmlNodeType.Element) && reader.Name == "ElmeLix")
                        {
                            // elementName holds the most recent start tag. Each text node is then
                            // assigned by that name, so text inside a version element sets
                            // newVersion and text inside a Link element sets downloadLink. Text
                            // under any other element is ignored.
                            while (reader.Read())
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    elementName = reader.Name;
                                }
                                else
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Text) && (reader.HasValue))
                                    {
                                        switch (elementName)
                                        {
                                            case "version":
                                                // System.Version throws unless the text is two to
                                                // four dot-separated non-negative integers. The
                                                // inner catch swallows that, which ends the read
                                                // loop with newVersion left as it was.
                                                newVersion = new System.Version(reader.Value);

                                                break;

                                            case "Link":

                                                downloadLink = reader.Value;
                                                break;
                                        }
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
                        // Runs after a parse failure too, so the reader is closed before the
                        // comparison below.
                        if (reader != null) reader.Close();
                    }

                    System.Version curVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                    // Version.CompareTo(null) returns a positive value. A missing root, a missing
                    // version element or an unparsable version string therefore all land in the
                    // up-to-date branch. A newer document version gives a negative result and the
                    // prompt.
                    if (curVersion.CompareTo(newVersion) < 0)
                    {
                        string caption = "New Update Check";

                        string message = "There is a newer version of LorneVex available.  Do you want to open the Web download Directory?";

                        // The dialog is owned by this form. Only a Yes answer opens the download
                        // page; No does nothing further.
                        if (DialogResult.Yes == MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            System.Diagnostics.Process.Start("http://updates.example/download/");
                        }
                    }

                    else

                    {
                        // The up-to-date message appears only while IsDirty is false. IsDirty is
                        // cleared either way, so a set flag suppresses the message for one check
                        // only.
                        if (!IsDirty)
                        {
                            MessageBox.Show("LorneVex is up to date");
                        }
                        IsDirty = false;
                    }
                }
                catch (Exception)
                {
                    // The result of this OK-only dialog is never examined.
                    DialogResult myResult = MessageBox.Show("The website cannot be reached. Please try again later");
                }
            }
        }
        /// <summary>
        /// Flips loggingMenuItem.Checked and sets radioLink.isKeyerActive to the new check state.
        /// The two stay equal as long as nothing else changes either one.
        /// </summary>
        private void OnToggleLogging(object sender, EventArgs e)
        {
            if (loggingMenuItem.Checked)
            {
                loggingMenuItem.Checked = false;
                radioLink.isKeyerActive = false;
            }

            else
            {
                loggingMenuItem.Checked = true;
                radioLink.isKeyerActive = true;
            }


        }

        /// <summary>
        /// Enables the logging item exactly when radioLink.isCwSkimmerEnabled is true. It does not
        /// touch Checked or isKeyerActive, so disabling the item leaves the keyer flag as it was.
        /// </summary>
        private void RefreshLoggingMenu(object sender, EventArgs e)
        {
            if (radioLink.isCwSkimmerEnabled)
            {
                loggingMenuItem.Enabled = true;
            }

            else
            {
                loggingMenuItem.Enabled = false;

            }

        }
    }
}

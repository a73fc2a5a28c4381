/*
 * Handles the main form's menu, keyboard and panel events: it checks a downloaded XML document for
 * a newer assembly version, maps function and keypad keys to saved macros and frequency steps,
 * switches between six panels, and sends fixed commands over radioLink. Nearly every handler
 * fetches its literal text from EmbeddedStrings.ReadString by numeric key when it runs, so command
 * text and setting values are looked up there rather than written inline. The keyValue field links
 * the keys: Add and Subtract change it, and F9 and F10 use it as the amount to move the frequency.
 * The panel handlers keep one of six menu items checked and pick which command to send by
 * comparing CurrentMode with one embedded string.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Downloads the version document, then reads it again with XmlTextReader, walking the
        /// elements under the expected root. It remembers the last element name seen, so each
        /// following text node goes into latestVersion or updateText. It then compares the running
        /// assembly's version with latestVersion and either offers an update or shows a message.
        /// </summary>
        private void CheckForUpdates(object sender, EventArgs e)
        {
            Version latestVersion = null;
            System.Xml.XmlTextReader reader = null;
            string updateText = "";
            // The same string is the address for both the WebClient download and the
            // XmlTextReader, so this one key controls both reads.
            string versionUrl = EmbeddedStrings.ReadString(73064);
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                try
                {
                    // A failed download throws here and jumps to the outer catch, which shows a
                    // message box and skips the parse and the version comparison.
                    string versionData = client.DownloadString(versionUrl);
                    Version currentVersion;
                    try
                    {
                        reader = new System.Xml.XmlTextReader(versionUrl);
                        // DTDs are ignored rather than prohibited, so a document with a DOCTYPE
                        // still parses instead of throwing.
                        reader.DtdProcessing = System.Xml.DtdProcessing.Ignore;
                        reader.MoveToContent();
                        string elementName = "";
                        // Parsing happens only when the root element has the name under key
                        // 231560. Any other root leaves latestVersion null and updateText empty.
                        if ((reader.NodeType == System.Xml.XmlNodeType.Element) && (reader.Name == EmbeddedStrings.ReadString(231560)))
                        {
                            while (reader.Read())
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // elementName keeps the most recent start tag, so the text
                                    // node after it is credited to that element. End tags do not
                                    // reset it.
                                    elementName = reader.Name;
                                }
                                else
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Text) && reader.HasValue)
                                    {
                                        if (elementName == EmbeddedStrings.ReadString(73194))
                                        {
                                            // new Version throws on text that is not a version
                                            // string. The empty catch then ends parsing, but the
                                            // comparison after the finally still runs with
                                            // whatever latestVersion holds at that point.
                                            latestVersion = new Version(reader.Value);
                                        }
                                        else if (elementName == EmbeddedStrings.ReadString(73209))
                                        {
                                            updateText = reader.Value;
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
                        // The reader is closed whether parsing finished or threw, and always
                        // before the version comparison.
                        if (reader != null)
                        {
                            reader.Close();
                        }
                    }
                    currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    if (currentVersion.CompareTo(latestVersion) < 0)
                    {
                        string title = EmbeddedStrings.ReadString(73216);
                        string message = EmbeddedStrings.ReadString(73259);
                        if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // When the user answers Yes, Process.Start passes the embedded string
                            // to the shell's default handler. Answering No does nothing.
                            System.Diagnostics.Process process = System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(73721));
                        }
                    }
                    else
                    {
                        // The message appears only while isLoaded is false. Because isLoaded is
                        // cleared right after, every later call that reaches this branch shows it.
                        if (!isLoaded)
                        {
                            System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(73808));
                        }
                        isLoaded = false;
                    }
                }
                catch (Exception)
                {
                    // Any exception outside the inner parse try, including a failed download, ends
                    // here with a single message box.
                    DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(73875));
                }
            }
        }
        /// <summary>
        /// The checkbox and radioLink.FrequencyRewriteEnabled are always set together, so the UI and the link
        /// never disagree after a toggle.
        /// </summary>
        private void ToggleFlagCheckBox(object sender, EventArgs e)
        {
            if (FlagCheckBox.Checked)
            {
                FlagCheckBox.Checked = false;
                radioLink.FrequencyRewriteEnabled = false;
            }
            else
            {
                FlagCheckBox.Checked = true;
                radioLink.FrequencyRewriteEnabled = true;
            }
        }
        /// <summary>
        /// Enables FlagCheckBox only while radioLink reports an open port. If speech is enabled, it
        /// cancels pending speech before speaking a fixed announcement.
        /// </summary>
        private void RefreshEnabledState(object sender, EventArgs e)
        {
            if (radioLink.IsPortOpen)
            {
                FlagCheckBox.Enabled = true;
            }
            else
            {
                FlagCheckBox.Enabled = false;
            }
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(139357));
            }
        }
        /// <summary>
        /// The branches are exclusive, so only the first matching test acts. Only F9, F10, Add,
        /// Subtract and the Space branch set e.Handled; every other key leaves it false.
        /// </summary>
        private void OnMainKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                try
                {
                    // F1 to F8 all follow this pattern. The macro from settings goes to SetFormat
                    // only when its last character equals the string under key 18086, the same
                    // terminator appended to the F9 and F10 commands.
                    string macro = ElmeLix.Properties.Settings.Default.F1Macro;
                    // An empty macro makes Substring(-1, 1) throw ArgumentOutOfRangeException, and
                    // a null one throws NullReferenceException. The empty catch turns both into a
                    // silent no-op for that key.
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                try
                {
                    string macro = ElmeLix.Properties.Settings.Default.F2Macro;
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                try
                {
                    string macro = ElmeLix.Properties.Settings.Default.F3Macro;
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                try
                {
                    string macro = ElmeLix.Properties.Settings.Default.F4Macro;
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                try
                {
                    string macro = ElmeLix.Properties.Settings.Default.F5Macro;
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F6)
            {
                try
                {
                    string macro = ElmeLix.Properties.Settings.Default.F6Macro;
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F7)
            {
                try
                {
                    string macro = ElmeLix.Properties.Settings.Default.F7Macro;
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F8)
            {
                try
                {
                    string macro = ElmeLix.Properties.Settings.Default.F8Macro;
                    if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                    {
                        SetFormat(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F9)
            {
                // The number is parsed from FrequencyBox after removing every occurrence of the
                // string under key 17596, then reduced by keyValue. This runs outside any try, so
                // unparsable text throws out of the handler. Example: text that parses to 7040000
                // with keyValue 1000 gives 7039000.
                double frequency = Convert.ToDouble(FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "")) - keyValue;
                // PadLeft only adds leading zeros up to 8 characters, so 7039000 becomes
                // "07039000" and a longer result is sent unchanged. Convert.ToString uses the
                // current culture, so a fractional value would carry that culture's decimal
                // separator.
                string frequencyText = Convert.ToString(frequency).PadLeft(8, '0');
                // The command is built from the prefix under key 40905, the padded number and the
                // terminator under key 18086.
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + frequencyText + EmbeddedStrings.ReadString(18086), true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F10)
            {
                // Same as F9 but adds keyValue, so F9 and F10 move the frequency down and up by
                // the same amount.
                double frequency = Convert.ToDouble(FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "")) + keyValue;
                string frequencyText = Convert.ToString(frequency).PadLeft(8, '0');
                radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + frequencyText + EmbeddedStrings.ReadString(18086), true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Add)
            {
                // keyValue is matched by its string form against four embedded strings. A match
                // moves it one place forward along ChannelCount, DelayMilliseconds, 1000, 10000,
                // and a value matching none of them is left unchanged.
                string step = Convert.ToString(keyValue);
                if (step == EmbeddedStrings.ReadString(17677))
                {
                    keyValue = ChannelCount;
                }
                else if (step == EmbeddedStrings.ReadString(17646))
                {
                    keyValue = DelayMilliseconds;
                }
                else if (step == EmbeddedStrings.ReadString(24200))
                {
                    keyValue = 1000;
                }
                else if (step == EmbeddedStrings.ReadString(24985))
                {
                    keyValue = 10000;
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Subtract)
            {
                // Subtract steps the other way, setting 1, ChannelCount, DelayMilliseconds or 1000
                // depending on which of four embedded strings the current value matches. Any other
                // value is left unchanged.
                string step = Convert.ToString(keyValue);
                if (step == EmbeddedStrings.ReadString(17646))
                {
                    keyValue = 1;
                }
                else if (step == EmbeddedStrings.ReadString(24200))
                {
                    keyValue = ChannelCount;
                }
                else if (step == EmbeddedStrings.ReadString(24985))
                {
                    keyValue = DelayMilliseconds;
                }
                else if (step == EmbeddedStrings.ReadString(60272))
                {
                    keyValue = 1000;
                }
                e.Handled = true;
            }
            else if (e.Alt && e.KeyCode == Keys.M)
            {
                // Alt+M is tested before the SpaceBarTransmit branch, so it acts even when that
                // setting is on. PerformClick raises TransmitButton's Click.
                TransmitButton.PerformClick();
            }
            else if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
            {
                // Reached only when no earlier key test matched and SpaceBarTransmit is on. Space
                // then sends a fixed command and shows BlinkIndicator, which this handler never
                // hides again.
                if (e.KeyCode == Keys.Space)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);
                    BlinkIndicator.Visible = true;
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Two of the three recognised K3Scope values enable the four KX3/K3 menu items and disable
        /// Kx3ScopeFifthMenuItem, and the third does the reverse. Any other value leaves all five
        /// Enabled states as they were.
        /// </summary>
        private void ApplyScopeSettings(object sender, EventArgs e)
        {
            string scopeSetting = ElmeLix.Properties.Settings.Default.K3Scope;
            if (scopeSetting == EmbeddedStrings.ReadString(72960))
            {
                KX3ScopeMenuItem.Enabled = true;
                KX3SamplingMenuItem.Enabled = true;
                K3ScopeMenuItem.Enabled = true;
                K3ScopeAltMenuItem.Enabled = true;
                Kx3ScopeFifthMenuItem.Enabled = false;
            }
            else if (scopeSetting == EmbeddedStrings.ReadString(51065))
            {
                KX3ScopeMenuItem.Enabled = true;
                KX3SamplingMenuItem.Enabled = true;
                K3ScopeMenuItem.Enabled = true;
                K3ScopeAltMenuItem.Enabled = true;
                Kx3ScopeFifthMenuItem.Enabled = false;
            }
            else if (scopeSetting == EmbeddedStrings.ReadString(51070))
            {
                KX3ScopeMenuItem.Enabled = false;
                KX3SamplingMenuItem.Enabled = false;
                K3ScopeMenuItem.Enabled = false;
                K3ScopeAltMenuItem.Enabled = false;
                Kx3ScopeFifthMenuItem.Enabled = true;
            }
            // As in RefreshEnabledState, pending speech is cancelled before the announcement, and
            // only when speech is enabled.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265834));
            }
        }
        /// <summary>
        /// Passes an embedded string directly to Process.Start, which opens it with the shell's
        /// default handler.
        /// </summary>
        private void OpenHelpPage(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(73996));
        }
        /// <summary>
        /// Works like OpenHelpPage, only with a different string key.
        /// </summary>
        private void OpenSupportPage(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(74073));
        }
        /// <summary>
        /// Each ShowTab handler brings its own panel to the front and checks only its own menu item
        /// among the six, so the checks follow the visible panel. ShowTabOne sends the same command
        /// whatever CurrentMode is.
        /// </summary>
        private void ShowTabOne(object sender, EventArgs e)
        {
            HomePanel.BringToFront();
            HomeMenuItem.Checked = true;
            ProfileMenuItem.Checked = false;
            RightMeterOption5MenuItem.Checked = false;
            ReportsMenuItem.Checked = false;
            ArchiveMenuItem.Checked = false;
            HelpMenuItem.Checked = false;
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74170), true);
        }
        private void ShowTabTwo(object sender, EventArgs e)
        {
            ProfilePanel.BringToFront();
            HomeMenuItem.Checked = false;
            ProfileMenuItem.Checked = true;
            RightMeterOption5MenuItem.Checked = false;
            ReportsMenuItem.Checked = false;
            ArchiveMenuItem.Checked = false;
            HelpMenuItem.Checked = false;
            // Tab two sends key 74190 when CurrentMode differs from the string under key 42112,
            // and 74210 when it matches. Tabs three and four reuse these keys shifted by one
            // place, so changing one key affects more than one tab.
            if (CurrentMode != EmbeddedStrings.ReadString(42112))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(74190), true);
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(74210), true);
            }
        }
        private void ShowTabThree(object sender, EventArgs e)
        {
            MemoryPanel.BringToFront();
            HomeMenuItem.Checked = false;
            ProfileMenuItem.Checked = false;
            RightMeterOption5MenuItem.Checked = true;
            ReportsMenuItem.Checked = false;
            ArchiveMenuItem.Checked = false;
            HelpMenuItem.Checked = false;
            // Sends key 74210 when the mode differs and 74230 when it matches.
            if (CurrentMode != EmbeddedStrings.ReadString(42112))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(74210), true);
            }
            else
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74230), true);
            }
        }
        private void ShowTabFour(object sender, EventArgs e)
        {
            ReportsPanel.BringToFront();
            HomeMenuItem.Checked = false;
            ProfileMenuItem.Checked = false;
            RightMeterOption5MenuItem.Checked = false;
            ReportsMenuItem.Checked = true;
            ArchiveMenuItem.Checked = false;
            HelpMenuItem.Checked = false;
            // Sends key 74230 when the mode differs and 74190 when it matches, completing the
            // three-key rotation shared with tabs two and three.
            if (CurrentMode != EmbeddedStrings.ReadString(42112))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74230), true);
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(74190), true);
            }
        }
        private void ShowTabFive(object sender, EventArgs e)
        {
            ArchivePanel.BringToFront();
            HomeMenuItem.Checked = false;
            ProfileMenuItem.Checked = false;
            RightMeterOption5MenuItem.Checked = false;
            ReportsMenuItem.Checked = false;
            ArchiveMenuItem.Checked = true;
            HelpMenuItem.Checked = false;
            // Both branches send key 74250, so tab five sends the same command whatever
            // CurrentMode is.
            if (CurrentMode != EmbeddedStrings.ReadString(42112))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74250), true);
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(74250), true);
            }
        }
        private void ShowTabSix(object sender, EventArgs e)
        {
            HelpPanel.BringToFront();
            HomeMenuItem.Checked = false;
            ProfileMenuItem.Checked = false;
            RightMeterOption5MenuItem.Checked = false;
            ReportsMenuItem.Checked = false;
            ArchiveMenuItem.Checked = false;
            HelpMenuItem.Checked = true;
            // Sends a command only when CurrentMode differs from that string. When it matches,
            // only the panel and the menu checks change.
            if (CurrentMode != EmbeddedStrings.ReadString(42112))
            {
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74270), true);
            }
        }
        /// <summary>
        /// Each SendCommand handler sends one fixed command, passing true as the second argument
        /// just as the panel handlers do.
        /// </summary>
        private void SendCommandOne(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74360), true);
        }
        private void SendCommandTwo(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74373), true);
        }
        private void SendCommandThree(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(74386), true);
        }
        private void SendCommandFour(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74399), true);
        }
        private void SendCommandFive(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74412), true);
        }
        private void SendCommandSix(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74425), true);
        }
        private void SendCommandSeven(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74438), true);
        }
        private void SendCommandEight(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74451), true);
        }
        private void SendCommandNine(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(74464), true);
        }
        private void SendCommandTen(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74477), true);
        }
        /// <summary>
        /// SendCommandEleven, Twelve and Thirteen read the same keys as SendCommandOne, Two and
        /// Three, so editing one of those keys changes both handlers.
        /// </summary>
        private void SendCommandEleven(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74360), true);
        }
        private void SendCommandTwelve(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74373), true);
        }
        private void SendCommandThirteen(object sender, EventArgs e)
        {
            string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(74386), true);
        }
    }
}

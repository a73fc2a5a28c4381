/*
 * Changes the radio's frequency from the form in two ways and checks online for a newer release.
 * AdjustFrequency2 adds or subtracts one place value of the dotted frequency text, chosen by where
 * the caret sits, then sends an FA command through radioLink and rewrites the text. The fixed-step
 * click handlers add or remove 1000 to 10000 from frequencyBox and send FA, or FT when ftSplit
 * holds "RXTX-+3". CheckForUpdates reads a version number from a remote XML file, compares it with
 * the running assembly's version, and uses the isLoaded flag to decide whether to report that no
 * update exists.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net;
using Newtonsoft.Json;
using System.Data.SQLite;
using System.Xml;
using System.Reflection;

namespace RadioControl
{
    public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore
    {

        /// <summary>
        /// _COUNT is the signed number of steps to apply, so a negative value lowers the frequency.
        /// The shared caretIndex field must already hold the caret position in NameTextBox, because
        /// it picks the digit that changes.
        /// </summary>
        private void AdjustFrequency2(
            int
                _COUNT
        )
        {
            
            
            string txt = NameTextBox.Text;
            string txt1 = txt.Replace(".", "");
            double vfo = Convert.ToDouble(txt1);

            // The text length says how many digits come before the first dot, and so which place
            // value each caret index stands for. Caret indexes that fall on a dot match no case,
            // and the frequency is then re-sent unchanged.
            switch (NameTextBox.TextLength)
            {
                // Nine characters is the layout "D.DDD.DDD". Index 0 is the millions digit, and
                // indexes 1 and 5 are dots.
                case 9:
                    switch (caretIndex)
                    {
                        case 0:
                            vfo += _COUNT * 1000000;
                            break;
                        case 2:
                            vfo += _COUNT * 100000;
                            break;
                        case 3:
                            vfo += _COUNT * 10000;
                            break;
                        case 4:
                            vfo += _COUNT * 1000;
                            break;
                        case 6:
                            vfo += _COUNT * ChannelCount;
                            break;
                        // At these last positions the ChannelCount and DigitCount fields are used
                        // as multipliers, not fixed powers of ten.
                        case 7:
                            vfo += _COUNT * DigitCount;
                            break;
                        case 8:
                            vfo += _COUNT * 1;
                            break;
                    }
                    break;
                // Ten characters is the layout "DD.DDD.DDD". For example, with "14.074.000" and
                // the caret at 1, a _COUNT of 1 adds 1,000,000 and gives 15074000.
                case 10:
                    switch (caretIndex)
                    {
                        case 0:
                            vfo += _COUNT * 10000000;
                            break;
                        case 1:
                            vfo += _COUNT * 1000000;
                            break;
                        case 3:
                            vfo += _COUNT * 100000;
                            break;
                        case 4:
                            vfo += _COUNT * 10000;
                            break;
                        case 5:
                            vfo += _COUNT * 1000;
                            break;
                        case 7:
                            vfo += _COUNT * ChannelCount;
                            break;
                        case 8:
                            vfo += _COUNT * DigitCount;
                            break;
                        case 9:
                            vfo += _COUNT * 1;
                            break;
                    }
                    break;

                // Eleven characters is the layout "DDD.DDD.DDD". Index 0 is the
                // hundreds-of-millions digit.
                case 11:
                    switch (caretIndex)
                    {
                        case 0:
                            vfo += _COUNT * 100000000;
                            break;
                        case 1:
                            vfo += _COUNT * 10000000;
                            break;
                        case 2:
                            vfo += _COUNT * 1000000;
                            break;
                        case 4:
                            vfo += _COUNT * 100000;
                            break;
                        case 5:
                            vfo += _COUNT * 10000;
                            break;
                        case 6:
                            vfo += _COUNT * 1000;
                            break;
                        case 8:
                            vfo += _COUNT * ChannelCount;
                            break;
                        case 9:
                            vfo += _COUNT * DigitCount;
                            break;
                        case 10:
                            vfo += _COUNT * 1;
                            break;
                    }
                    break;
            }



            // Only three ranges are sent to the radio: above 0 up to 75,000,000, from 137,000,000
            // up to 163,999,999, and from 420,000,000 up to 469,999,999. A result outside all of
            // them sends nothing and leaves the text as it was.
            if (vfo > 0 && vfo <= 75000000)
            {
                string str2 = "FA";

                // Convert.ToInt64 rounds the double to a whole number, so the string holds digits
                // only.
                string strVFO = Convert.ToString(Convert.ToInt64(vfo));
                // The command is "FA", then the value padded to nine digits, then ';'. For
                // example, 14074000 is sent as "FA014074000;".
                radioLink.SendCommand(str2 + strVFO.PadLeft(9, '0') + ";", true);

                // The digit count decides where the dots go. For example, 8 digits "14074000"
                // becomes "14.074.000", and 6 digits "500000" becomes "0.500.000". Values under
                // 100000 match no case, so the text stays as it was.
                switch (strVFO.Length)
                {
                   
                    case 6:

                        NameTextBox.Text = "0." + strVFO.Substring(0, 3) + "." + strVFO.Substring(3, 3);
                        break;
                    case 7:

                        NameTextBox.Text = strVFO.Substring(0, 1) + "." + strVFO.Substring(1, 3) + "." +
                                                  strVFO.Substring(4, 3);
                        break;
                    case 8:

                        NameTextBox.Text = strVFO.Substring(0, 2) + "." + strVFO.Substring(2, 3) + "." +
                                                  strVFO.Substring(5, 3);
                        break;
                    case 9:

                        frequencyBox.Text = strVFO.Substring(0, 3) + "." + strVFO.Substring(3, 3) + "." + strVFO.Substring(6, 3);
                        break;
                }
                // Rewriting Text moves the caret, so the caret is put back and one character is
                // selected. The same digit then stays marked for the next step.
                NameTextBox.SelectionStart = caretIndex;
                NameTextBox.SelectionLength = 1;
            } else if (vfo >= 137000000 && vfo < 163999999)
            {
                // Same send and reformat steps as the first range, here for values from
                // 137,000,000 up to 163,999,999.
                string str2 = "FA";

                string strVFO = Convert.ToString(Convert.ToInt64(vfo));
                string strcmd = radioLink.SendCommand(str2 + strVFO.PadLeft(9, '0') + ";", true);


                switch (strVFO.Length)
                {
                    case 6:

                        NameTextBox.Text = "0." + strVFO.Substring(0, 3) + "." + strVFO.Substring(3, 3);
                        break;
                    case 7:

                        NameTextBox.Text = strVFO.Substring(0, 1) + "." + strVFO.Substring(1, 3) + "." +
                                                  strVFO.Substring(4, 3);
                        break;
                    case 8:

                        NameTextBox.Text = strVFO.Substring(0, 2) + "." + strVFO.Substring(2, 3) + "." +
                                                  strVFO.Substring(5, 3);
                        break;
                    case 9:

                        frequencyBox.Text = strVFO.Substring(0, 3) + "." + strVFO.Substring(3, 3) + "." + strVFO.Substring(6, 3);
                        break;
                }

                NameTextBox.SelectionStart = caretIndex;
                NameTextBox.SelectionLength = 1;
            }
            else if (vfo >= 420000000 && vfo < 469999999)
            {
                // Same send and reformat steps again, for values from 420,000,000 up to
                // 469,999,999. These always have nine digits, so the nine-digit case applies.
                string str2 = "FA";

                string strVFO = Convert.ToString(Convert.ToInt64(vfo));
                string strcmd = radioLink.SendCommand(str2 + strVFO.PadLeft(9, '0') + ";", true);


                switch (strVFO.Length)
                {
                    case 6:

                        NameTextBox.Text = "0." + strVFO.Substring(0, 3) + "." + strVFO.Substring(3, 3);
                        break;
                    case 7:

                        NameTextBox.Text = strVFO.Substring(0, 1) + "." + strVFO.Substring(1, 3) + "." +
                                                  strVFO.Substring(4, 3);
                        break;
                    case 8:

                        NameTextBox.Text = strVFO.Substring(0, 2) + "." + strVFO.Substring(2, 3) + "." +
                                                  strVFO.Substring(5, 3);
                        break;
                    case 9:
                        NameTextBox.Text = strVFO.Substring(0, 3) + "." + strVFO.Substring(3, 3) + "." + strVFO.Substring(6, 3);
                        break;
                }

                NameTextBox.SelectionStart = caretIndex;
                NameTextBox.SelectionLength = 1;
            }

            // Speech runs after the range checks no matter which branch was taken. It therefore
            // also announces a value that was not sent.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
            {
                // Any announcement still in progress is cancelled first, so fast repeated steps do
                // not queue up speech.
                SpeechAnnouncer.CancelSpeech();
                // The value is divided by 1000 for speech. For example, 14074000 is spoken as
                // "Frequency 14074KHz".
                double speakvfo = Convert.ToDouble(vfo) / 1000;
                SpeechAnnouncer.Speak("Frequency " + Convert.ToString(speakvfo) + "KHz");
            }


        }

        /// <summary>
        /// Each step handler below reads frequencyBox, not NameTextBox. None of them checks the
        /// range or rewrites the text box, so what is shown only changes when it is refreshed
        /// elsewhere.
        /// </summary>
        private void StepUp1000Clicked(object sender, System.EventArgs e)
        {
            string ntext = frequencyBox.Text.Replace(".", "");
            double vfo = Convert.ToDouble(ntext);

            vfo = vfo + 1000;

            // For a whole-number double, Convert.ToString gives plain digits. For example,
            // 14075000 padded to nine digits is sent as "FA014075000;".
            string str2 = Convert.ToString(vfo);
            // When ftSplit is exactly "RXTX-+3", the step goes out as an FT command instead of FA.
            // The value and padding are the same in both branches.
            if (ftSplit == "RXTX-+3")
            {
                string strcmd = radioLink.SendCommand("FT" + str2.PadLeft(9, '0') + ";", true);
            }
            else
            {
                string strcmd = radioLink.SendCommand("FA" + str2.PadLeft(9, '0') + ";", true);
            }
        }

        /// <summary>
        /// Same steps as StepUp1000Clicked, with 3000 added.
        /// </summary>
        private void StepUp3000Clicked(object sender, System.EventArgs e)
        {
            string ntext = frequencyBox.Text.Replace(".", "");
            double vfo = Convert.ToDouble(ntext);

            vfo = vfo + 3000;

            string str2 = Convert.ToString(vfo);

            if (ftSplit == "RXTX-+3")
            {
                string strcmd = radioLink.SendCommand("FT" + str2.PadLeft(9, '0') + ";", true);
            }
            else
            {
                string strcmd = radioLink.SendCommand("FA" + str2.PadLeft(9, '0') + ";", true);
            }

        }

        /// <summary>
        /// Same steps as StepUp1000Clicked, with 5000 added.
        /// </summary>
        private void StepUp5000Clicked(object sender, EventArgs e)
        {
            string ntext = frequencyBox.Text.Replace(".", "");
            double vfo = Convert.ToDouble(ntext);

            vfo = vfo + 5000;

            string str2 = Convert.ToString(vfo);

            if (ftSplit == "RXTX-+3")
            {
                string strcmd = radioLink.SendCommand("FT" + str2.PadLeft(9, '0') + ";", true);
            }
            else
            {
                string strcmd = radioLink.SendCommand("FA" + str2.PadLeft(9, '0') + ";", true);
            }
        }

        /// <summary>
        /// Same steps as StepUp1000Clicked, with 10000 added.
        /// </summary>
        private void StepUp10000Clicked(object sender, EventArgs e)
        {
            string ntext = frequencyBox.Text.Replace(".", "");
            double vfo = Convert.ToDouble(ntext);

            vfo = vfo + 10000;

            string str2 = Convert.ToString(vfo);
            if (ftSplit == "RXTX-+3")
            {
                string strcmd = radioLink.SendCommand("FT" + str2.PadLeft(9, '0') + ";", true);
            }
            else
            {
                string strcmd = radioLink.SendCommand("FA" + str2.PadLeft(9, '0') + ";", true);
            }
        }

        /// <summary>
        /// Same steps as StepUp1000Clicked, with 1000 subtracted.
        /// </summary>
        private void StepDown1000Clicked(object sender, System.EventArgs e)
        {
            string ntext = frequencyBox.Text.Replace(".", "");
            double vfo = Convert.ToDouble(ntext);

            vfo = vfo - 1000;

            string str2 = Convert.ToString(vfo);
            if (ftSplit == "RXTX-+3")
            {
                string strcmd = radioLink.SendCommand("FT" + str2.PadLeft(9, '0') + ";", true);
            }
            else
            {
                string strcmd = radioLink.SendCommand("FA" + str2.PadLeft(9, '0') + ";", true);
            }
        }

        /// <summary>
        /// Same steps as StepUp1000Clicked, with 3000 subtracted.
        /// </summary>
        private void StepDown3000Clicked(object sender, EventArgs e)
        {
            string ntext = frequencyBox.Text.Replace(".", "");
            double vfo = Convert.ToDouble(ntext);

            vfo = vfo - 3000;

            string str2 = Convert.ToString(vfo);
            if (ftSplit == "RXTX-+3")
            {
                string strcmd = radioLink.SendCommand("FT" + str2.PadLeft(9, '0') + ";", true);
            }
            else
            {
                string strcmd = radioLink.SendCommand("FA" + str2.PadLeft(9, '0') + ";", true);
            }
        }

        /// <summary>
        /// Same steps as StepUp1000Clicked, with 5000 subtracted.
        /// </summary>
        private void StepDown5000Clicked(object sender, EventArgs e)
        {
            string ntext = frequencyBox.Text.Replace(".", "");
            double vfo = Convert.ToDouble(ntext);

            vfo = vfo - 5000;

            string str2 = Convert.ToString(vfo);
            if (ftSplit == "RXTX-+3")
            {
                string strcmd = radioLink.SendCommand("FT" + str2.PadLeft(9, '0') + ";", true);
            }
            else
            {
                string strcmd = radioLink.SendCommand("FA" + str2.PadLeft(9, '0') + ";", true);
            }
        }

        /// <summary>
        /// Same steps as StepUp1000Clicked, with 10000 subtracted.
        /// </summary>
        private void StepDown10000Clicked(object sender, EventArgs e)
        {
            string ntext = frequencyBox.Text.Replace(".", "");
            double vfo = Convert.ToDouble(ntext);

            vfo = vfo - 10000;

            string str2 = Convert.ToString(vfo);
            if (ftSplit == "RXTX-+3")
            {
                string strcmd = radioLink.SendCommand("FT" + str2.PadLeft(9, '0') + ";", true);
            }
            else
            {
                string strcmd = radioLink.SendCommand("FA" + str2.PadLeft(9, '0') + ";", true);
            }
        }

        /// <summary>
        /// maxVersionNbr stays null unless the XML yields a "Version" text node. strVersion takes
        /// the "yaesuSuite" text.
        /// </summary>
        private void CheckForUpdates(object sender, System.EventArgs e)
        {
            XmlTextReader reader = null;
            Version maxVersionNbr = null;

            String strVersion = "";

            String Uri = "https://updates.example/code/Assets/Version.xml";

            using (WebClient wc = new WebClient())
            {

                try
                {
                    // If the download fails, control jumps to the outer catch, which shows the
                    // connection message and skips both the parsing and the comparison.
                    String contents = wc.DownloadString(Uri);

                    try
                    {
                        // The XML is read a second time, straight from the same URI, by
                        // XmlTextReader.
                        reader = new XmlTextReader(Uri);
                        // DTD processing is prohibited, so a document that declares a DTD makes
                        // the reader throw. The inner catch then takes it.
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        reader.MoveToContent();
                        string elementName = "";
                        // Elements are only read when the first content node is a root element
                        // named "Versions". Any other root leaves maxVersionNbr null.
                        if (reader.NodeType == XmlNodeType.Element)//подтверждение что первым мы начнем читать корневой узел
                            if (reader.Name == "Versions")
                                while (reader.Read()) // читаем файл дальше
                                {
                                    if (reader.NodeType == XmlNodeType.Element) //если тип узла XML "элемент"
                                    {
                                        // The most recent element name is remembered, so the text
                                        // node that follows can be linked to its element.
                                        elementName = reader.Name; //получаем имя узла
                                    }
                                    else if (reader.NodeType == XmlNodeType.Text && reader.HasValue)
                                    {
                                        switch (elementName)
                                        {
                                            case "Version":
                                                // new Version throws on text it cannot parse. The
                                                // inner catch ends the reading early, and any value
                                                // set before that point is kept.
                                                maxVersionNbr = new Version(reader.Value);
                                                break;
                                            case "yaesuSuite":
                                                strVersion = reader.Value;
                                                break;
                                        }
                                    }
                                }
                    }
                    catch (Exception er)
                    {
                    }
                    finally
                    {
                        // The reader is closed in finally, so the stream is released whether
                        // parsing succeeds or throws.
                        if (reader != null)
                            reader.Close();
                    }


                    Version assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;


                    // Version.CompareTo returns a positive value when given null. A missing or
                    // unread version therefore counts as up to date and goes to the else branch.
                    if (assemblyVersion.CompareTo(maxVersionNbr) < 0)
                    {
                        const string message = "New version available, Do you want to open download webpage ?";
                        const string caption = "New Version Available of ElmeLix.";
                        // The download page only opens if the user answers Yes. No is treated the
                        // same as dismissing the dialog.
                        if (DialogResult.Yes == MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            Process.Start("https://updates.example/wiki/Home/");
                        }
                    }
                    else
                    {
                        // The "no update" message only appears when isLoaded is false. A true
                        // value suppresses it for exactly one check.
                        if (isLoaded == false)
                        {
                            MessageBox.Show(EmbeddedStrings.ReadString(73808));
                        }
                        // isLoaded is reset here, so every later check that finds no update shows
                        // the message.
                        isLoaded = false;
                    }
                }
                catch (Exception Error1)
                {
                    // Only exceptions from the download or the comparison reach this catch.
                    // Exceptions raised while parsing are handled by the inner catch.
                    MessageBox.Show("Connection impossible please try again.");
                }

            }

        }



    }
}

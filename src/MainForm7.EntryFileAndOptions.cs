/*
 * Event handlers for the main form. They save and load twenty pairs of text box values as a headed
 * text file and store a picked color as a string setting. They also switch scope and IF options,
 * mirror check boxes into application settings, and connect or reset two auxiliary ports through
 * the owning MainForm3. Most handlers write to Settings.Default and, when SpeechEnable is set,
 * call SpeechAnnouncer.CancelSpeech and then Speak with an embedded message. Load and save share
 * one file layout: a header line, then one line per pair in the fixed order textBox602/textBox56
 * through textBox621/textBox75.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using ElmeLix.Properties;
using System.IO;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        /// <summary>
        /// Asks for a file and, if its first line contains the embedded header marker, fills the
        /// twenty text box pairs from the next twenty lines. A missing file, an empty file, fewer
        /// than twenty data lines (ReadLine returns null and Split throws) or a line with no comma
        /// (fields[1] is out of range) all end in the catch block. Pairs filled before the failing
        /// line keep their new values.
        /// </summary>
        private void LoadEntriesFromFile(object sender, System.EventArgs eventArgs)
        {
            // Clearing the name stops the dialog from pre-selecting the file chosen last time.
            openFileDialog1.FileName = string.Empty;
            global::System.Windows.Forms.DialogResult dialogResult = openFileDialog1.ShowDialog();
            if (dialogResult == global::System.Windows.Forms.DialogResult.OK)
            {
                string fileName;
                try
                {
                    fileName = openFileDialog1.FileName;
                    string line;
                    string[] fields;

                    // Opening the file can throw if it is missing or locked; the catch below
                    // handles that.
                    global::System.IO.StreamReader reader = new global::System.IO.StreamReader(fileName);

                    // The first line is only checked for the header and is never parsed as data.
                    line = reader.ReadLine();

                    // Contains, not equality, so extra text around the marker on the header line
                    // is accepted. If there is no match, no text box is changed.
                    if (line.Contains(EmbeddedStrings.ReadString(75037)))
                    {
                        line = reader.ReadLine();
                        // Splitting "a,b" gives fields[0] "a" and fields[1] "b". With "a,b,c" the
                        // third field is ignored. A value that itself holds a comma moves the
                        // remaining text into the wrong field.
                        fields = line.Split(new char[] { ',' });

                        textBox602.Text = fields[0];
                        textBox56.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox603.Text = fields[0];
                        textBox57.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox604.Text = fields[0];
                        textBox58.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox605.Text = fields[0];
                        textBox59.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox606.Text = fields[0];
                        textBox60.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox607.Text = fields[0];
                        textBox61.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox608.Text = fields[0];
                        textBox62.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox609.Text = fields[0];
                        textBox63.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox610.Text = fields[0];
                        textBox64.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox611.Text = fields[0];
                        textBox65.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox612.Text = fields[0];
                        textBox66.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox613.Text = fields[0];
                        textBox67.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox614.Text = fields[0];
                        textBox68.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox615.Text = fields[0];
                        textBox69.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox616.Text = fields[0];
                        textBox70.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox617.Text = fields[0];
                        textBox71.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox618.Text = fields[0];
                        textBox72.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox619.Text = fields[0];
                        textBox73.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox620.Text = fields[0];
                        textBox74.Text = fields[1];
                        line = reader.ReadLine();
                        fields = line.Split(new char[] { ',' });
                        textBox621.Text = fields[0];
                        textBox75.Text = fields[1];
                    }
                    else
                    {
                        // Reached only when the header does not match. The reader is still closed
                        // below.
                        global::System.Windows.Forms.DialogResult dialogResult2 = global::System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(75082));
                    }

                    // Runs after both header outcomes, but only when no exception occurred earlier
                    // in the try block.
                    reader.Close();


                }
                catch
                {
                    // One generic message for any failure while reading. The save handler shows
                    // the same message.
                    global::System.Windows.Forms.DialogResult dialogResult2 = global::System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(49851));

                }
            }
        }

        /// <summary>
        /// Writes the header and then twenty lines in the same order the loader reads them. new
        /// StreamWriter(fileName) overwrites an existing file. The save dialog's file name is not
        /// cleared, so it keeps the previous choice.
        /// </summary>
        private void SaveEntriesToFile(object sender, global::System.EventArgs eventArgs)
        {
            global::System.Windows.Forms.DialogResult dialogResult = saveFileDialog1.ShowDialog();
            if (dialogResult == global::System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    string fileName;
                    fileName = saveFileDialog1.FileName;
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(fileName);
                    // The header line comes first so the loader's Contains test on line one can
                    // match.
                    writer.WriteLine(EmbeddedStrings.ReadString(75037));
                    // Each line puts the 6xx box value before the separator and the 56–75 box
                    // value after it. The loader assigns fields[0] to the 6xx box, so this order
                    // and the loader's order must change together.
                    writer.WriteLine(textBox602.Text + EmbeddedStrings.ReadString(17593) + textBox56.Text);
                    writer.WriteLine(textBox603.Text + EmbeddedStrings.ReadString(17593) + textBox57.Text);
                    writer.WriteLine(textBox604.Text + EmbeddedStrings.ReadString(17593) + textBox58.Text);
                    writer.WriteLine(textBox605.Text + EmbeddedStrings.ReadString(17593) + textBox59.Text);
                    writer.WriteLine(textBox606.Text + EmbeddedStrings.ReadString(17593) + textBox60.Text);
                    writer.WriteLine(textBox607.Text + EmbeddedStrings.ReadString(17593) + textBox61.Text);
                    writer.WriteLine(textBox608.Text + EmbeddedStrings.ReadString(17593) + textBox62.Text);
                    writer.WriteLine(textBox609.Text + EmbeddedStrings.ReadString(17593) + textBox63.Text);
                    writer.WriteLine(textBox610.Text + EmbeddedStrings.ReadString(17593) + textBox64.Text);
                    writer.WriteLine(textBox611.Text + EmbeddedStrings.ReadString(17593) + textBox65.Text);
                    writer.WriteLine(textBox612.Text + EmbeddedStrings.ReadString(17593) + textBox66.Text);
                    writer.WriteLine(textBox613.Text + EmbeddedStrings.ReadString(17593) + textBox67.Text);
                    writer.WriteLine(textBox614.Text + EmbeddedStrings.ReadString(17593) + textBox68.Text);
                    writer.WriteLine(textBox615.Text + EmbeddedStrings.ReadString(17593) + textBox69.Text);
                    writer.WriteLine(textBox616.Text + EmbeddedStrings.ReadString(17593) + textBox70.Text);
                    writer.WriteLine(textBox617.Text + EmbeddedStrings.ReadString(17593) + textBox71.Text);
                    writer.WriteLine(textBox618.Text + EmbeddedStrings.ReadString(17593) + textBox72.Text);
                    writer.WriteLine(textBox619.Text + EmbeddedStrings.ReadString(17593) + textBox73.Text);
                    writer.WriteLine(textBox620.Text + EmbeddedStrings.ReadString(17593) + textBox74.Text);
                    writer.WriteLine(textBox621.Text + EmbeddedStrings.ReadString(17593) + textBox75.Text);
                    // Closing flushes the buffered lines to disk. An exception partway through
                    // skips the close and shows the error message instead.
                    writer.Close();
                }
                catch
                {
                    global::System.Windows.Forms.DialogResult dialogResult2 = global::System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(49851));
                }
            }
        }

        /// <summary>
        /// Opens a color dialog and, on OK, converts the chosen color to a string stored in
        /// FrequencyFormColor. Save is not called here, so the value lives only in memory until
        /// settings are saved.
        /// </summary>
        private void PickFrequencyFormColor(object sender, global::System.EventArgs eventArgs)
        {
            global::System.Windows.Forms.ColorDialog colorDialog = new global::System.Windows.Forms.ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            // The dialog always opens on Gold, not on the currently stored color.
            colorDialog.Color = global::System.Drawing.Color.Gold;

            if (colorDialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
            {
                string hexValue;
                int argb;
                // ToArgb packs alpha, red, green and blue into one int. Gold, for example, is
                // 255,255,215,0.
                argb = colorDialog.Color.ToArgb();
                hexValue = argb.ToString(EmbeddedStrings.ReadString(12175));
                // Keeps six characters starting at index 2, dropping the first two. An
                // eight-character result "abcdefgh" becomes "cdefgh". A result shorter than eight
                // characters throws ArgumentOutOfRangeException here.
                hexValue = hexValue.Substring(2, 6);
                // An embedded prefix is added in front of the six kept characters.
                hexValue = EmbeddedStrings.ReadString(12178) + hexValue;
                ElmeLix.Properties.Settings.Default.FrequencyFormColor = hexValue;
            }
        }


        /// <summary>
        /// Opens AutoSettingsForm non-modally, passing this form to it, and sets IsReady so later
        /// clicks open no second copy. Nothing in this handler clears IsReady again.
        /// </summary>
        private void ShowSecondaryForm(object sender, global::System.EventArgs eventArgs)
        {
            if (!IsReady)
            {
                autoSettingsForm = new AutoSettingsForm(this);
                autoSettingsForm.Show();
                IsReady = true;
            }
        }

        /// <summary>
        /// Sets K3Scope to one embedded value and clears CustomIF. These settings are not saved
        /// here.
        /// </summary>
        private void SelectDefaultIF(object sender, global::System.EventArgs eventArgs)
        {
            Settings.Default.K3Scope = EmbeddedStrings.ReadString(51085);
            Settings.Default.CustomIF = false;
            if (Settings.Default.SpeechEnable)
            {
                // Stops any announcement in progress before speaking the new confirmation. The
                // same cancel-then-speak pair is used in each announcing handler below.
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(246292));
            }

        }

        /// <summary>
        /// Uses the same K3Scope value as SelectDefaultIF and differs from it only by setting
        /// CustomIF and storing the slider's current value. Unlike that handler, it saves settings
        /// at once.
        /// </summary>
        private void SelectCustomIF(object sender, global::System.EventArgs eventArgs)
        {
            Settings.Default.K3Scope = EmbeddedStrings.ReadString(51085);
            Settings.Default.CustomIF = true;
            // The width is read only at selection time. Moving the slider afterward does not
            // update CustomIFValue through this handler.
            Settings.Default.CustomIFValue = customIFWidthSlider.Value;
            Settings.Default.Save();
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(246333));
            }
        }

        /// <summary>
        /// Picks a second K3Scope value and clears CustomIF, without saving.
        /// </summary>
        private void SelectAlternateScope(object sender, global::System.EventArgs eventArgs)
        {
            Settings.Default.K3Scope = EmbeddedStrings.ReadString(51070);
            Settings.Default.CustomIF = false;
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(246372));
            }

        }

        /// <summary>
        /// Picks a third K3Scope value and clears CustomIF, without saving.
        /// </summary>
        private void SelectThirdScope(object sender, global::System.EventArgs eventArgs)
        {
            Settings.Default.K3Scope = EmbeddedStrings.ReadString(51065);
            Settings.Default.CustomIF = false;
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(246427));
            }
        }

        /// <summary>
        /// Sets K3Scope to yet another embedded value but leaves CustomIF as it was. A previous
        /// custom IF choice therefore stays flagged.
        /// </summary>
        private void SelectScopeOff(object sender, global::System.EventArgs eventArgs)
        {
            Settings.Default.K3Scope = EmbeddedStrings.ReadString(703);
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(246458));
            }
        }

        /// <summary>
        /// Copies the check box state into AutoShutDown, saves at once, then speaks a message
        /// matching the new state.
        /// </summary>
        private void SetAutoShutDown(object sender, global::System.EventArgs eventArgs)
        {
            if (autoShutDownCheckBox.Checked)
            {
                ElmeLix.Properties.Settings.Default.AutoShutDown = true;
                ElmeLix.Properties.Settings.Default.Save();
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(246505));
                }
            }
            else
            {
                ElmeLix.Properties.Settings.Default.AutoShutDown = false;
                ElmeLix.Properties.Settings.Default.Save();
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(246574));
                }

            }
        }

        /// <summary>
        /// The button's text acts as the port 5 state. If it equals the label set after a
        /// successful open, a click offers a full reset. Otherwise the click tries to open aux port
        /// 5 through the owning MainForm3. The reset path saves settings and exits the application.
        /// The connect path changes AUXPresent5 only in memory.
        /// </summary>
        private void HandleAux5Toggle(object sender, global::System.EventArgs eventArgs)
        {

            if (AUX5Button.Text == EmbeddedStrings.ReadString(114677))
            {
                // The same embedded label is used both to test the button state and as the message
                // box caption.
                if (global::System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(244922), EmbeddedStrings.ReadString(114677), global::System.Windows.Forms.MessageBoxButtons.YesNo) == global::System.Windows.Forms.DialogResult.Yes)
                {

                    // Answering Yes marks the next start as a first run and clears the connection
                    // type and all six AUXPresent flags, not just port 5's.
                    ElmeLix.Properties.Settings.Default.FirstRun = true;
                    ElmeLix.Properties.Settings.Default.ConnectionType = "";
                    ElmeLix.Properties.Settings.Default.AUXPresent = false;
                    ElmeLix.Properties.Settings.Default.AUXPresent2 = false;
                    ElmeLix.Properties.Settings.Default.AUXPresent3 = false;
                    ElmeLix.Properties.Settings.Default.AUXPresent4 = false;
                    ElmeLix.Properties.Settings.Default.AUXPresent5 = false;
                    ElmeLix.Properties.Settings.Default.AUXPresent6 = false;
                    ElmeLix.Properties.Settings.Default.Save();
                    try
                    {
                        // If Application.Exit throws, Environment.Exit(0) ends the process
                        // directly with exit code 0.
                        Application.Exit();
                    }
                    catch
                    {
                        global::System.Environment.Exit(0);
                    }

                }
                else
                {
                    // Assigns the label the button already shows, so declining leaves the port
                    // state unchanged.
                    AUX5Button.Text = EmbeddedStrings.ReadString(114677);
                }



            }
            else
            {

                // Owner must be a MainForm3. Another type throws InvalidCastException and a null
                // Owner throws NullReferenceException. The aux port is tried only while the owner
                // reports its main port open.
                if (((MainForm3)Owner).IsPortOpen)
                {
                    // With no selection, the previously stored AUXComPort5 stays in place for the
                    // open attempt.
                    if (auxComPort5ComboBox.SelectedItem != null) { Settings.Default.AUXComPort5 = auxComPort5ComboBox.SelectedItem.ToString(); }
                    if (((MainForm3)Owner).TryOpenAuxPort5())
                    {
                        // Success switches the button to the connected label, so the next click
                        // goes to the reset branch.
                        AUX5Button.Text = EmbeddedStrings.ReadString(114677);
                        ((MainForm3)Owner).IsAuxPort5Connected = true;
                        ElmeLix.Properties.Settings.Default.AUXPresent5 = true;
                    }

                    else
                    {
                        // On failure the button gets a different label and both the owner's flag
                        // and AUXPresent5 are cleared, so the next click tries to connect again.
                        global::System.Windows.Forms.DialogResult dialogResult2 = global::System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(246647));
                        AUX5Button.Text = EmbeddedStrings.ReadString(99446);
                        ((MainForm3)Owner).IsAuxPort5Connected = false;
                        ElmeLix.Properties.Settings.Default.AUXPresent5 = false;
                    }
                }
                else
                {
                    // The message shown when the owner's main port is not open. No setting or
                    // button text changes.
                    global::System.Windows.Forms.DialogResult dialogResult = global::System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(245731));
                }
            }
        }

        /// <summary>
        /// Same flow as HandleAux6Toggle's port 5 twin: the button text holds the state, a click
        /// offers a full reset of every AUX flag and exit, or it opens aux port 6 through the
        /// owner. Only the port number, the combo box, the owner members and the failure message
        /// differ.
        /// </summary>
        private void HandleAux6Toggle(object sender, global::System.EventArgs eventArgs)
        {

            if (AUX6Button.Text == EmbeddedStrings.ReadString(114677))
            {
                if (global::System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(244922), EmbeddedStrings.ReadString(114677), global::System.Windows.Forms.MessageBoxButtons.YesNo) == global::System.Windows.Forms.DialogResult.Yes)
                {

                    // The reset clears all six AUXPresent flags and the connection type, then
                    // saves before exiting.
                    ElmeLix.Properties.Settings.Default.FirstRun = true;
                    ElmeLix.Properties.Settings.Default.ConnectionType = "";
                    ElmeLix.Properties.Settings.Default.AUXPresent = false;
                    ElmeLix.Properties.Settings.Default.AUXPresent2 = false;
                    ElmeLix.Properties.Settings.Default.AUXPresent3 = false;
                    ElmeLix.Properties.Settings.Default.AUXPresent4 = false;
                    ElmeLix.Properties.Settings.Default.AUXPresent5 = false;
                    ElmeLix.Properties.Settings.Default.AUXPresent6 = false;
                    ElmeLix.Properties.Settings.Default.Save();
                    try
                    {
                        Application.Exit();
                    }
                    catch
                    {
                        global::System.Environment.Exit(0);
                    }

                }
                else
                {
                    AUX6Button.Text = EmbeddedStrings.ReadString(114677);
                }



            }
            else
            {

                // The same main-port precondition and Owner cast as for port 5.
                if (((MainForm3)Owner).IsPortOpen)
                {
                    // AUXComPort6 changes only when an item is selected. Otherwise the stored port
                    // is reused.
                    if (auxComPort6ComboBox.SelectedItem != null) { Settings.Default.AUXComPort6 = auxComPort6ComboBox.SelectedItem.ToString(); }
                    if (((MainForm3)Owner).TryOpenAuxPort6())
                    {
                        AUX6Button.Text = EmbeddedStrings.ReadString(114677);
                        ((MainForm3)Owner).IsAuxPort6Connected = true;
                        ElmeLix.Properties.Settings.Default.AUXPresent6 = true;
                    }

                    else
                    {
                        // The port 6 failure message. The label, owner flag and AUXPresent6 are
                        // then reset so the next click retries.
                        global::System.Windows.Forms.DialogResult dialogResult2 = global::System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(246795));
                        AUX6Button.Text = EmbeddedStrings.ReadString(99446);
                        ((MainForm3)Owner).IsAuxPort6Connected = false;
                        ElmeLix.Properties.Settings.Default.AUXPresent6 = false;
                    }
                }
                else
                {
                    global::System.Windows.Forms.DialogResult dialogResult = global::System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(245731));
                }
            }

        }

        /// <summary>
        /// Shows ColorSchemeForm modally, blocking this form until it closes.
        /// </summary>
        private void OpenHelpForm(object sender, global::System.EventArgs eventArgs)
        {
            ColorSchemeForm shortcuts = new ColorSchemeForm();
            global::System.Windows.Forms.DialogResult dialogResult = shortcuts.ShowDialog();
        }

        /// <summary>
        /// Mirrors the check box into SpaceBarTransmit and saves at once, with no spoken
        /// confirmation.
        /// </summary>
        private void ToggleSpaceBarTransmit(object sender, global::System.EventArgs eventArgs)
        {
            if (spaceBarTransmitCheckBox.Checked)
            {
                ElmeLix.Properties.Settings.Default.SpaceBarTransmit = true;
                ElmeLix.Properties.Settings.Default.Save();


            }
            else
            {
                ElmeLix.Properties.Settings.Default.SpaceBarTransmit = false;
                ElmeLix.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Mirrors the check box into EnableKPOD and saves at once, with no spoken confirmation.
        /// </summary>
        private void ToggleKpodEnabled(object sender, global::System.EventArgs eventArgs)
        {
            if (enableKpodCheckBox.Checked)
            {
                ElmeLix.Properties.Settings.Default.EnableKPOD = true;
                ElmeLix.Properties.Settings.Default.Save();


            }
            else
            {
                ElmeLix.Properties.Settings.Default.EnableKPOD = false;
                ElmeLix.Properties.Settings.Default.Save();
            }
        }


        /// <summary>
        /// Does nothing unless speech is enabled. When originalKXIFButton is checked, it cancels
        /// current speech and speaks the embedded message. It writes no setting.
        /// </summary>
        private void AnnounceOptionOne(object sender, global::System.EventArgs eventArgs)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                if (originalKXIFButton.Checked)
                {
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(246943));
                }
                else
                {
                    if (originalKXIFButton.Checked)
                    {
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(246996));
                    }
                }
            }
        }

        /// <summary>
        /// Speaks one of two embedded messages depending on speakStationStatusCheckBox after
        /// cancelling current speech. It only announces and stores nothing.
        /// </summary>
        private void AnnounceOptionTwo(object sender, global::System.EventArgs eventArgs)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                if (speakStationStatusCheckBox.Checked)
                {
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(247053));
                }
                else
                {
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(247211));
                }


            }
        }

        /// <summary>
        /// Turns speech on or off from checkBox5. In both branches the confirmation is spoken
        /// before the setting is written, so a failure while speaking skips Save and falls into the
        /// catch.
        /// </summary>
        private void ToggleSpeechEnabled(object sender, global::System.EventArgs eventArgs)
        {
            if (checkBox5.Checked)
            {
                try
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(247260));
                    // Set only after Speak returns, so speech is enabled only if this announcement
                    // succeeded.
                    ElmeLix.Properties.Settings.Default.SpeechEnable = true;
                    ElmeLix.Properties.Settings.Default.Save();
                }
                catch (System.Exception)
                {
                    // Any speech exception leaves SpeechEnable false in memory. Save is skipped,
                    // so the stored value is whatever it was before.
                    ElmeLix.Properties.Settings.Default.SpeechEnable = false;
                }

            }
            else
            {
                try
                {
                    SpeechAnnouncer.CancelSpeech();
                    // Spoken while SpeechEnable is still true, so the user hears that speech is
                    // being turned off.
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(247305));
                    ElmeLix.Properties.Settings.Default.SpeechEnable = false;
                    ElmeLix.Properties.Settings.Default.Save();
                }
                catch (System.Exception)
                {
                    // Speech ends disabled in memory even when the farewell message fails, but
                    // that value is not saved.
                    ElmeLix.Properties.Settings.Default.SpeechEnable = false;
                }
            }


        }

    }
}

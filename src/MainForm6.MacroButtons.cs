/*
 * Binds twenty macro buttons to the application settings: each macro slot N keeps a label in
 * MacroNLabel and a macro body in MacroN. RefreshMacroLabels and LoadMacroFile keep the button
 * captions in step with those settings. Each SendMacro handler passes its slot's body to
 * SetFormat. LoadMacroFile overwrites all twenty label and body pairs from a comma-separated file
 * and saves the settings. SetHeader and SetFooter build commands for radioLink and, in one mode,
 * also write the text into the ChannelNames table.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Concurrent;


namespace RadioControl {
    public partial class MainForm6 : System.Windows.Forms.Form, IRecordStore {
        /// <summary>
        /// Copies every stored label onto its button. The button names do not follow the slot
        /// numbers: slot 1 is ConnectButton, 5 emailButton, 8 helpCalibrationButton, 9 exitButton,
        /// 10 finishButton, 13 applyCalibrationButton, 15 loadCalibrationButton, 17 linearizeButton
        /// and 20 calibrateStopButton. Any change to this mapping must also be made in the matching
        /// SendMacro handler and in LoadMacroFile.
        /// </summary>
        private void RefreshMacroLabels() {
            ConnectButton.Text = ElmeLix.Properties.Settings.Default.Macro1Label; 
            macro2Button.Text = ElmeLix.Properties.Settings.Default.Macro2Label; 
            macro3Button.Text = ElmeLix.Properties.Settings.Default.Macro3Label; 
            macro4Button.Text = ElmeLix.Properties.Settings.Default.Macro4Label; 
            emailButton.Text = ElmeLix.Properties.Settings.Default.Macro5Label; 
            macro6Button.Text = ElmeLix.Properties.Settings.Default.Macro6Label; 
            macro7Button.Text = ElmeLix.Properties.Settings.Default.Macro7Label; 
            helpCalibrationButton.Text = ElmeLix.Properties.Settings.Default.Macro8Label; 
            exitButton.Text = ElmeLix.Properties.Settings.Default.Macro9Label; 
            finishButton.Text = ElmeLix.Properties.Settings.Default.Macro10Label; 
            macro11Button.Text = ElmeLix.Properties.Settings.Default.Macro11Label; 
            macro12Button.Text = ElmeLix.Properties.Settings.Default.Macro12Label; 
            applyCalibrationButton.Text = ElmeLix.Properties.Settings.Default.Macro13Label; 
            macro14Button.Text = ElmeLix.Properties.Settings.Default.Macro14Label; 
            loadCalibrationButton.Text = ElmeLix.Properties.Settings.Default.Macro15Label; 
            macro16Button.Text = ElmeLix.Properties.Settings.Default.Macro16Label; 
            linearizeButton.Text = ElmeLix.Properties.Settings.Default.Macro17Label; 
            macro18Button.Text = ElmeLix.Properties.Settings.Default.Macro18Label; 
            macro19Button.Text = ElmeLix.Properties.Settings.Default.Macro19Label; 
            calibrateStopButton.Text = ElmeLix.Properties.Settings.Default.Macro20Label; 
        }
		/// <summary>
		/// Every SendMacro handler has the same shape: it sets its button's ForeColor to
		/// activeColor, reads its slot's body from the settings, passes it to SetFormat, and then
		/// sets inactiveColor.
		/// </summary>
		private void SendMacro1(object sender, System.EventArgs e) {
            ConnectButton.ForeColor = activeColor;
            // The body is read from the settings on each click, so an edit saved by LoadMacroFile
            // takes effect on the next click.
            string macro = ElmeLix.Properties.Settings.Default.Macro1;
            SetFormat(macro);
            // This line runs only if SetFormat returns normally. If SetFormat throws, the button
            // keeps activeColor.
            ConnectButton.ForeColor = inactiveColor;

        }

		private void SendMacro2(object sender, System.EventArgs e) {
            macro2Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro2;
            SetFormat(macro);
            macro2Button.ForeColor = inactiveColor;
        }
        private void SendMacro3(object sender, System.EventArgs e) {
            macro3Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro3;
            SetFormat(macro);
            macro3Button.ForeColor = inactiveColor;
        }

		private void SendMacro4(object sender, System.EventArgs e) {
            macro4Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro4;
            SetFormat(macro);
            macro4Button.ForeColor = inactiveColor;
        }

		/// <summary>
		/// Slot 5 is wired to emailButton, not to a button named for macro 5.
		/// </summary>
		private void SendMacro5(object sender, System.EventArgs e) {
            emailButton.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro5;
            SetFormat(macro);
            emailButton.ForeColor = inactiveColor;
        }

        private void SendMacro6(object sender, System.EventArgs e) {
            macro6Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro6;
            SetFormat(macro);
            macro6Button.ForeColor = inactiveColor;
        }
        private void SendMacro7(object sender, System.EventArgs e) {
            macro7Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro7;
            SetFormat(macro);
            macro7Button.ForeColor = inactiveColor;
        }
        /// <summary>
        /// Slots 8, 9 and 10 use helpCalibrationButton, exitButton and finishButton. The handler
        /// sends whatever body is stored for that slot, whatever the caption says.
        /// </summary>
        private void SendMacro8(object sender, System.EventArgs e) {
            helpCalibrationButton.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro8;
            SetFormat(macro);
            helpCalibrationButton.ForeColor = inactiveColor;
        }
        private void SendMacro9(object sender, System.EventArgs e) {
            exitButton.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro9;
            SetFormat(macro);
            exitButton.ForeColor = inactiveColor;
        }
        private void SendMacro10(object sender, System.EventArgs e) {
            finishButton.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro10;
            SetFormat(macro);
            finishButton.ForeColor = inactiveColor;
        }
        private void SendMacro11(object sender, System.EventArgs e) {
            macro11Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro11;
            SetFormat(macro);
            macro11Button.ForeColor = inactiveColor;
        }
        private void SendMacro12(object sender, System.EventArgs e) {
            macro12Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro12;
            SetFormat(macro);
            macro12Button.ForeColor = inactiveColor;
        }
        /// <summary>
        /// Slots 13, 15, 17 and 20 also use buttons named for other actions. Only the slot number
        /// decides which setting is sent.
        /// </summary>
        private void SendMacro13(object sender, System.EventArgs e) {
            applyCalibrationButton.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro13;
            SetFormat(macro);
            applyCalibrationButton.ForeColor = inactiveColor;
        }
        private void SendMacro14(object sender, System.EventArgs e) {
            macro14Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro14;
            SetFormat(macro);
            macro14Button.ForeColor = inactiveColor;
        }
        private void SendMacro15(object sender, System.EventArgs e) {
            loadCalibrationButton.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro15;
            SetFormat(macro);
            loadCalibrationButton.ForeColor = inactiveColor;
        }
        private void SendMacro16(object sender, System.EventArgs e) {
            macro16Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro16;
            SetFormat(macro);
            macro16Button.ForeColor = inactiveColor;
        }
        private void SendMacro17(object sender, System.EventArgs e) {
            linearizeButton.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro17;
            SetFormat(macro);
            linearizeButton.ForeColor = inactiveColor;
        }
        private void SendMacro18(object sender, System.EventArgs e) {
            macro18Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro18;
            SetFormat(macro);
            macro18Button.ForeColor = inactiveColor;
        }
        private void SendMacro19(object sender, System.EventArgs e) {
            macro19Button.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro19;
            SetFormat(macro);
            macro19Button.ForeColor = inactiveColor;
        }
        private void SendMacro20(object sender, System.EventArgs e) {
            calibrateStopButton.ForeColor = activeColor;
            string macro = ElmeLix.Properties.Settings.Default.Macro20;
            SetFormat(macro);
            calibrateStopButton.ForeColor = inactiveColor;
        }
        /// <summary>
        /// Replaces all twenty slots from a text file. The first line must contain a marker string.
        /// Each of the next twenty lines has the form "label,body" and fills slots 1 to 20 in
        /// order. For example, the line "Tune,abc" sets the caption and MacroNLabel to "Tune" and
        /// MacroN to "abc".
        /// </summary>
        private void LoadMacroFile(object sender, System.EventArgs e) {
            // Clears the previous selection so the dialog does not open with the last file name
            // filled in.
            macroFileDialog.FileName = string.Empty; 
            DialogResult result = macroFileDialog.ShowDialog();
            // If the user cancels, nothing is read and nothing is saved.
            if (result == DialogResult.OK)
            {
                try
                {
                    string fileName = macroFileDialog.FileName; 

                    string line;
					string[] parts;

                    // Any exception from here to Save goes to the catch below, including a missing
                    // file, a missing line or a line without a comma.
                    System.IO.StreamReader reader = new StreamReader(fileName); 
                    line = reader.ReadLine();
                    // If the file is empty, ReadLine returns null and Contains throws, which leads
                    // to the error message in the catch rather than the format message.
                    if(line.Contains(EmbeddedStrings.ReadString(75037))){

                    // A file with fewer than twenty data lines makes ReadLine return null, and the
                    // Split that follows throws.
                    line = reader.ReadLine(); 
                    // Only the first two fields are used. In "A,b,c", the ",c" is dropped. A line
                    // with no comma gives a one-element array, so parts[1] throws.
                    parts = line.Split(','); 
                    // The caption is set here as well as in the settings, so no RefreshMacroLabels
                    // call is needed after loading.
                    ConnectButton.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro1Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro1 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro2Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro2Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro2 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro3Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro3Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro3 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro4Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro4Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro4 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    emailButton.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro5Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro5 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro6Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro6Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro6 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro7Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro7Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro7 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    helpCalibrationButton.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro8Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro8 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    exitButton.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro9Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro9 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    finishButton.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro10Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro10 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro11Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro11Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro11 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro12Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro12Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro12 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    applyCalibrationButton.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro13Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro13 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro14Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro14Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro14 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    loadCalibrationButton.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro15Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro15 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro16Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro16Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro16 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    linearizeButton.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro17Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro17 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro18Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro18Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro18 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    macro19Button.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro19Label = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro19 = parts[1]; 
                    line = reader.ReadLine(); 
                    parts = line.Split(','); 
                    calibrateStopButton.Text = parts[0]; 
                    ElmeLix.Properties.Settings.Default.Macro20Label = parts[0]; 
                    // This is the last slot. Lines after the twentieth data line are never read.
                    ElmeLix.Properties.Settings.Default.Macro20 = parts[1]; 
					}
                    else
                    {
                        // Shown when the first line lacks the marker. No slot has been changed at
                        // this point, but the code still falls through to Close and Save.
                        System.Windows.Forms.DialogResult formatResult = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(75082)); 
                    }
                    // Close and Save run only when reading got this far without an exception.
                    reader.Close();
                    // Writes the new labels and bodies to the user settings, so they persist
                    // across runs.
                    ElmeLix.Properties.Settings.Default.Save();
					} catch
					 {
					 // Shows a single generic message for every failure in the try block, whether
					 // the file could not be opened or a line was malformed.
					 System.Windows.Forms.DialogResult errorResult = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(49851));
                }
            }
        }
        /// <summary>
        /// Re-applies the stored labels to the buttons. It reads only the labels and does not touch
        /// the macro bodies.
        /// </summary>
        private void OnReloadMacros(object sender, System.EventArgs e) {
            RefreshMacroLabels();
        }

        /// <summary>
        /// Sends a header text for one of two positions. The command depends on whether CurrentMode
        /// equals a fixed mode string. Any position value other than the one compared here is
        /// treated as the second position.
        /// </summary>
        public void SetHeader(string text, string position) {
            // In this branch the command carries a three-digit index built from bankIndex. The
            // slot offsets are 0 and 9 for headers and 3 and 12 for footers.
            if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                if (position == EmbeddedStrings.ReadString(75151)) {
                    // With bankIndex 20, this sends index "020". PadLeft only adds zeros on the
                    // left, so an index of 1000 or more is sent with four digits.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + System.Convert.ToString(bankIndex).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                } else {
                    // Second position: bankIndex plus 9. For example, bankIndex 20 gives "029" and
                    // bankIndex 0 gives "009".
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + System.Convert.ToString(bankIndex + 9).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                }
            } else {
                // In the matching mode, the command uses fixed prefixes with no index, and the
                // local ChannelNames table is updated to match.
                if (position == EmbeddedStrings.ReadString(75151)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75160) + text + EmbeddedStrings.ReadString(18086), true);
                    // Column 1 of row 0 stores the text. Rows 0 and 9 match the offsets 0 and 9
                    // used by the other branch. The other branch leaves the table unchanged.
                    ChannelNames.Rows[0][1] = text;
                } else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75177) + text + EmbeddedStrings.ReadString(18086), true);
                    // Row 9 holds the second-position header, so ChannelNames must have at least
                    // 10 rows here.
                    ChannelNames.Rows[9][1] = text;
                }
            }
        }

        /// <summary>
        /// Works like SetHeader but uses the footer offsets 3 and 12 and the footer command
        /// prefixes, with the same mode test and the same position test.
        /// </summary>
        public void SetFooter(string text, string position) {
            if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                if (position == EmbeddedStrings.ReadString(75151)) {
                    // First position: bankIndex plus 3. For example, bankIndex 20 gives "023".
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + System.Convert.ToString(bankIndex + 3).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                } else {
                    // Second position: bankIndex plus 12. For example, bankIndex 20 gives "032".
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + System.Convert.ToString(bankIndex + 12).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
                }
            } else {
                if (position == EmbeddedStrings.ReadString(75151)) {
                    // Row 3 receives the first-position footer, matching the offset 3 in the
                    // indexed branch.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75194) + text + EmbeddedStrings.ReadString(18086), true);
                    ChannelNames.Rows[3][1] = text;
                } else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75211) + text + EmbeddedStrings.ReadString(18086), true);
                    // Row 12 receives the second-position footer, so ChannelNames must have at
                    // least 13 rows in this mode.
                    ChannelNames.Rows[12][1] = text;
                }
            }
        }
    }
}

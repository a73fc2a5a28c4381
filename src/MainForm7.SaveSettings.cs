/*
 * Copies the settings form's controls into Properties.Settings.Default and writes them to disk. It
 * also handles file browsing, closing and two information dialogs. SaveSettings reads each control
 * in a fixed order and assigns its value to the matching setting in memory, then calls Save once
 * at the end, so nothing reaches disk if an earlier step throws. Several steps go through the
 * owning form, which must be a MainForm3: its aux port connection flags decide whether a port name
 * is kept, and the CW skimmer flag is written back to it. The browse handlers and OnFormClosing
 * each change a few settings and save straight away, independently of SaveSettings. OnFormClosing
 * can end the whole process when the owner has no open port and no remote connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        /// <summary>
        /// Each assignment below changes only the in-memory settings object, and the Save call at
        /// the end writes them all. If a step throws, control leaves before Save and the disk keeps
        /// the old values. The values assigned before the failure stay in memory, and the next Save
        /// anywhere writes them, including the one in a browse handler.
        /// </summary>
        public void SaveSettings()
        {
            // The main port is overwritten only when an item is selected. With no selection, the
            // previously stored ComPort is kept rather than cleared, unlike the aux ports below.
            if (channelComboBox.SelectedItem != null) { ElmeLix.Properties.Settings.Default.ComPort = channelComboBox.SelectedItem.ToString(); }
            // There is no null check here, so this line and each AUXBaudRate line need their combo
            // box to have a selection. Otherwise calling ToString on a null SelectedItem throws
            // and Save is never reached.
            ElmeLix.Properties.Settings.Default.BaudRate = BaudRateComboBox.SelectedItem.ToString();

            // An aux port name is kept only when a port is selected and the owner reports that
            // port as connected. In every other case the stored name becomes null. For example,
            // COM5 selected while IsAuxPortConnected is false stores null, so the choice is lost
            // on the next load. The cast requires Owner to be a MainForm3.
            if (auxComPortComboBox.SelectedItem != null && ((MainForm3)Owner).IsAuxPortConnected)
            {
                ElmeLix.Properties.Settings.Default.AUXComPort = auxComPortComboBox.SelectedItem.ToString();
            }
            else
            {
                ElmeLix.Properties.Settings.Default.AUXComPort = null;
            }

            // The baud rate is saved whether the matching port name above was kept or cleared.
            ElmeLix.Properties.Settings.Default.AUXBaudRate = auxBaudRateComboBox.SelectedItem.ToString();

            // Aux ports 2 to 6 repeat the same pattern, each gated by its own connection flag on
            // the owner and followed by its own baud rate.
            if (auxComPort2ComboBox.SelectedItem != null && ((MainForm3)Owner).IsAuxPort2Connected)
            {
                ElmeLix.Properties.Settings.Default.AUXComPort2 = auxComPort2ComboBox.SelectedItem.ToString();
            }
            else
            {
                ElmeLix.Properties.Settings.Default.AUXComPort2 = null;
            }

            ElmeLix.Properties.Settings.Default.AUXBaudRate2 = auxBaudRate2ComboBox.SelectedItem.ToString();

            if (auxComPort3ComboBox.SelectedItem != null && ((MainForm3)Owner).IsAuxPort3Connected)
            {
                ElmeLix.Properties.Settings.Default.AUXComPort3 = auxComPort3ComboBox.SelectedItem.ToString();
            }
            else
            {
                ElmeLix.Properties.Settings.Default.AUXComPort3 = null;
            }

            ElmeLix.Properties.Settings.Default.AUXBaudRate3 = auxBaudRate3ComboBox.SelectedItem.ToString();

            if (auxComPort4ComboBox.SelectedItem != null && ((MainForm3)Owner).IsAuxPort4Connected)
            {
                ElmeLix.Properties.Settings.Default.AUXComPort4 = auxComPort4ComboBox.SelectedItem.ToString();
            }
            else
            {
                ElmeLix.Properties.Settings.Default.AUXComPort4 = null;
            }

            ElmeLix.Properties.Settings.Default.AUXBaudRate4 = auxBaudRate4ComboBox.SelectedItem.ToString();

            if (auxComPort5ComboBox.SelectedItem != null && ((MainForm3)Owner).IsAuxPort5Connected)
            {
                ElmeLix.Properties.Settings.Default.AUXComPort5 = auxComPort5ComboBox.SelectedItem.ToString();
            }
            else
            {
                ElmeLix.Properties.Settings.Default.AUXComPort5 = null;
            }

            ElmeLix.Properties.Settings.Default.AUXBaudRate5 = auxBaudRate5ComboBox.SelectedItem.ToString();

            if (auxComPort6ComboBox.SelectedItem != null && ((MainForm3)Owner).IsAuxPort6Connected)
            {
                ElmeLix.Properties.Settings.Default.AUXComPort6 = auxComPort6ComboBox.SelectedItem.ToString();
            }
            else
            {
                ElmeLix.Properties.Settings.Default.AUXComPort6 = null;
            }

            ElmeLix.Properties.Settings.Default.AUXBaudRate6 = auxBaudRate6ComboBox.SelectedItem.ToString();

            // Macro labels and bodies for slots 1 to 20 are copied verbatim with no trimming or
            // validation, so an empty text box stores an empty string.
            ElmeLix.Properties.Settings.Default.Macro1Label = macro1LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro2Label = macro2LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro3Label = macro3LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro4Label = macro4LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro5Label = macro5LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro6Label = macro6LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro7Label = macro7LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro8Label = macro8LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro9Label = macro9LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro10Label = macro10LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro11Label = macro11LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro12Label = macro12LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro13Label = macro13LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro14Label = macro14LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro15Label = macro15LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro16Label = macro16LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro17Label = macro17LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro18Label = macro18LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro19Label = macro19LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro20Label = macro20LabelTextBox.Text;

            ElmeLix.Properties.Settings.Default.Macro1 = macro1TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro2 = macro2TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro3 = macro3TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro4 = macro4TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro5 = macro5TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro6 = macro6TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro7 = macro7TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro8 = macro8TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro9 = macro9TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro10 = macro10TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro11 = macro11TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro12 = macro12TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro13 = macro13TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro14 = macro14TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro15 = macro15TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro16 = macro16TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro17 = macro17TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro18 = macro18TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro19 = macro19TextBox.Text;
            ElmeLix.Properties.Settings.Default.Macro20 = macro20TextBox.Text;

            // Scope labels and scope macros cover slots 1 to 10, and the F-key macros below cover
            // 1 to 8. Each text box maps to exactly one setting.
            ElmeLix.Properties.Settings.Default.Scope1LBL = scope1LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope2LBL = scope2LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope3LBL = scope3LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope4LBL = scope4LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope5LBL = scope5LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope6LBL = scope6LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope7LBL = scope7LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope8LBL = scope8LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope9LBL = scope9LabelTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope10LBL = scope10LabelTextBox.Text;

            ElmeLix.Properties.Settings.Default.Scope1Macro = scope1MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope2Macro = scope2MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope3Macro = scope3MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope4Macro = scope4MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope5Macro = scope5MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope6Macro = scope6MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope7Macro = scope7MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope8Macro = scope8MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope9Macro = scope9MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.Scope10Macro = scope10MacroTextBox.Text;

            ElmeLix.Properties.Settings.Default.F1Macro = f1MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.F2Macro = f2MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.F3Macro = f3MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.F4Macro = f4MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.F5Macro = f5MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.F6Macro = f6MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.F7Macro = f7MacroTextBox.Text;
            ElmeLix.Properties.Settings.Default.F8Macro = f8MacroTextBox.Text;

            // Besides the stored setting, the owner's isCwSkimmerEnabled field is set in the same
            // step, so the owning form holds the new value without reloading settings.
            if (cwSkimmerCheckBox.Checked == true) { ElmeLix.Properties.Settings.Default.CWSkimmer = true; ((MainForm3)Owner).isCwSkimmerEnabled = true; }
            else { ElmeLix.Properties.Settings.Default.CWSkimmer = false; ((MainForm3)Owner).isCwSkimmerEnabled = false; }

            ElmeLix.Properties.Settings.Default.HRDLogBookPath = hrdLogBookPathTextBox.Text;
            ElmeLix.Properties.Settings.Default.HRDDM780Path = hrdDm780PathTextBox.Text;
            ElmeLix.Properties.Settings.Default.HRDServerIP = hrdServerIpTextBox.Text;
            // Convert.ToInt32 throws FormatException on empty or non-numeric text, and
            // OverflowException outside the Int32 range. Either exception stops the method before
            // Save.
            ElmeLix.Properties.Settings.Default.HRDServerPort = Convert.ToInt32(hrdServerPortTextBox.Text);
            ElmeLix.Properties.Settings.Default.MiniInterface = miniInterfaceCheckBox.Checked;
            // Paths 3 to 6 also have browse handlers below that save on their own. The check boxes
            // and command lines cover slots 1 to 6.
            ElmeLix.Properties.Settings.Default.AutoStart3Path = autoStart3PathTextBox.Text;
            ElmeLix.Properties.Settings.Default.AutoStart4Path = autoStart4PathTextBox.Text;
            ElmeLix.Properties.Settings.Default.AutoStart5Path = autoStart5PathTextBox.Text;
            ElmeLix.Properties.Settings.Default.AutoStart6Path = autoStart6PathTextBox.Text;
            ElmeLix.Properties.Settings.Default.AutoStart1Checked = autoStart1CheckBox.Checked;
            ElmeLix.Properties.Settings.Default.AutoStart2Checked = autoStart2CheckBox.Checked;
            ElmeLix.Properties.Settings.Default.AutoStart3Checked = autoStart3CheckBox.Checked;
            ElmeLix.Properties.Settings.Default.AutoStart4Checked = autoStart4CheckBox.Checked;
            ElmeLix.Properties.Settings.Default.AutoStart5Checked = autoStart5CheckBox.Checked;
            ElmeLix.Properties.Settings.Default.AutoStart6Checked = autoStart6CheckBox.Checked;
            ElmeLix.Properties.Settings.Default.AutoLaunch1CommandLine = autoLaunch1CommandLineTextBox.Text;
            ElmeLix.Properties.Settings.Default.AutoLaunch2CommandLine = autoLaunch2CommandLineTextBox.Text;
            ElmeLix.Properties.Settings.Default.AutoLaunch3CommandLine = autoLaunch3CommandLineTextBox.Text;
            ElmeLix.Properties.Settings.Default.AutoLaunch4CommandLine = autoLaunch4CommandLineTextBox.Text;
            ElmeLix.Properties.Settings.Default.AutoLaunch5CommandLine = autoLaunch5CommandLineTextBox.Text;
            ElmeLix.Properties.Settings.Default.AutoLaunch6CommandLine = autoLaunch6CommandLineTextBox.Text;
            ElmeLix.Properties.Settings.Default.AutoUpdateCheck = autoUpdateCheckBox.Checked;
            // The UDP stream name, address, data points and frame rate are stored as raw text.
            // Only UDP_Port below is parsed into a number.
            ElmeLix.Properties.Settings.Default.UDP_StreamName = udpStreamNameTextBox.Text;
            ElmeLix.Properties.Settings.Default.UDP_IPAddress = udpIpAddressTextBox.Text;
            ElmeLix.Properties.Settings.Default.UDP_DataPoints = udpDataPointsTextBox.Text;
            ElmeLix.Properties.Settings.Default.UDP_FrameRate = udpFrameRateTextBox.Text;

            ElmeLix.Properties.Settings.Default.AuxCat1Tag = auxCat1TagTextBox.Text;
            ElmeLix.Properties.Settings.Default.AuxCat2Tag = auxCat2TagTextBox.Text;
            ElmeLix.Properties.Settings.Default.AuxCat3Tag = auxCat3TagTextBox.Text;
            ElmeLix.Properties.Settings.Default.AuxCat4Tag = auxCat4TagTextBox.Text;
            ElmeLix.Properties.Settings.Default.AuxCat5Tag = auxCat5TagTextBox.Text;
            ElmeLix.Properties.Settings.Default.AuxCat6Tag = auxCat6TagTextBox.Text;

            ElmeLix.Properties.Settings.Default.Launch1CloseOnExit = launch1CloseOnExitCheckBox.Checked;
            ElmeLix.Properties.Settings.Default.Launch2CloseOnExit = launch2CloseOnExitCheckBox.Checked;
            ElmeLix.Properties.Settings.Default.Launch3CloseOnExit = launch3CloseOnExitCheckBox.Checked;
            ElmeLix.Properties.Settings.Default.Launch4CloseOnExit = launch4CloseOnExitCheckBox.Checked;
            ElmeLix.Properties.Settings.Default.Launch5CloseOnExit = launch5CloseOnExitCheckBox.Checked;
            ElmeLix.Properties.Settings.Default.Launch6CloseOnExit = launch6CloseOnExitCheckBox.Checked;
            ElmeLix.Properties.Settings.Default.StartupMacro = startupMacroTextBox.Text;
            // This gives the same result as assigning Checked directly, as the neighbouring check
            // boxes do.
            if (autoShutDownCheckBox.Checked == true) { ElmeLix.Properties.Settings.Default.AutoShutDown = true; }
            else { ElmeLix.Properties.Settings.Default.AutoShutDown = false; }
            ElmeLix.Properties.Settings.Default.FTDX9000MP = ftdx9000MpCheckBox.Checked;
            ElmeLix.Properties.Settings.Default.SpeechEnable = speechEnableCheckBox.Checked;
            if (customIfCheckBox.Checked == true) { ElmeLix.Properties.Settings.Default.CustomIF = true; }
            else { ElmeLix.Properties.Settings.Default.CustomIF = false; }
            // NumericUpDown.Value is a decimal that the control keeps within its Minimum and
            // Maximum, so it is stored without conversion.
            ElmeLix.Properties.Settings.Default.CustomIFValue = customIfValueNumericUpDown.Value;
            // Non-numeric text throws a FormatException here.
            ElmeLix.Properties.Settings.Default.UDP_Port = Convert.ToInt32(udpPortTextBox.Text);
            // Writing the parsed number back normalizes the text box. For example, "0050" or " 50
            // " parses to 50 and the box then shows "50".
            udpPortTextBox.Text = Convert.ToString(ElmeLix.Properties.Settings.Default.UDP_Port);

            ElmeLix.Properties.Settings.Default.SculanIPAddress = sculanIpAddressTextBox.Text;
            ElmeLix.Properties.Settings.Default.SculanUserID = sculanUserIdTextBox.Text;
            // The password is stored as typed, in the same settings store as every other value
            // here.
            ElmeLix.Properties.Settings.Default.SculanPassword = sculanPasswordTextBox.Text;

            ElmeLix.Properties.Settings.Default.CustomPipeName = customPipeNameTextBox.Text;

            // The four SCU port fields are stored as text without parsing, so nothing here checks
            // that they are numeric.
            ElmeLix.Properties.Settings.Default.ScuControlPort = scuControlPortTextBox.Text;
            ElmeLix.Properties.Settings.Default.ScuCatPort = scuCatPortTextBox.Text;
            ElmeLix.Properties.Settings.Default.ScuAudioPort = scuAudioPortTextBox.Text;
            ElmeLix.Properties.Settings.Default.ScuScopePort = scuScopePortTextBox.Text;

            // This call persists every value assigned above in one write.
            ElmeLix.Properties.Settings.Default.Save();
        }

        private void ValidateAndClose(object sender, EventArgs e)
        {
            // The form closes only when the connect or the detect button's text equals this exact
            // string; == is an ordinal, case-sensitive comparison. Otherwise a message box is
            // shown and the form stays open. This handler saves no settings in either case.
            if (ConnectButton.Text == "Yaesu FTDX 3000 User Interface"|| DetectButton.Text == "Yaesu FTDX 3000 User Interface") { Close(); }
            else
            {
                MessageBox.Show("Your Callsign doesn't match the licensed callsign. Please contact your dealer for more information. Thank you.");
            }
        }

        private void BrowseHrdLogBookPath(object sender, EventArgs e)
        {
            // Shows the shared openFileDialog. On OK, the chosen file name goes into the text box
            // and is saved at once, so it persists even if SaveSettings never runs. Cancel leaves
            // both the text box and the setting unchanged. Save also writes any other values
            // already assigned in memory.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                hrdLogBookPathTextBox.Text = openFileDialog.FileName;
                ElmeLix.Properties.Settings.Default.HRDLogBookPath = hrdLogBookPathTextBox.Text;
                ElmeLix.Properties.Settings.Default.Save();
            }
        }

        private void BrowseHrdDm780Path(object sender, EventArgs e)
        {
            // Same flow as BrowseHrdLogBookPath, for the HRDDM780Path setting.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                hrdDm780PathTextBox.Text = openFileDialog.FileName;
                ElmeLix.Properties.Settings.Default.HRDDM780Path = hrdDm780PathTextBox.Text;
                ElmeLix.Properties.Settings.Default.Save();
            }
        }

        private void BrowseAutoStart3Path(object sender, EventArgs e)
        {
            // Same flow as the handlers above, for AutoStart3Path. Paths 4 to 6 below follow the
            // same pattern with their own text box and setting.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                autoStart3PathTextBox.Text = openFileDialog.FileName;
                ElmeLix.Properties.Settings.Default.AutoStart3Path = autoStart3PathTextBox.Text;
                ElmeLix.Properties.Settings.Default.Save();
            }
        }

        private void BrowseAutoStart4Path(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                autoStart4PathTextBox.Text = openFileDialog.FileName;
                ElmeLix.Properties.Settings.Default.AutoStart4Path = autoStart4PathTextBox.Text;
                ElmeLix.Properties.Settings.Default.Save();
            }
        }

        private void BrowseAutoStart5Path(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                autoStart5PathTextBox.Text = openFileDialog.FileName;
                ElmeLix.Properties.Settings.Default.AutoStart5Path = autoStart5PathTextBox.Text;
                ElmeLix.Properties.Settings.Default.Save();
            }
        }

        private void BrowseAutoStart6Path(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                autoStart6PathTextBox.Text = openFileDialog.FileName;
                ElmeLix.Properties.Settings.Default.AutoStart6Path = autoStart6PathTextBox.Text;
                ElmeLix.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Runs as the form closes. It saves the window position, closes the probe port when ready,
        /// and may end the process.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimized form reports off-screen coordinates, so the form is restored first and
            // Location below then holds its real on-screen position.
            if (WindowState == FormWindowState.Minimized) { WindowState = FormWindowState.Normal; }

            // The position is saved before the exit check, so it is persisted even when the
            // process ends below.
            ElmeLix.Properties.Settings.Default.SettingsXPosition = Location.X;
            ElmeLix.Properties.Settings.Default.SettingsYPosition = Location.Y;
            ElmeLix.Properties.Settings.Default.Save();

            // probePort is closed only when IsReady is set.
            if (IsReady) { probePort.Close(); }
            // When the owner has neither a port open nor a remote connection, Environment.Exit(0)
            // ends the whole process at once instead of returning to the owner, and no code after
            // this handler runs. The cast again requires Owner to be a MainForm3.
            if (!((MainForm3)Owner).IsPortOpen && !((MainForm3)Owner).IsRemoteConnected) { Environment.Exit(0); }
        }

        private void ShowInfoMessage(object sender, EventArgs e)
        {
            // Shows a fixed instruction about rebuilding the macro list by deleting
            // VisualZList.txt. It reads and changes no state.
            MessageBox.Show("In order to rebuild the Macro List you must quit your application and delete the file \"VisualZList.txt\". This file will be automatically rebuilt the next time your load your application.");
        }

        private void ShowNoticeMessage(object sender, EventArgs e)
        {
            // Shows the same text as ShowInfoMessage.
            DialogResult m = MessageBox.Show("In order to rebuild the Macro List you must quit your application and delete the file \"VisualZList.txt\". This file will be automatically rebuilt the next time your load your application.");
        }
    }
}

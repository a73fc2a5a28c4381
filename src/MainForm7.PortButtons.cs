/*
 * Runs a setup dialog: a connect button for the main serial link, four AUX port buttons, an about
 * link and an OK button that stores the configuration. Each connection button uses its own caption
 * as state: when it reads "Serial", a click offers a full reset that clears the rig interface and
 * all six AUX flags, saves, and exits the application. With any other caption, a click probes the
 * port through the owning MainForm3, which holds the shared connection state (IsPortOpen, the AUX
 * connected flags, PortErrorCode). The dialog must therefore be shown with a MainForm3 owner. AUX
 * probes are refused until the main port is open, and the settings the probes change are saved
 * here only by the OK handler or by a reset.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        // Serial port button - defines connection setup
        private void ConnectButtonClick(object sender, EventArgs e)                        // Serial port button clicked
        {
            // This handler sets the caption to "Serial" after a successful connect or a declined
            // reset, so a later click on a working connection reaches the reset branch instead of
            // reconnecting.
            if (ConnectButton.Text == "Serial")                                                  // If Serial already selected, reset values
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak($@"Reset Serial connection");
                }

                // Choosing No leaves every setting and the open port as they are and only
                // announces the abort.
                DialogResult answer = MessageBox.Show($@"This will reset your Serial connection selection. Do you wish to proceed ?", @"Serial", MessageBoxButtons.YesNo);

                if (answer == DialogResult.Yes)
                {
                    // FirstRun set to true and an empty ConnectionType make the stored
                    // configuration look unconfigured, and the six AUX flags are cleared as well,
                    // so resetting the main link also drops every AUX selection.
                    Settings.Default.FirstRun = true;                                                  // Reset first run flag
                    Settings.Default.ConnectionType = "";                                         // Unselect Rig interface type
                    Settings.Default.AUXPresent = false;
                    Settings.Default.AUXPresent2 = false;
                    Settings.Default.AUXPresent3 = false;
                    Settings.Default.AUXPresent4 = false;
                    Settings.Default.AUXPresent5 = false;
                    Settings.Default.AUXPresent6 = false;
                    // Save has to come before the exit below, otherwise the values changed above
                    // exist only in memory and are lost when the process ends.
                    Settings.Default.Save();                                                                  // Save user settings

                    // Application.Exit closes the forms and ends the message loop; if it throws,
                    // Environment.Exit(0) ends the process directly with exit code 0.
                    try
                    {
                        Application.Exit();
                    }
                    catch
                    {
                        Environment.Exit(0);
                    }
                }
                else
                {
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak($@"Serial connection reset aborted");
                    }
                    // Keeping the caption at "Serial" means the next click again offers the reset
                    // rather than a new connection attempt.
                    ConnectButton.Text = "Serial";                                          // Serial port remains selected
                }
            }
            else                                                                                                 // If Serial not already selected, try to connect, disable detect button and set flags on success
            {
                // The chosen port and baud rate are copied into the settings before any attempt.
                // They are only written to storage when Save is called later.
                if (channelComboBox.SelectedItem != null) { Settings.Default.ComPort = channelComboBox.SelectedItem.ToString(); }
                // The baud rate comes from the combo box Text, so a typed value that is not in the
                // list is stored as well, and empty text is stored as empty. When no port is
                // selected, the line above leaves the previously stored ComPort in place.
                Settings.Default.BaudRate = BaudRateComboBox.Text;                                         // Update baud rate variable

                // At most three attempts are made: each failure adds one, and a success forces the
                // counter straight to 3 to end the loop.
                int attempts = 0;

                while (attempts != 3)
                {
                    ConnectButton.Text = @"Scanning";
                    // A true return from TryOpenMainPort is not enough by itself; the owner's
                    // IsPortOpen must also be true for the attempt to count as a detection.
                    // Example: the open call succeeds but IsPortOpen stays false, so attempts goes
                    // from 0 to 1 and the loop tries again.
                    if (((MainForm3)Owner).TryOpenMainPort())
                    {
                        if (((MainForm3)Owner).IsPortOpen)                                         // Transceiver detected
                        {
                            ConnectButton.Text = "Serial";
                            DetectButton.Enabled = false;                                         // Disable detect button
                            ((MainForm3)Owner).IsPortOpen = true;                             // Set serial comms flag
                            // These two settings mark the dialog as configured for a serial rig
                            // interface, which is what the OK handler later checks before saving.
                            Settings.Default.FirstRun = false;                                              // Clear first run flag 
                            Settings.Default.ConnectionType = "Serial";                                     // Set Rig interface type
                            // Setting the counter to 3 is the only way the loop ends early, right
                            // after a successful detection.
                            attempts = 3;

                            if (Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak($@"Serial connection is established");
                            }
                        }
                        else                                                                                        // Not found on this serial port
                        {
                            // The caption shows "Not Found" between attempts; a following attempt
                            // sets it back to "Scanning".
                            ConnectButton.Text = @"Not Found";
                            attempts += 1;
                        }
                    }
                    else                                                                                            // Radio not connected
                    {
                        ConnectButton.Text = @"Not Found";
                        attempts += 1;
                    }
                }

                // The owner's IsPortOpen, not the attempt count, decides whether failure is
                // reported, so a connection that succeeds on the second or third try shows no
                // message.
                if (!((MainForm3)Owner).IsPortOpen)
                {
                    ConnectButton.Text = @"Not Found";
                    // PortErrorCode, as the owner holds it after the last attempt, picks the
                    // message: 1 gets the text pointing at the configured port, cable and
                    // settings, and any other value gets the generic not-found text.
                    if (((MainForm3)Owner).PortErrorCode == 1)
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak($@"Serial connection not found on the configured port. Check your cable and settings.");
                        }
                        MessageBox.Show($@"Serial connection not found on the configured port. Check your cable and settings.");
                    }
                    else
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak($@"Serial connection not found");
                        }
                        DialogResult result = MessageBox.Show($@"Serial connection not found");
                    }
                }
            }

        }

        // Aux button 1 - check for Aux connectivity and set indicators
        private void Aux1ButtonClick(object sender, EventArgs e)                       // AUX button 1 clicked
        {
            // Uses the same caption-as-state pattern as the main connect button, but makes no
            // speech announcements.
            if (Aux1Button.Text == "Serial")                                                  // If Serial already selected, reset values
            {
                DialogResult answer = MessageBox.Show($@"This will reset previously saved AUX settings. Do you wish to proceed ?", @"Serial", MessageBoxButtons.YesNo);

                if (answer == DialogResult.Yes)
                {
                    // Resetting from an AUX button clears the whole configuration, including the
                    // main rig interface and every AUX flag rather than only this port, then saves
                    // and exits like the main reset.
                    Settings.Default.FirstRun = true;                                                  // Reset first run flag
                    Settings.Default.ConnectionType = "";                                         // Unselect Rig interface type
                    Settings.Default.AUXPresent = false;
                    Settings.Default.AUXPresent2 = false;
                    Settings.Default.AUXPresent3 = false;
                    Settings.Default.AUXPresent4 = false;
                    Settings.Default.AUXPresent5 = false;
                    Settings.Default.AUXPresent6 = false;
                    Settings.Default.Save();                                                                  // Save user settings

                    try
                    {
                        Application.Exit();
                    }
                    catch
                    {
                        Environment.Exit(0);
                    }
                }
                else
                {
                    // The caption stays "Serial" so this AUX port still counts as selected.
                    Aux1Button.Text = "Serial";                                          // Serial port remains selected
                }
            }
            else                                                                                                 // If Serial not already selected, probe the AUX port
            {
                // An AUX port can only be probed while the owner's main transceiver port is open;
                // otherwise the user is asked to connect first and nothing is changed.
                if (((MainForm3)Owner).IsPortOpen == true)
                {
                    // The selected port name is copied into AUXComPort before the probe; with no
                    // selection the stored name stays in place.
                    if (auxComPortComboBox.SelectedItem != null) { Settings.Default.AUXComPort = auxComPortComboBox.SelectedItem.ToString(); }
                    // The probe result sets three things together on both outcomes, the caption,
                    // the owner's IsAuxPortConnected and AUXPresent, so they always agree after a
                    // click. AUXPresent changes only in memory here until a Save runs.
                    if (((MainForm3)Owner).TryOpenAuxPort())
                    {
                        Aux1Button.Text = "Serial";
                        ((MainForm3)Owner).IsAuxPortConnected = true;
                        Settings.Default.AUXPresent = true;
                    }
                    else
                    {
                        // On failure the user is told to check that this port is set up as AUX 1,
                        // and all three state values are set to the failed state below.
                        var result = MessageBox.Show($@"Response not received from the port. Check your connections and ensure the port is configured in the Serial Port Setup as AUX 1");
                        Aux1Button.Text = "Not Found";
                        ((MainForm3)Owner).IsAuxPortConnected = false;
                        Settings.Default.AUXPresent = false;
                    }

                }
                else
                {
                    MessageBox.Show($@"Please connect to the transceiver before attempting to select this option.");        // Prompt to connect radio
                }
            }
        }

        // Aux button 2 - check for Aux connectivity and set indicators
        private void Aux2ButtonClick(object sender, EventArgs e)                       // AUX button 2 clicked
        {
            // The same toggle as AUX 1, using the second AUX combo box, AUXComPort2, AUXPresent2
            // and the owner's IsAuxPort2Connected.
            if (Aux2Button.Text == "Serial")                                                  // If Serial already selected, reset values
            {
                DialogResult answer = MessageBox.Show($@"This will reset previously saved AUX settings. Do you wish to proceed ?", @"Serial", MessageBoxButtons.YesNo);

                if (answer == DialogResult.Yes)
                {
                    // The reset clears every AUX flag and the main interface selection, not only
                    // AUX 2, before it saves and exits.
                    Settings.Default.FirstRun = true;                                                  // Reset first run flag
                    Settings.Default.ConnectionType = "";                                         // Unselect Rig interface type
                    Settings.Default.AUXPresent = false;
                    Settings.Default.AUXPresent2 = false;
                    Settings.Default.AUXPresent3 = false;
                    Settings.Default.AUXPresent4 = false;
                    Settings.Default.AUXPresent5 = false;
                    Settings.Default.AUXPresent6 = false;
                    Settings.Default.Save();                                                                  // Save user settings

                    try
                    {
                        Application.Exit();
                    }
                    catch
                    {
                        Environment.Exit(0);
                    }
                }
                else
                {
                    Aux2Button.Text = "Serial";                                          // Serial port remains selected
                }
            }
            else                                                                                                 // If Serial not already selected, probe the AUX port
            {
                // Probing AUX 2 also requires the main port to be open on the owner first.
                if (((MainForm3)Owner).IsPortOpen == true)
                {
                    // With no selection, the stored AUXComPort2 stays in place for the probe.
                    if (auxComPort2ComboBox.SelectedItem != null) { Settings.Default.AUXComPort2 = auxComPort2ComboBox.SelectedItem.ToString(); }
                    // Success or failure sets the caption, IsAuxPort2Connected and AUXPresent2
                    // together, so they stay consistent.
                    if (((MainForm3)Owner).TryOpenAuxPort2())
                    {
                        Aux2Button.Text = "Serial";
                        ((MainForm3)Owner).IsAuxPort2Connected = true;
                        Settings.Default.AUXPresent2 = true;
                    }
                    else
                    {
                        var result = MessageBox.Show($@"Response not received from the port. Check your connections and ensure the port is configured in the Serial Port Setup as AUX 2");
                        Aux2Button.Text = "Not Found";
                        ((MainForm3)Owner).IsAuxPort2Connected = false;
                        Settings.Default.AUXPresent2 = false;
                    }

                }
                else
                {
                    var result = MessageBox.Show($@"Please connect to the transceiver before attempting to select this option.");        // Prompt to connect radio
                }
            }
        }

        // Aux button 3 - check for Aux connectivity and set indicators
        private void Aux3ButtonClick(object sender, EventArgs e)                       // AUX button 3 clicked
        {
            // The same toggle for AUX 3, tied to AUXComPort3, AUXPresent3 and IsAuxPort3Connected.
            if (Aux3Button.Text == "Serial")                                                  // If Serial already selected, reset values
            {
                DialogResult answer = MessageBox.Show($@"This will reset previously saved AUX settings. Do you wish to proceed ?", @"Serial", MessageBoxButtons.YesNo);

                if (answer == DialogResult.Yes)
                {
                    // A confirmed reset clears the full configuration, including the other AUX
                    // ports and the rig interface, then exits.
                    Settings.Default.FirstRun = true;                                                  // Reset first run flag
                    Settings.Default.ConnectionType = "";                                         // Unselect Rig interface type
                    Settings.Default.AUXPresent = false;
                    Settings.Default.AUXPresent2 = false;
                    Settings.Default.AUXPresent3 = false;
                    Settings.Default.AUXPresent4 = false;
                    Settings.Default.AUXPresent5 = false;
                    Settings.Default.AUXPresent6 = false;
                    Settings.Default.Save();                                                                  // Save user settings

                    try
                    {
                        Application.Exit();
                    }
                    catch
                    {
                        Environment.Exit(0);
                    }
                }
                else
                {
                    Aux3Button.Text = "Serial";                                          // Serial port remains selected
                }
            }
            else                                                                                                 // If Serial not already selected, probe the AUX port
            {
                // AUX 3 is probed only while the owner's main port is open.
                if (((MainForm3)Owner).IsPortOpen == true)
                {
                    if (auxComPort3ComboBox.SelectedItem != null) { Settings.Default.AUXComPort3 = auxComPort3ComboBox.SelectedItem.ToString(); }
                    // The probe outcome sets the caption, the owner's IsAuxPort3Connected and
                    // AUXPresent3 to matching values.
                    if (((MainForm3)Owner).TryOpenAuxPort3())
                    {
                        Aux3Button.Text = "Serial";
                        ((MainForm3)Owner).IsAuxPort3Connected = true;
                        Settings.Default.AUXPresent3 = true;
                    }
                    else
                    {
                        var result = MessageBox.Show($@"Response not received from the port. Check your connections and ensure the port is configured in the Serial Port Setup as AUX 3");
                        Aux3Button.Text = "Not Found";
                        ((MainForm3)Owner).IsAuxPort3Connected = false;
                        Settings.Default.AUXPresent3 = false;
                    }
                }
                else
                {
                    MessageBox.Show($@"Please connect to the transceiver before attempting to select this option.");        // Prompt to connect radio
                }
            }
        }

        // Aux button 4 - check for Aux connectivity and set indicators
        private void Aux4ButtonClick(object sender, EventArgs e)                       // AUX button 4 clicked
        {
            // The same toggle for AUX 4, tied to AUXComPort4, AUXPresent4 and IsAuxPort4Connected.
            if (Aux4Button.Text == "Serial")                                                  // If Serial already selected, reset values
            {
                DialogResult answer = MessageBox.Show($@"This will reset previously saved AUX settings. Do you wish to proceed ?", @"Serial", MessageBoxButtons.YesNo);

                if (answer == DialogResult.Yes)
                {
                    // As with the other buttons, the reset clears every AUX flag and the rig
                    // interface, not only AUX 4, before saving and exiting.
                    Settings.Default.FirstRun = true;                                                  // Reset first run flag
                    Settings.Default.ConnectionType = "";                                         // Unselect Rig interface type
                    Settings.Default.AUXPresent = false;
                    Settings.Default.AUXPresent2 = false;
                    Settings.Default.AUXPresent3 = false;
                    Settings.Default.AUXPresent4 = false;
                    Settings.Default.AUXPresent5 = false;
                    Settings.Default.AUXPresent6 = false;
                    Settings.Default.Save();                                                                  // Save user settings

                    try
                    {
                        Application.Exit();
                    }
                    catch
                    {
                        Environment.Exit(0);
                    }
                }
                else
                {
                    Aux4Button.Text = "Serial";                                          // Serial port remains selected
                }
            }
            else                                                                                                 // If Serial not already selected, probe the AUX port
            {
                // AUX 4 is probed only while the owner's main port is open.
                if (((MainForm3)Owner).IsPortOpen == true)
                {
                    if (auxComPort4ComboBox.SelectedItem != null) { Settings.Default.AUXComPort4 = auxComPort4ComboBox.SelectedItem.ToString(); }
                    // The probe outcome sets the caption, the owner's IsAuxPort4Connected and
                    // AUXPresent4 to matching values.
                    if (((MainForm3)Owner).TryOpenAuxPort4())
                    {
                        Aux4Button.Text = "Serial";
                        ((MainForm3)Owner).IsAuxPort4Connected = true;
                        Settings.Default.AUXPresent4 = true;
                    }
                    else
                    {
                        var result = MessageBox.Show($@"Response not received from the port. Check your connections and ensure the port is configured in the Serial Port Setup as AUX 4");
                        Aux4Button.Text = "Not Found";
                        ((MainForm3)Owner).IsAuxPort4Connected = false;
                        Settings.Default.AUXPresent4 = false;
                    }
                }
                else
                {
                    var result = MessageBox.Show($@"Please connect to the transceiver before attempting to select this option.");        // Prompt to connect radio
                }
            }
        }

        // Open the about window
        private void OpenAboutClick(object sender, EventArgs e)
        {
            // Each click creates a new AboutForm2 and shows it modelessly, so repeated clicks open
            // several windows.
            AboutForm2 aboutForm = new AboutForm2();
            aboutForm.Show();
        }

        /// <summary>
        /// Validates that a rig interface was chosen, stores the HRD option, saves through
        /// SaveSettings and closes the dialog with an OK result.
        /// </summary>
        private void SaveSettingsClick(object sender, EventArgs e)                       // Configuration OK button
        {
            try
            {
                string connectionType = Settings.Default.ConnectionType;

                // Only "Serial" or "Network" counts as a chosen interface. The empty value written
                // by a reset fails this check, so the dialog stays open and nothing is saved.
                if (connectionType != "Serial" && connectionType != "Network")                                // No rig interface selected
                {
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak($@"Please select a Rig interface");
                    }
                    DialogResult result = MessageBox.Show($@"Please select a Rig interface");
                    return;
                }

                // Convert.ToBoolean on the CheckState value gives false for Unchecked and true for
                // both Checked and Indeterminate.
                Settings.Default.HRDVersion6 = Convert.ToBoolean(HrdVersion6CheckBox.CheckState);                                     // Update HRD version used
                // Settings are saved both before and after SaveSettings. If SaveSettings throws,
                // the HRD option and earlier probe results are already stored, and anything
                // SaveSettings changes is stored by the second call.
                Settings.Default.Save();                                                                              // Save user settings
                SaveSettings();
                Settings.Default.Save();                                                                              // Save user settings
                // The OK result tells the code that opened this dialog that the configuration was
                // accepted, and Close then dismisses the dialog.
                DialogResult = DialogResult.OK;                                                                 // Configuration OK
                Close();                                                                                        // Close setup dialog
            }
            catch (Exception ex)
            {
                // An exception from the saves or from SaveSettings is shown as its message only;
                // because it happens before the OK assignment, the dialog stays open for another
                // try.
                DialogResult result = MessageBox.Show(ex.Message);
            }
        }
    }
}

/*
 * Handles the setup form's connect click. It saves the chosen port names, then runs a chain of
 * checks that each show a message and stop: licence, button caption, IPv4 address and audio
 * devices. After that it either starts a connection through the owner form or, once the user
 * confirms, resets saved connection settings, disconnects and exits. DetectButton's caption serves
 * as the connection-state marker that picks between these two paths.
 */
using Newtonsoft.Json;

using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        private async void Setup_Connect_Click(object sender, EventArgs e)
        {
            // The four port choices are saved before any check, so they persist even when a later
            // check aborts the click.
            ElmeLix.Properties.Settings.Default.ScuControlPort = scuControlPortComboBox.Text;
            ElmeLix.Properties.Settings.Default.ScuCatPort = scuCatPortComboBox.Text;
            ElmeLix.Properties.Settings.Default.ScuAudioPort = scuAudioPortComboBox.Text;
            ElmeLix.Properties.Settings.Default.ScuScopePort = scuScopePortComboBox.Text;
            ElmeLix.Properties.Settings.Default.Save();

            // The licence check applies only while DetectButton shows the same caption that later
            // selects the connect path, so an existing connection can still be torn down without a
            // valid licence.
            if (!((MainForm3)Owner).isLicenseValid && DetectButton.Text == EmbeddedStrings.ReadString(99446))
            {
                MessageBox.Show(EmbeddedStrings.ReadString(307808));
                return;
            }

            if (ConnectButton.Text == EmbeddedStrings.ReadString(114677))
            {
                MessageBox.Show(EmbeddedStrings.ReadString(308224));
                return;
            }

            if (!IsValidIPv4(ipAddressTextBox.Text))
            {
                MessageBox.Show(EmbeddedStrings.ReadString(308748));
                // The rejected address is cleared so the user must retype it.
                ipAddressTextBox.Text = "";
                return;
            }

            // A receive device is always required. A transmit device is required only while
            // DetectButton's caption differs from the one set after a successful connect. Both
            // device lists are reloaded so the user can pick again.
            if (string.IsNullOrEmpty(receiveDeviceComboBox.Text) || (string.IsNullOrEmpty(transmitDeviceComboBox.Text) && DetectButton.Text != EmbeddedStrings.ReadString(114677)))
            {
                DialogResult dr = MessageBox.Show(EmbeddedStrings.ReadString(308358));
                PopulateInputDevices();
                PopulateOutputDevices();
                return;
            }

            // If either credential is blank, the handler ends silently with no message.
            if (!string.IsNullOrWhiteSpace(userIdTextBox.Text) && !string.IsNullOrWhiteSpace(passwordTextBox.Text))
            {
                if (DetectButton.Text == EmbeddedStrings.ReadString(99446))
                {
                    ElmeLix.Properties.Settings.Default.SculanIPAddress = ipAddressTextBox.Text;
                    ElmeLix.Properties.Settings.Default.SculanUserID = userIdTextBox.Text;
                    ElmeLix.Properties.Settings.Default.SculanPassword = passwordTextBox.Text;
                    ElmeLix.Properties.Settings.Default.Save();

                    MainForm3 parent = Owner as MainForm3;

                    // RunStartupAsync is awaited, so the state check below runs after startup
                    // completes.
                    if (parent != null) await parent.RunStartupAsync();

                    // Success is judged only by the transmit state after startup has finished. Any
                    // other state shows a message and leaves the captions unchanged.
                    if (TransmitState.CurrentState == SignalLevel.Option2)
                    {
                        // Changing the caption sends the next click to the teardown branch and
                        // lifts the transmit-device requirement.
                        DetectButton.Text = EmbeddedStrings.ReadString(114677);
                        ConnectButton.Enabled = false;
                        ((MainForm3)Owner).IsPortOpen = true;
                        ElmeLix.Properties.Settings.Default.FirstRun = false;
                        ElmeLix.Properties.Settings.Default.ConnectionType = EmbeddedStrings.ReadString(51021);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show(EmbeddedStrings.ReadString(308534));
                        return;
                    }
                }
                else
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        // Any speech in progress is cancelled first so the announcement plays
                        // immediately.
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(243941));
                    }

                    if (MessageBox.Show(EmbeddedStrings.ReadString(244201), EmbeddedStrings.ReadString(114677), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {

                        // These resets make the next launch behave as a first run with no saved
                        // connection type or auxiliary devices.
                        ElmeLix.Properties.Settings.Default.FirstRun = true;
                        ElmeLix.Properties.Settings.Default.ConnectionType = "";
                        ElmeLix.Properties.Settings.Default.AUXPresent = false;
                        ElmeLix.Properties.Settings.Default.AUXPresent2 = false;
                        ElmeLix.Properties.Settings.Default.AUXPresent3 = false;
                        ElmeLix.Properties.Settings.Default.AUXPresent4 = false;
                        ElmeLix.Properties.Settings.Default.AUXPresent5 = false;
                        ElmeLix.Properties.Settings.Default.AUXPresent6 = false;
                        ElmeLix.Properties.Settings.Default.Save();
                        // The disconnect is awaited before exiting so the connection is closed
                        // first.
                        await TransmitState.DisconnectAsync();

                        try
                        {
                            Application.Exit();
                        }
                        catch (Exception)
                        {
                            // If Application.Exit throws, the process is ended directly with exit
                            // code 0.
                            Environment.Exit(0);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Backs the settings form's speech feedback and audio device choices. Event handlers read control
 * values, write them to the persisted application settings and call Save at once. Where speech is
 * enabled, they cancel the current announcement before speaking a new one. Device lists are filled
 * from NAudio's WaveOut and WaveIn device tables, and the change and leave handlers store the text
 * after the first colon of the selected entry as the device name. Receive-device handlers then ask
 * the owning form to restart its audio output, and further helpers validate IPv4 text and resolve
 * host names for a TCP listen setting.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using System.Net;
using System.Net.NetworkInformation;
using NAudio.Utils;
using System.Net.Sockets;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        #region " Radio Control Option Settings "
        /// <summary>
        /// Runs only when the saved speech setting is on; CancelSpeech comes first so the new
        /// announcement replaces whatever was being spoken.
        /// </summary>
        private void SpeakOnLoad(object sender, EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(247354));
            }
        }
        private void SpeakOnActivated(object sender, EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(247429));
            }
        }

        /// <summary>
        /// The shortcuts call PerformClick, so Ctrl+S and Ctrl+X run the same click handlers as the
        /// save and cancel buttons. The two checks are independent, but one key event can match
        /// only one of them.
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                saveButton.PerformClick();
            }   //End 'If e.Control And e.KeyCode = Keys.S Then

            if (e.Control && e.KeyCode == Keys.X)
            {
                cancelButton.PerformClick();
            }   //End 'If e.Control And e.KeyCode = Keys.X Then
        }

        /// <summary>
        /// Unlike the other speech handlers, this one does not check SpeechEnable: it sets the
        /// voice, persists its name, then speaks that name as a sample.
        /// </summary>
        private void VoiceChanged(object sender, EventArgs e)
        {
            SpeechAnnouncer.SetVoice(voiceComboBox.Text);
            ElmeLix.Properties.Settings.Default.SpeechVoice = voiceComboBox.Text;
            ElmeLix.Properties.Settings.Default.Save();
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(voiceComboBox.Text);
        }

        /// <summary>
        /// Skipped while isFirstLoad is true, so selection changes made while the form is still
        /// loading are not spoken.
        /// </summary>
        private void AnnounceChannel(object sender, EventArgs e)
        {
            if (isFirstLoad == false)
            {
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(247472) + channelComboBox.Text);
                }
            }
        }

        private void AnnounceCallsign(object sender, EventArgs e)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                // The spoken text is a stored prefix followed by the text of the baud rate combo
                // box.
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(247499) + BaudRateComboBox.Text);
            }
        }

        /// <summary>
        /// The rate is applied and persisted only when loading has finished and speech is enabled;
        /// otherwise the numeric change is not stored.
        /// </summary>
        private void SpeedChanged(object sender, EventArgs e)
        {
            if (isFirstLoad == false)
            {
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    // Convert.ToInt16 rounds the decimal to the nearest whole number and throws
                    // OverflowException outside the short range.
                    SpeechAnnouncer.SetRate(Convert.ToInt16(speedNumeric.Value));
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(247520) + Convert.ToString(speedNumeric.Value));
                    ElmeLix.Properties.Settings.Default.SpeechSpeed = Convert.ToInt16(speedNumeric.Value);
                    ElmeLix.Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Mirrors the checkbox state into the setting and saves it immediately in both branches.
        /// </summary>
        private void PlaybackCheckedChanged(object sender, EventArgs e)
        {
            if (playbackCheckBox.Checked)
            {
                ElmeLix.Properties.Settings.Default.VoicePlayBackEnabled = true;
                ElmeLix.Properties.Settings.Default.Save();
            } else
            {
                ElmeLix.Properties.Settings.Default.VoicePlayBackEnabled = false;
                ElmeLix.Properties.Settings.Default.Save();
            }
        }
        #endregion " Radio Control Option Settings "

        #region "External Audio Settings Save"
        private async void OnPreviewAsync(object sender, EventArgs e)
        {
        }
        #endregion

        #region "Functions"
        private bool IsValidIPv4(string address)
        {
            if (System.Net.IPAddress.TryParse(address,
                                              out var ip) &&
                ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            {
                return ip.ToString() == address;
            }
            return false;
        }

        /// <summary>
        /// The list is cleared first, so entry positions match WaveOut device numbers 0 to
        /// DeviceCount minus 1. Each entry is formatted from its device number and product name.
        /// </summary>
        private void PopulateOutputDevices()
        {
            receiveDeviceComboBox.Items.Clear();
            for (int i = 0; i < WaveOut.DeviceCount; i++)
            {
                var capability = WaveOut.GetCapabilities(i);
                int index = receiveDeviceComboBox.Items.Add(string.Format(EmbeddedStrings.ReadString(247545), i, capability.ProductName));
            }
        }
        /// <summary>
        /// Both the transmit list and the external input list are filled from the same WaveIn
        /// table, so they end up with identical entries in device-number order.
        /// </summary>
        private void PopulateInputDevices()
        {
            transmitDeviceComboBox.Items.Clear();
            for (int i = 0; i < WaveIn.DeviceCount; i++)
            {
                int index = transmitDeviceComboBox.Items.Add(string.Format(EmbeddedStrings.ReadString(247545), i, WaveIn.GetCapabilities(i).ProductName));
            }
            externalInputComboBox.Items.Clear();
            int j = 0;
            while (j < WaveIn.DeviceCount)
            {
                int index = externalInputComboBox.Items.Add(string.Format(EmbeddedStrings.ReadString(247545), j, WaveIn.GetCapabilities(j).ProductName));
                j++;
            }
        }

        /// <summary>
        /// Returns the WaveIn device number whose product name equals deviceName after trimming
        /// both sides. The first match wins when names repeat, and null, empty or unmatched names
        /// give -1.
        /// </summary>
        private static int FindInputDeviceIndex(string deviceName)
        {
            if (string.IsNullOrEmpty(deviceName)) return -1;

            for (int i = 0; i < WaveIn.DeviceCount; i++)
            {
                if (WaveIn.GetCapabilities(i).ProductName.Trim() == deviceName.Trim())
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Compares only the text after the first colon. For an item "1: Speakers" and name
        /// "Speakers", index 1 is selected. With no colon, IndexOf gives -1, so the whole item text
        /// is compared. The loop stops at the first match, and no match leaves the selection
        /// unchanged.
        /// </summary>
        private void SelectItemByName(ComboBox comboBox, string name)
        {
            if (string.IsNullOrEmpty(name)) return;

            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                string itemText = comboBox.Items[i].ToString();
                string pureName = itemText.Substring(itemText.IndexOf(':') + 1).Trim();
                if (pureName == name.Trim())
                {
                    comboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// The setting is assigned before RestartAudioOutput is called, so the owner sees the new
        /// in-memory value, and the save to disk follows.
        /// </summary>
        private void ReceiveDeviceChanged(object sender, EventArgs e)
        {
            if (receiveDeviceComboBox.SelectedIndex == -1)
                return;

            string selectedItemText = receiveDeviceComboBox.SelectedItem.ToString();
            string selectedDeviceName = selectedItemText.Substring(selectedItemText.IndexOf(':') + 1).Trim();

            ElmeLix.Properties.Settings.Default.AudioReceiveDevice = selectedDeviceName;
            ((MainForm3)Owner).RestartAudioOutput(); // <== Ana form başlatmayı tetikle
            ElmeLix.Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Saves only when an item is selected, but restarts the owner's audio output in every
        /// case.
        /// </summary>
        private void ReceiveDeviceLeave(object sender, EventArgs e)
        {
            if (receiveDeviceComboBox.SelectedIndex != -1)
            {
                string selectedItemText = receiveDeviceComboBox.SelectedItem.ToString();
                string selectedDeviceName = selectedItemText.Substring(selectedItemText.IndexOf(':') + 1).Trim();

                ElmeLix.Properties.Settings.Default.AudioReceiveDevice = selectedDeviceName;
                ElmeLix.Properties.Settings.Default.Save();
            }
            // Close the RCF receive stream and initialize it
            ((MainForm3)Owner).RestartAudioOutput();
        }

        /// <summary>
        /// Stores the transmit device name without restarting any audio stream.
        /// </summary>
        private void TransmitDeviceChanged(object sender, EventArgs e)
        {
            if (transmitDeviceComboBox.SelectedIndex == -1)
                return;

            string selectedItemText = transmitDeviceComboBox.SelectedItem.ToString();
            string selectedDeviceName = selectedItemText.Substring(selectedItemText.IndexOf(':') + 1).Trim();

            ElmeLix.Properties.Settings.Default.AudioTransmitDevice = selectedDeviceName;
            ElmeLix.Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Same name extraction as the change handler; the restart runs even when nothing is
        /// selected.
        /// </summary>
        private void TransmitDeviceLeave(object sender, EventArgs e)
        {
            if (transmitDeviceComboBox.SelectedIndex != -1)
            {
                string selectedItemText = transmitDeviceComboBox.SelectedItem.ToString();
                string selectedDeviceName = selectedItemText.Substring(selectedItemText.IndexOf(':') + 1).Trim();

                ElmeLix.Properties.Settings.Default.AudioTransmitDevice = selectedDeviceName;
                ElmeLix.Properties.Settings.Default.Save();
            }
            // Close the RCF transmit stream and initialize it
            ((MainForm3)Owner).RestartAudioOutput();
        }
        #endregion


        /// <summary>
        /// Stores the external input device name the same way as the other device lists.
        /// </summary>
        private void ExternalInputChanged(object sender, EventArgs e)
        {
            if (externalInputComboBox.SelectedIndex == -1)
                return;

            string selectedItemText = externalInputComboBox.SelectedItem.ToString();
            string selectedDeviceName = selectedItemText.Substring(selectedItemText.IndexOf(':') + 1).Trim();

            ElmeLix.Properties.Settings.Default.ExternalAudioInput = selectedDeviceName;
            ElmeLix.Properties.Settings.Default.Save();
        }
        #region "Main Form Reset Button"
        /// <summary>
        /// Starts the network monitor, then shows or activates the log viewer with a null argument.
        /// </summary>
        private void ResetAndRefresh(object sender, EventArgs e)
        {
            NetworkMonitor.Start();
            LogViewerForm.ShowOrActivate(null);
        }
        #endregion


        #region "Code Set a TCP Listen Port"
        private bool TryParseHost(string host)
        {
            if (Uri.CheckHostName(host).ToString() == EmbeddedStrings.ReadString(247562))
            {
                // Convert the hostname to an IP address
                System.Net.IPAddress resolvedAddress = ResolveHost(host);
                if (resolvedAddress != null)
                {
                    resolvedHostAddress = resolvedAddress.ToString();
                    hasShownOnce = true;
                    return true;
                }   //End 'If resolvedAddress IsNot Nothing Then
                else
                {
                    hasShownOnce = false;
                    return false;
                }   //End If resolvedAddress IsNot Nothing Then
            }   //End 'If Uri.CheckHostName(IP).ToString() = "Dns" Then
            else
            {
                hasShownOnce = false;
                // Empty text splits into a single part and fails the count check.
                string[] parts = host.Split('.');
                if (parts.Length != 4)
                {
                    return false;
                }

                byte parsedByte;
                foreach (var part in parts)
                {
                    if (!byte.TryParse(part, out parsedByte))
                    {
                        return false;
                    }
                }
            }   //End If Uri.CheckHostName(IP).ToString() = "Dns" Then
            return true;
        }
        #endregion

        #region "Code Convert Domain to IP Address"
        /// <summary>
        /// Dns.GetHostAddresses returns an IP literal directly, without a lookup. Only the first
        /// address is used, whichever family the resolver lists first. Any exception, including an
        /// empty result array, yields null.
        /// </summary>
        public static System.Net.IPAddress ResolveHost(string hostName)
        {
            try
            {
                System.Net.IPAddress[] addresses = System.Net.Dns.GetHostAddresses(hostName);
                return addresses[0];
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion "Code Convert Domain to IP Address"

        /// <summary>
        /// Designer components are released only on an explicit dispose; the base class is always
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Maps mode strings through tables of embedded strings, runs the keyer setup dialog and connect
 * checkbox, and picks a terminal message file by mode when the form loads. The keyer is reached
 * through InstanceHolder.Instance. Setup and connect both send the speed trackbar value as a byte
 * through WriteBytes(2, speed, 0, 0, 2), except that on connect with the WKSpeedEnable setting on,
 * ReadSpeedPot is asked for instead. IsVerbose and the WKConnected setting track connection state,
 * and keyer status notifications lead back to ResetSendButton.
 */
using System;

using System.Windows.Forms;

namespace RadioControl
{
    public partial class TerminalForm : Form
    {
        /// <summary>
        /// Each branch accepts either of two embedded-string keys and maps both to one result. The
        /// comparisons are ordinal and case-sensitive, and a name matching none of the eleven pairs
        /// yields an empty string.
        /// </summary>
        string ResolveModeName(string modeName)
        {
            string result;
            string key = modeName;
            if ((key == EmbeddedStrings.ReadString(42339)) || (key == EmbeddedStrings.ReadString(53300)))
                result = EmbeddedStrings.ReadString(8372);
            else if ((key == EmbeddedStrings.ReadString(42348)) || (key == EmbeddedStrings.ReadString(23438)))
                result = EmbeddedStrings.ReadString(10075);
            else if ((key == EmbeddedStrings.ReadString(42357)) || (key == EmbeddedStrings.ReadString(23443)))
                result = EmbeddedStrings.ReadString(10068);
            else if ((key == EmbeddedStrings.ReadString(42366)) || (key == EmbeddedStrings.ReadString(23448)))
                result = EmbeddedStrings.ReadString(10479);
            else if ((key == EmbeddedStrings.ReadString(42375)) || (key == EmbeddedStrings.ReadString(23453)))
                result = EmbeddedStrings.ReadString(10719);
            else if ((key == EmbeddedStrings.ReadString(42384)) || (key == EmbeddedStrings.ReadString(23458)))
                result = EmbeddedStrings.ReadString(10712);
            else if ((key == EmbeddedStrings.ReadString(42393)) || (key == EmbeddedStrings.ReadString(23463)))
                result = EmbeddedStrings.ReadString(9156);
            else if ((key == EmbeddedStrings.ReadString(42402)) || (key == EmbeddedStrings.ReadString(23468)))
                result = EmbeddedStrings.ReadString(9430);
            else if ((key == EmbeddedStrings.ReadString(42411)) || (key == EmbeddedStrings.ReadString(23473)))
                result = EmbeddedStrings.ReadString(8870);
            else if ((key == EmbeddedStrings.ReadString(42420)) || (key == EmbeddedStrings.ReadString(23478)))
                result = EmbeddedStrings.ReadString(8605);
            else if ((key == EmbeddedStrings.ReadString(42429)) || (key == EmbeddedStrings.ReadString(17646)))
                result = EmbeddedStrings.ReadString(9119);
            else
                result = "";
            return result;
        }

        /// <summary>
        /// Only the fourth character (index 3) is looked at; for "abcd" the key is "d". A string
        /// shorter than four characters throws ArgumentOutOfRangeException. A character matching
        /// none of the fourteen keys is returned unchanged rather than as an empty string.
        /// </summary>
        string ExtractModeLetter(string mode)
        {
            string result = mode.Substring(3, 1);
            string key = result;
            if (key == EmbeddedStrings.ReadString(17677))
                result = EmbeddedStrings.ReadString(7125);
            else if (key == EmbeddedStrings.ReadString(17654))
                result = EmbeddedStrings.ReadString(7365);
            else if (key == EmbeddedStrings.ReadString(17680))
                result = EmbeddedStrings.ReadString(7150);
            else if (key == EmbeddedStrings.ReadString(23810))
                result = EmbeddedStrings.ReadString(8296);
            else if (key == EmbeddedStrings.ReadString(23813))
                result = EmbeddedStrings.ReadString(8291);
            else if (key == EmbeddedStrings.ReadString(17651))
                result = EmbeddedStrings.ReadString(54790);
            else if (key == EmbeddedStrings.ReadString(23816))
                result = EmbeddedStrings.ReadString(39839);
            else if (key == EmbeddedStrings.ReadString(23819))
                result = EmbeddedStrings.ReadString(124962);
            else if (key == EmbeddedStrings.ReadString(23822))
                result = EmbeddedStrings.ReadString(54818);
            else if (key == EmbeddedStrings.ReadString(54775))
                result = EmbeddedStrings.ReadString(124979);
            else if (key == EmbeddedStrings.ReadString(54778))
                result = EmbeddedStrings.ReadString(39881);
            else if (key == EmbeddedStrings.ReadString(54781))
                result = EmbeddedStrings.ReadString(124994);
            else if (key == EmbeddedStrings.ReadString(54784))
                result = EmbeddedStrings.ReadString(39901);
            else if (key == EmbeddedStrings.ReadString(54787))
                result = EmbeddedStrings.ReadString(54835);
            return result;
        }

        /// <summary>
        /// The box is cleared only when it holds exactly one of the two placeholder strings, so
        /// anything the user typed is left alone.
        /// </summary>
        private void ClearPlaceholderText(object sender, EventArgs e)
        {
            if ((CallsignBox.Text == EmbeddedStrings.ReadString(118743)) || (CallsignBox.Text == EmbeddedStrings.ReadString(118760)))
                CallsignBox.Text = "";
        }

        /// <summary>
        /// ShowDialog blocks until the settings form closes, so IsFrequencyLocked is read with
        /// whatever the dialog left behind. When locked, the trackbar is disabled and no speed is
        /// sent.
        /// </summary>
        private void ShowWkSetupDialog(object sender, EventArgs e)
        {
            ownerForm = new KeyerSettingsForm(this);
            ownerForm.ShowDialog();
            if (IsFrequencyLocked)
            {
                infoLabel.Text = EmbeddedStrings.ReadString(118495);
                speedTrackBar.Enabled = false;
            }
            else
            {
                speedTrackBar.Enabled = true;
                infoLabel.Text = EmbeddedStrings.ReadString(118443) + Convert.ToString(speedTrackBar.Value);
                PollInterval = speedTrackBar.Value;
                // Convert.ToByte throws OverflowException outside 0 to 255, so the trackbar's
                // range has to stay within a byte.
                byte m = Convert.ToByte(PollInterval);
                InstanceHolder.Instance.WriteBytes(2, m, 0, 0, 2);
            }
        }

        /// <summary>
        /// The AutoRecord checkbox state decides the action: checked connects, unchecked
        /// disconnects.
        /// </summary>
        private void ToggleWkConnection(object sender, EventArgs e)
        {
            if (AutoRecord.Checked)
            {
                // Both counters are reset before every connect attempt, so they count from zero
                // for each new connection.
                RetryAttempts = 0;
                ErrorCount = 0;
                bool m = InstanceHolder.Instance.Connect();
                if (m)
                {
                    IsVerbose = true;
                    PollInterval = speedTrackBar.Value;
                    byte ad = Convert.ToByte(PollInterval);
                    // IsVerbose was just set to true, so only WKSpeedEnable chooses the branch.
                    // When it is off, the trackbar speed is sent. When it is on, ClockLabel is
                    // shown and the speed pot is read instead.
                    if ((IsVerbose == true) && (ElmeLix.Properties.Settings.Default.WKSpeedEnable == false))
                    {
                        InstanceHolder.Instance.WriteBytes(2, ad, 0, 0, 2);
                    }
                    else if ((IsVerbose == true) && (ElmeLix.Properties.Settings.Default.WKSpeedEnable == true))
                    {
                        ClockLabel.Visible = true;
                        InstanceHolder.Instance.ReadSpeedPot();
                    }
                }
                else
                {
                    // On a failed connect the checkbox is unchecked and both the install-complete
                    // and connected flags are cleared and saved before the message box appears.
                    IsVerbose = false;
                    AutoRecord.Checked = false;
                    ElmeLix.Properties.Settings.Default.WKInstallComplete = false;
                    ElmeLix.Properties.Settings.Default.WKConnected = false;
                    ElmeLix.Properties.Settings.Default.Save();
                    System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(118528));
                }
            }
            else
            {
                // Disconnecting hides ClockLabel and persists WKConnected as false right away.
                InstanceHolder.Instance.Disconnect();
                ClockLabel.Visible = false;
                IsVerbose = false;
                ElmeLix.Properties.Settings.Default.WKConnected = false;
                ElmeLix.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Each call adds one more handler, so subscribing the same notifier twice runs
        /// ResetSendButton twice per status change.
        /// </summary>
        public void SubscribeToWkEvents(StatusNotifier notifier)
        {
            notifier.StatusChanged += new StatusNotifier.StatusChangedHandler(OnWkStateChanged);
        }

        /// <summary>
        /// The notifier and event arguments are ignored; ResetSendButton always receives null here.
        /// </summary>
        public void OnWkStateChanged(StatusNotifier notifier, EventArgs e)
        {
            ResetSendButton(null);
        }

        /// <summary>
        /// EditMessages runs before any file is loaded. ApplyButtonTips runs last whether or not a
        /// mode file was picked.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            EditMessages();
            if (ElmeLix.Properties.Settings.Default.AssignTerminalFileToMode == true)
            {
                // The third character (index 2) of the resolved alias is the selector, so the
                // alias must be at least three characters long.
                callPrefix = Config.ResolveAlias(EmbeddedStrings.ReadString(125011));
                callPrefix = callPrefix.Substring(2, 1);
                // Two keys select the CW file. Two others lead to a second alias whose third
                // character picks RTTY or PSK. Embedded key 17680 selects CW at this level and PSK
                // at the inner one.
                if ((callPrefix == EmbeddedStrings.ReadString(17680)) || (callPrefix == EmbeddedStrings.ReadString(23816)))
                {
                    // An empty or null file setting skips loading, and TerminalMessageFileName
                    // keeps its earlier value.
                    if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.CWTerminalFile))
                    {
                        LoadConfig(ElmeLix.Properties.Settings.Default.CWTerminalFile);
                        ElmeLix.Properties.Settings.Default.TerminalMessageFileName = ElmeLix.Properties.Settings.Default.CWTerminalFile;
                    }
                }
                else if ((callPrefix == EmbeddedStrings.ReadString(17651)) || (callPrefix == EmbeddedStrings.ReadString(23822)))
                {
                    // The second alias is resolved only on this branch, and it too needs at least
                    // three characters.
                    secondaryMode = Config.ResolveAlias(EmbeddedStrings.ReadString(125018));
                    secondaryMode = secondaryMode.Substring(2, 1);
                    if (secondaryMode == EmbeddedStrings.ReadString(17654))
                    {
                        if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.RTTYTerminalFile))
                        {
                            LoadConfig(ElmeLix.Properties.Settings.Default.RTTYTerminalFile);
                            ElmeLix.Properties.Settings.Default.TerminalMessageFileName = ElmeLix.Properties.Settings.Default.RTTYTerminalFile;
                        }
                    }
                    else if (secondaryMode == EmbeddedStrings.ReadString(17680))
                    {
                        if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.PSKTerminalFile))
                        {
                            LoadConfig(ElmeLix.Properties.Settings.Default.PSKTerminalFile);
                            ElmeLix.Properties.Settings.Default.TerminalMessageFileName = ElmeLix.Properties.Settings.Default.PSKTerminalFile;
                        }
                    }
                }
            }
            ApplyButtonTips();
        }
    }
}

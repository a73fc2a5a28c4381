using System;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// What the pieces of MainForm8 call and none of them holds: the controls they name beside
    /// those of MainForm8.cs, the reply handlers under the names the pollers call them by, and the
    /// start-up steps of the network connection.
    /// </summary>
    public partial class MainForm8
    {
        private Panel SkinPanel;
        private Panel mainPanel;
        private Panel ButtonPanel1, ButtonPanel2, ButtonPanel3, ButtonPanel4, ButtonPanel5;
        private Panel ButtonPanel6, ButtonPanel7, ButtonPanel8, ButtonPanel9, ButtonPanel10;
        private Button channelButton1, channelButton2, channelButton3, channelButton4, channelButton5, channelButton6;
        private Button btnMessageQuickMemory1, btnMessageQuickMemory2, btnMessageQuickMemory3, btnMessageQuickMemory4, btnMessageQuickMemory5;
        private Button indicatorOneButton, indicatorTwoButton, eqSideButton;
        private ToolStripMenuItem buttonMainFileCheckForUpdate;
        private ContextMenuStrip contextMenuMemoryMax;
        private TextBox scheduleBox, contourValueTextBox;
        private Label labelBufferButtonLabelA, labelBufferButtonLabelB, labelBufferChannelLabelA, labelBufferChannelLabelB;
        private Label labelBufferInformationLabelA, labelBufferInformationLabelB, labelBufferMemoryLabelA, labelBufferMemoryLabelB;
        private Label labelSegmentedA0, labelSegmentedA1, labelSegmentedB0, labelSegmentedB1;
        private Label vfoALabel1, vfoALabel2, vfoALabel3, vfoALabel4, vfoALabel5;
        private Label vfoBLabel1, vfoBLabel2, vfoBLabel3, vfoBLabel4, vfoBLabel5;
        private Label filterLevelLabel;
        private ColorSlider.ColorSlider filterLevelSlider, eqSlider, contourLevelControl;
        private CheckBox filterCheckBox, checkBoxEqualizerEnable, FlagCheckBox;

        // The handler of each reply, under the names the start-up read (LoadRadioState) and the
        // poller (PollRadioResponses) call it by.
        private void RelayUpdate(string response) => SetStatusIndicator(response.Substring(2, 1));

        /// <summary>
        /// Keyer pitch reply: the last three characters set keyerPitchSlider, which sends the pitch.
        /// </summary>
        private void UpdateSecondSlider(string response) => SetSliderFromReply(UpdateSecondSlider, keyerPitchSlider, response);

        /// <summary>
        /// Noise blanker level reply, on noiseLimiterSlider, which sends the level.
        /// </summary>
        private void UpdateVolumeSlider(string response) => SetSliderFromReply(UpdateVolumeSlider, noiseLimiterSlider, response);

        /// <summary>
        /// Noise reduction level reply, on levelSlider2, which sends the level.
        /// </summary>
        private void UpdateLevelSlider(string response) => SetSliderFromReply(UpdateLevelSlider, levelSlider2, response);

        private void SetSliderFromReply(Action<string> handler, ColorSlider.ColorSlider slider, string response)
        {
            if (!IsActive) { return; }

            if (InvokeRequired)
            {
                Invoke(handler, new object[] { response });
                return;
            }

            response = response.Substring(response.Length - 3);
            slider.Value = Convert.ToInt32(response);
            toolTip.SetToolTip(slider, Convert.ToString(slider.Value));
        }

        /// <summary>
        /// Noise blanker state reply: the character after the receiver digit is 0 for off.
        /// </summary>
        private void UpdateVolumeControls(string response) => SetCheckFromReply(UpdateVolumeControls, autoCheckBox, response);

        /// <summary>
        /// Noise reduction state reply, on enableCheckBox.
        /// </summary>
        private void UpdateRepeatControls(string response) => SetCheckFromReply(UpdateRepeatControls, enableCheckBox, response);

        private void SetCheckFromReply(Action<string> handler, CheckBox box, string response)
        {
            if (!IsActive) { return; }

            if (InvokeRequired)
            {
                Invoke(handler, new object[] { response });
                return;
            }

            box.Checked = response.Substring(3, 1) != EmbeddedStrings.ReadString(23807);
        }

        /// <summary>
        /// Internal keyer reply; as OnKeyerClick shows it, the active colour on keyerButton means
        /// the keyer is off.
        /// </summary>
        private void UpdateButtonStyle(string response)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateButtonStyle), new object[] { response });
                return;
            }

            if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                keyerButton.ForeColor = activeColor;
                keyerButton.FlatStyle = FlatStyle.Standard;
            }
            else
            {
                keyerButton.ForeColor = inactiveColor;
                keyerButton.FlatStyle = FlatStyle.Popup;
            }
        }

        /// <summary>
        /// Lays out the model's menu rows and memory channels in StatusTable and ChannelTable
        /// before LoadRadioState reads their values from the radio.
        /// </summary>
        private void initializeForm(string model)
        {
            BuildReadingTable(pendingCommands);
            BuildSummaryTable(responseLines);
        }

        /// <summary>
        /// On the network connection the radio's state is read once the remote end has answered;
        /// it is queued by MainForm_Load so that it runs after the window is built.
        /// </summary>
        private async void StartPolling()
        {
            if (await TransmitState.WaitForCommandAsync(3000))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(51034), true);
                LoadRadioState();
            }
            else
            {
                MessageBox.Show(EmbeddedStrings.ReadString(304422));
            }
        }
    }
}

/*
 * Turns reply strings from the radio into control states on this form, and turns button clicks
 * into commands sent to it. Each reply handler re-calls itself through Invoke when it runs off the
 * UI thread. It then reads characters at fixed offsets of the reply and sets button colour and
 * style, label visibility, checkbox state or a slider value. The click handlers read back
 * ActionButton's colour, which UpdateChannelStatus sets, to decide whether to send a leading
 * command first. Shared state includes activeColor, inactiveColor, IsActive, IsWideMode,
 * UseSubBandWidth, CurrentMode and mcMemoryChannel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Compression;
using System.ServiceProcess;
using System.Speech.Synthesis;
using System.Data.SQLite;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Reads the single character at index 21, so the reply must be at least 22 characters long
        /// or Substring throws. One value turns ActionButton to its inactive look and hides
        /// ChannelLabel. Any other value gives it the active look, which the click handlers later
        /// test.
        /// </summary>
        private void UpdateChannelStatus(String status)
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, and the explicit return stops the worker thread from also
                // touching the controls after the UI-thread call finishes.
                this.Invoke(new Action<String>(UpdateChannelStatus), new object[] { status });
                return;
            }

            if (status.Substring(21, 1) == EmbeddedStrings.ReadString(23807))
            {
                ActionButton.ForeColor = inactiveColor;
                ActionButton.FlatStyle = FlatStyle.Popup;
                ChannelLabel.Visible = false;
            }
            else
            {
                ActionButton.ForeColor = activeColor;
                ActionButton.FlatStyle = FlatStyle.Standard;

                // If the character matches neither of the two strings, ChannelLabel keeps whatever
                // text and visibility it already had.
                if (status.Substring(21, 1) == EmbeddedStrings.ReadString(17677))
                {
                    // The memory channel is built from reply characters 2 to 4. The label then
                    // takes three characters of mcMemoryChannel starting at index 2, not from
                    // status directly.
                    mcMemoryChannel = EmbeddedStrings.ReadString(51924) + status.Substring(2, 3);
                    ChannelLabel.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
                    ChannelLabel.Visible = true;
                }
                else if (status.Substring(21, 1) == EmbeddedStrings.ReadString(17680))
                {
                    ChannelLabel.Text = EmbeddedStrings.ReadString(70586);
                    ChannelLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Only the character at index 2 decides the keyer button's look: one value makes it active
        /// and every other value makes it inactive.
        /// </summary>
        private void ApplyStyleByFlag(String status)
        {
            if (this.InvokeRequired) {
                this.Invoke(new Action<String>(ApplyStyleByFlag), new object[] { status });
                return;
            }

            if (status.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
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
        /// Reply characters 2 to 4 are parsed as an integer; for example "025" gives 25. The
        /// session label changes only when IsWideMode is true.
        /// </summary>
        private void UpdateProgressValue(string status) {
            if (InvokeRequired) {
                this.Invoke(new Action<string>(UpdateProgressValue), new object[] { status });
            } else {
                keyerSpeedSlider.Value = Convert.ToInt32(status.Substring(2, 3));

                if (IsWideMode == true) {
                    sessionTimeLabel.Text = EmbeddedStrings.ReadString(70593);
                }
            }
        }

        /// <summary>
        /// Here only two characters, 2 and 3, are parsed, and the label is written only when
        /// IsWideMode is false, the opposite condition to UpdateProgressValue.
        /// </summary>
        private void UpdateSecondaryProgress(string status) {
            if (InvokeRequired) {
                this.Invoke(new Action<string>(UpdateSecondaryProgress), new object[] { status });
            } else {
                KeyerPitchSlider.Value = Convert.ToInt32(status.Substring(2, 2));

                if (IsWideMode == false) {
                    sessionTimeLabel.Text = EmbeddedStrings.ReadString(70604);
                }
            }
        }

        /// <summary>
        /// Maps the character at index 2 onto two label visibilities. A character matching none of
        /// the eight strings leaves both labels as they were.
        /// </summary>
        private void UpdateVisibilityFlags(string status) {
            if (InvokeRequired) {
                this.Invoke(new Action<string>(UpdateVisibilityFlags), new object[] { status });
            } else {
                string flag = status.Substring(2, 1);
                if (flag == EmbeddedStrings.ReadString(23807)) {
                    calibrationValueLabel.Visible = false;
                    calibrationStatusLabel.Visible = false;
                } else if (flag == EmbeddedStrings.ReadString(17677)) {
                    calibrationValueLabel.Visible = true;
                    calibrationStatusLabel.Visible = false;
                } else if (flag == EmbeddedStrings.ReadString(17654)) {
                    calibrationValueLabel.Visible = false;
                    calibrationStatusLabel.Visible = false;
                } else if (flag == EmbeddedStrings.ReadString(17680)) {
                    calibrationValueLabel.Visible = true;
                    calibrationStatusLabel.Visible = false;
                } else if (flag == EmbeddedStrings.ReadString(23810)) {
                    calibrationValueLabel.Visible = false;
                    calibrationStatusLabel.Visible = false;
                } else if (flag == EmbeddedStrings.ReadString(23813)) {
                    calibrationValueLabel.Visible = true;
                    calibrationStatusLabel.Visible = false;
                } else if (flag == EmbeddedStrings.ReadString(17651)) {
                    calibrationValueLabel.Visible = false;
                    calibrationStatusLabel.Visible = true;
                } else if (flag == EmbeddedStrings.ReadString(23816)) {
                    calibrationValueLabel.Visible = true;
                    calibrationStatusLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Parses three characters from index 2 into the mic gain slider. A non-digit there makes
        /// Convert.ToInt32 throw a FormatException.
        /// </summary>
        private void SetProgressValue(string status) {
            if (this.InvokeRequired) {
                this.Invoke(new Action<string>(SetProgressValue), new object[] { status });
            } else {
                MicGainSlider.Value = Convert.ToInt32(status.Substring(2, 3));
            }
        }

        /// <summary>
        /// The character at index 2 selects the mode. In the first case the character at index 5
        /// sets the checkbox and whether the monitor slider is enabled. Otherwise characters 3 to 5
        /// become the slider value.
        /// </summary>
        private void UpdateCheckState(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCheckState), new object[] { status });
            }
            else
            {
                // Any exception from a short reply, a non-numeric field or the slider assignment
                // is caught and dropped, so the controls keep their earlier state.
                try
                {
                    if (status.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        if (status.Substring(5, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            showGridCheckBox.Checked = false;
                            this.MonitorLevelSlider.Enabled = false;
                            // ToggleButton's colour and style are set only in this branch; the
                            // enabling branch below leaves them unchanged.
                            ToggleButton.ForeColor = inactiveColor;
                            ToggleButton.FlatStyle = FlatStyle.Popup;
                        }
                        else
                        {
                            showGridCheckBox.Checked = true;
                            this.MonitorLevelSlider.Enabled = true;
                        }
                    }
                    else
                    {
                        MonitorLevelSlider.Value = Convert.ToInt32(status.Substring(3, 3));
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// This handler only re-dispatches itself to the UI thread; on that thread it makes no
        /// change to any control.
        /// </summary>
        private void ProcessEmptyStatus(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ProcessEmptyStatus), new object[] { status });
            }
        }

        /// <summary>
        /// The character at index 3, not index 2, decides both the checkbox and whether scaleSlider
        /// accepts input.
        /// </summary>
        private void UpdateCheckBoxFromFlag(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCheckBoxFromFlag), new object[] { status });
            }
            else if (status.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
            {
                OptionCheckBox.Checked = true;
                this.scaleSlider.Enabled = true;
            }
            else
            {
                OptionCheckBox.Checked = false;
                this.scaleSlider.Enabled = false;
            }
        }

        /// <summary>
        /// Only sets scaleSlider when the character at index 2 matches; other replies leave it
        /// unchanged.
        /// </summary>
        private void UpdateTrackValue(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTrackValue), new object[] { status });
            }
            else if (status.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                scaleSlider.Value = Convert.ToInt32(status.Substring(3, 3));
            }
        }

        /// <summary>
        /// The same index-3 character sets both the noise reduction checkbox and whether
        /// toleranceSlider is enabled, so the two always move together.
        /// </summary>
        private void UpdateSecondCheckBox(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSecondCheckBox), new object[] { status });
            }
            else if (status.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
            {
                NoiseReductionCheckBox.Checked = false;
                this.toleranceSlider.Enabled = false;
            }
            else
            {
                NoiseReductionCheckBox.Checked = true;
                this.toleranceSlider.Enabled = true;
            }
        }

        /// <summary>
        /// Does nothing while UseSubBandWidth is true, even after marshalling to the UI thread.
        /// </summary>
        private void UpdateLevelValue(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateLevelValue), new object[] { status });
            }
            else if (!UseSubBandWidth)
            {
                if (status.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                {
                    string level = status.Substring(3, 2);
                    // One particular two-character value is swapped for another string before
                    // parsing, so it never reaches Convert.ToInt32 as read.
                    if (level == EmbeddedStrings.ReadString(53300))
                    {
                        level = EmbeddedStrings.ReadString(23438);
                    }
                    toleranceSlider.Value = Convert.ToInt32(level);
                }
            }
        }

        /// <summary>
        /// IsActive is tested before marshalling. When it is false, the reply is ignored on any
        /// thread, and it is read again on the UI thread after Invoke.
        /// </summary>
        private void UpdateCheckedFromText(string status) {
            if (IsActive) {
                if (this.InvokeRequired) {
                    this.Invoke(new Action<string>(UpdateCheckedFromText), new object[] { status });
                } else {
                    // The checkbox is cleared first and set again only when the whole reply equals
                    // the stored string exactly, so any other reply leaves it unchecked.
                    NoiseReductionCheckBox.Checked = false;
                    if (status == EmbeddedStrings.ReadString(70615))
                    {
                        NoiseReductionCheckBox.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the display text as characters 2 and 3, a stored separator, then characters 4 to
        /// 6. For example, "14" and "250" become "14" plus the separator plus "250".
        /// </summary>
        public void SetCombinedText(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetCombinedText), new object[] { status });
            }
            else
            {
                string status_Frequency = status.Substring(2, 2) + EmbeddedStrings.ReadString(17596) + status.Substring(4, 3);
                ReadingTextBox.Text = status_Frequency;
            }
        }

        /// <summary>
        /// Compares the whole reply, not a substring. An exact match lights the clarifier controls
        /// and anything else turns them off.
        /// </summary>
        public void UpdateStatusPanel(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateStatusPanel), new object[] { status });
            }
            else if (status == EmbeddedStrings.ReadString(69889))
            {
                clarifierButton.ForeColor = activeColor;
                clarifierButton.FlatStyle = FlatStyle.Standard;
                clarifierLabel.Visible = true;
                clarifierLabel.ForeColor = activeColor;
            }
            else
            {
                // The off state uses SystemColors.ControlText rather than inactiveColor, unlike
                // the other buttons in this file.
                clarifierButton.ForeColor = SystemColors.ControlText;
                clarifierButton.FlatStyle = FlatStyle.Popup;
                clarifierLabel.Visible = false;
            }
        }

        /// <summary>
        /// actionButton here is a separate field from ActionButton, because C# names are
        /// case-sensitive, so this handler does not affect the check made by the click handlers.
        /// </summary>
        public void UpdateAlternateStatusPanel(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAlternateStatusPanel), new object[] { status });
            }
            else if (status == EmbeddedStrings.ReadString(69882))
            {
                actionButton.ForeColor = activeColor;
                actionButton.FlatStyle = FlatStyle.Standard;
                infoLabel.Visible = true;
                infoLabel.ForeColor = activeColor;
            }
            else
            {
                actionButton.ForeColor = inactiveColor;
                actionButton.FlatStyle = FlatStyle.Popup;
                infoLabel.Visible = false;
            }
        }

        /// <summary>
        /// Uses the last three characters wherever they fall. For example, a reply ending in "030"
        /// sets the slider to 30 and the tooltip to "30"; a reply shorter than three characters
        /// makes Substring throw.
        /// </summary>
        private void UpdateValueTooltip(string status)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateValueTooltip), new object[] { status });
                }
                else
                {
                    status = status.Substring(status.Length - 3);
                    keyerSpeedSlider.Value = Convert.ToInt32(status.Substring(0, 3));
                    sliderToolTip.SetToolTip(keyerSpeedSlider, Convert.ToString(keyerSpeedSlider.Value));
                }
            }
        }

        /// <summary>
        /// Compares the first three characters against two strings. Any other prefix, or IsActive
        /// being false, leaves the controls untouched.
        /// </summary>
        private void UpdateItemVisibility(string status)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateItemVisibility), new object[] { status });
                }
                else if (status.Substring(0, 3) == EmbeddedStrings.ReadString(70624))
                {
                    overviewResetButton.ForeColor = inactiveColor;
                    overviewResetButton.FlatStyle = FlatStyle.Popup;
                    colorValueLabel.Visible = false;
                }
                else if (status.Substring(0, 3) == EmbeddedStrings.ReadString(70631))
                {
                    overviewResetButton.ForeColor = activeColor;
                    overviewResetButton.FlatStyle = FlatStyle.Standard;
                    colorValueLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Marshalling happens whatever IsActive is, so the slider and label below are always
        /// updated on the UI thread.
        /// </summary>
        private void UpdateCounterDisplay(string status)
        {
            if (IsActive || this.InvokeRequired)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateCounterDisplay), new object[] { status });
                    return;
                }
            }

            // CurrentMode decides where the five-digit field starts: index 4 in the matching mode
            // and index 3 otherwise. For example, "00120" parses to 120 and the label shows "120"
            // followed by a stored suffix.
            if (CurrentMode == EmbeddedStrings.ReadString(19780))
            {
                offsetSlider.Value = Convert.ToInt32(status.Substring(4, 5));
                outputTimeLabel.Text = Convert.ToString(offsetSlider.Value) + EmbeddedStrings.ReadString(69702);
            }
            else
            {
                offsetSlider.Value = Convert.ToInt32(status.Substring(3, 5));
                outputTimeLabel.Text = Convert.ToString(offsetSlider.Value) + EmbeddedStrings.ReadString(69702);
            }
        }

        /// <summary>
        /// Passes the command straight to radioLink with the same true flag that every handler
        /// below uses.
        /// </summary>
        public void SendMessage(string command)
        {
            radioLink.SendCommand(command, true);
        }

        /// <summary>
        /// When ActionButton shows activeColor, a fixed leading command goes out before this
        /// button's own command. The order of the two sends is fixed by these calls.
        /// </summary>
        private void OnConnectClick(object sender, EventArgs e)
        {
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70645), true);
        }

        /// <summary>
        /// The same leading-command check as OnConnectClick, followed by a different command.
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70656), true);
        }

        /// <summary>
        /// Unlike the other handlers, this one hands a stored string to SetPrefix and sends nothing
        /// through radioLink itself.
        /// </summary>
        private void OnResetClick2(object sender, EventArgs e)
        {
            SetPrefix(EmbeddedStrings.ReadString(62435));
        }

        /// <summary>
        /// ActionButton's colour reflects the last reply handled by UpdateChannelStatus, so the
        /// leading command depends on that earlier reply.
        /// </summary>
        private void OnStartClick(object sender, EventArgs e)
        {
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70667), true);
        }

        /// <summary>
        /// The same two-step send pattern, with this button's own command second.
        /// </summary>
        private void OnStopClick(object sender, EventArgs e)
        {
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70678), true);
        }

        /// <summary>
        /// The same two-step send pattern; only the final command string differs.
        /// </summary>
        private void OnPauseClick(object sender, EventArgs e)
        {
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70689), true);
        }

        /// <summary>
        /// The same two-step send pattern; only the final command string differs.
        /// </summary>
        private void OnResumeClick(object sender, EventArgs e)
        {
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70700), true);
        }

        /// <summary>
        /// The same two-step send pattern; only the final command string differs.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70711), true);
        }

        /// <summary>
        /// The same two-step send pattern; only the final command string differs.
        /// </summary>
        private void OnLoadClick(object sender, EventArgs e)
        {
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70722), true);
        }

        /// <summary>
        /// The same two-step send pattern; the leading command, when sent, still comes first here.
        /// </summary>
        private void OnExitClick(object sender, EventArgs e)
        {
            if (ActionButton.ForeColor == activeColor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            radioLink.SendCommand(EmbeddedStrings.ReadString(70733), true);
        }
    }
}

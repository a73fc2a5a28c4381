/*
 * Click handlers for hint buttons, narrow and wide view selection, mode announcements, gauge
 * panels, a filter preset and a toggled terminal window. Nearly every handler sends a command
 * string, read from EmbeddedStrings by numeric id, through radioLink.SendCommand. Mode-dependent
 * handlers share SendModeCommand, which uses the current mdMode to choose one of four ids. The
 * filter preset is built from three shared fields and kept in application settings, and
 * LoadPresetFilter sends it back unchanged as a command.
 */
using System;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// The eight hint handlers differ only in the embedded string id they send; each click
        /// sends exactly one command.
        /// </summary>
        private void SpeakFirstHint(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(74386), true);
        }

        private void SpeakSecondHint(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(74399), true);
        }

        private void SpeakThirdHint(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(74412), true);
        }

        private void SpeakFourthHint(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(74425), true);
        }

        private void SpeakFifthHint(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(74438), true);
        }

        private void SpeakSixthHint(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(74451), true);
        }

        private void SpeakSeventhHint(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(74464), true);
        }

        private void SpeakEighthHint(object sender, EventArgs e)
        {
            radioLink.SendCommand(EmbeddedStrings.ReadString(74477), true);
        }

        private void SelectNarrow(object sender, EventArgs e)
        {
            // The view change happens only when mdMode matches one of two embedded strings; in any
            // other mode the click is ignored and nothing is sent.
            if (mdMode == EmbeddedStrings.ReadString(23448) || mdMode == EmbeddedStrings.ReadString(23468))
            {
                // SendToBack lowers the slider below its sibling controls in z-order, so whatever
                // shares its space shows in front.
                keyerSpeedSlider.SendToBack();
                ViewLabel.Text = EmbeddedStrings.ReadString(70604);
                // Narrow view turns AutoRefresh off, and SelectWide turns it back on, so the two
                // handlers together decide the refresh state.
                AutoRefresh = false;
            }
        }

        private void SelectWide(object sender, EventArgs e)
        {
            if (mdMode == EmbeddedStrings.ReadString(23448) || mdMode == EmbeddedStrings.ReadString(23468))
            {
                keyerPitchSlider.SendToBack();
                ViewLabel.Text = EmbeddedStrings.ReadString(70593);
                AutoRefresh = true;
            }
        }

        private void ShowWarning()
        {
            MessageBox.Show(EmbeddedStrings.ReadString(74490));
        }

        private void SendModeCommand(int firstGroupId, int secondGroupId, int thirdGroupId, int fourthGroupId)
        {
            string mode = mdMode;
            // Modes are tested in this order and the first matching group sends its command. If
            // mdMode matches none of the listed strings, no command is sent. For example,
            // SpeakModeHint with mdMode equal to string 23448 sends string 19801.
            if (mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443) || mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458) || mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(firstGroupId), true);
            }
            else if (mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(secondGroupId), true);
            }
            else if (mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(thirdGroupId), true);
            }
            else if (mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806) || mode == EmbeddedStrings.ReadString(39816))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(fourthGroupId), true);
            }
        }

        private void SpeakModeHint(object sender, EventArgs e)
        {
            // When ActiveMode equals string 19780, a warning is shown instead and no command is
            // sent.
            if (ActiveMode != EmbeddedStrings.ReadString(19780))
            {
                SendModeCommand(74872, 19801, 74883, 74894);
            }
            else
            {
                ShowWarning();
            }
        }

        /// <summary>
        /// The four announce handlers pass id sets that differ only in their values, so every mode
        /// group gets its own command for each announcement.
        /// </summary>
        private void AnnounceModeOne(object sender, EventArgs e)
        {
            SendModeCommand(74905, 19821, 74916, 74927);
        }

        private void AnnounceModeTwo(object sender, EventArgs e)
        {
            SendModeCommand(74938, 19841, 74949, 74960);
        }

        private void AnnounceModeThree(object sender, EventArgs e)
        {
            SendModeCommand(74971, 19861, 74982, 74993);
        }

        private void AnnounceModeFour(object sender, EventArgs e)
        {
            SendModeCommand(75004, 19881, 75015, 75026);
        }

        private void ShowLowPanel(object sender, EventArgs e)
        {
            // Each panel handler raises its panel above its siblings before sending the matching
            // command, so the chosen panel is visible even if the send does not complete.
            GaugePanel5.BringToFront();
            radioLink.SendCommand(EmbeddedStrings.ReadString(74170), true);
        }

        private void ShowMidPanel(object sender, EventArgs e)
        {
            GaugePanel4.BringToFront();
            radioLink.SendCommand(EmbeddedStrings.ReadString(74250), true);
        }

        private void ShowHighPanel(object sender, EventArgs e)
        {
            GaugePanel1.BringToFront();
            radioLink.SendCommand(EmbeddedStrings.ReadString(74190), true);
        }

        private void ShowWidthPanel(object sender, EventArgs e)
        {
            TrendPanel.BringToFront();
            radioLink.SendCommand(EmbeddedStrings.ReadString(74210), true);
        }

        private void ShowBandPanel(object sender, EventArgs e)
        {
            GaugePanel2.BringToFront();
            radioLink.SendCommand(EmbeddedStrings.ReadString(74270), true);
        }

        private void ShowModePanel(object sender, EventArgs e)
        {
            GaugePanel3.BringToFront();
            radioLink.SendCommand(EmbeddedStrings.ReadString(74230), true);
        }

        private void SavePresetFilter(object sender, EventArgs e)
        {
            // Each of the three values is followed by the separator string, including the last
            // one. With values a, b, c and separator s, the stored preset is "asbscs".
            string preset = naNarrowStatus + EmbeddedStrings.ReadString(18086);
            preset = preset + isIFShift + EmbeddedStrings.ReadString(18086);
            preset = preset + shWidth + EmbeddedStrings.ReadString(18086);
            // This only assigns the setting value; this method does not call Settings.Save.
            ElmeLix.Properties.Settings.Default.FilterPreset1 = preset;
        }

        private void LoadPresetFilter(object sender, EventArgs e)
        {
            // The stored preset string is sent as-is, so it must already be a valid command in the
            // layout SavePresetFilter writes.
            radioLink.SendCommand(ElmeLix.Properties.Settings.Default.FilterPreset1, true);
        }

        private void TogglePresetWindow(object sender, EventArgs e)
        {
            // A checked item means a window is open; closing it relies on ImportForm still
            // referring to the window this method created last.
            if (FilterMenuItem3.Checked)
            {
                ImportForm.Close();
                FilterMenuItem3.Checked = false;
                return;
            }

            TerminalForm terminalForm = new TerminalForm(this);
            ImportForm = terminalForm;
            // Subscribes before the window is shown so it gets status changes from the start.
            // Closing the window unsubscribes it.
            StatusChanged += new LinkState(terminalForm.OnCopyRequested);
            // A new LinkState instance can remove the earlier one because delegate equality
            // compares target and method.
            terminalForm.FormClosed += (s, args) => StatusChanged -= new LinkState(terminalForm.OnCopyRequested);
            ImportForm.Show();
            // This subscription happens after Show, so the window is already visible when it
            // starts receiving radioState events.
            terminalForm.SubscribeToWkEvents(radioState);
            FilterMenuItem3.Checked = true;
        }
    }
}

/*
 * Event handlers for a radio control form that turn button and menu clicks into fixed command
 * strings sent through radioLink.SendCommand, always with true as the second argument. Most
 * handlers choose their command from mdMode, the form's current mode code, so they depend on that
 * field being kept up to date. The two mode handlers also change the z-order of a slider and a
 * label's text, and the preset pair saves three filter fields as one string and later sends that
 * string back to the radio. The last handler opens or closes a TerminalForm and wires it to the
 * form's events and command queue.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Each ShowHint handler sends one fixed command string and nothing else; none of them
        /// reads or changes form state.
        /// </summary>
        private void ShowHintOne(object sender, EventArgs e)
        {
            radioLink.SendCommand("RA03NA01;", true);
        }

        private void ShowHintTwo(object sender, EventArgs e)
        {
            radioLink.SendCommand("RA03NA02;", true);
        }

        private void ShowHintThree(object sender, EventArgs args)
        {
            // A single call carries two commands separated by semicolons, so the radio gets both
            // in this order; every hint from Three to Seven ends with the same second command.
            radioLink.SendCommand("MD2C04;MD2C02;", true);
        }

        private void ShowHintFour(object sender, EventArgs e)
        {
            radioLink.SendCommand("MD2C08;MD2C02;", true);
        }

        private void ShowHintFive(object sender, EventArgs e)
        {
            radioLink.SendCommand("MD2C09;MD2C02;", true);
        }

        private void ShowHintSix(object sender, EventArgs e)
        {
            radioLink.SendCommand("MD2C03;MD2C02;", true);
        }

        private void ShowHintSeven(object sender, EventArgs e)
        {
            radioLink.SendCommand("MD2C07;MD2C02;", true);
        }

        private void ApplyNarrowMode(object sender, EventArgs e)
        {
           // This only acts when mdMode is "0C" or "0A"; for any other mode the click changes
           // nothing and sends nothing.
           if ((mdMode == "0C") || (mdMode == "0A"))
            {
                // ApplyWideMode sends a different slider (KeyerPitchSlider) to the back, so the
                // two handlers change the z-order of separate controls.
                keyerSpeedSlider.SendToBack();
                sessionTimeLabel.Text = "LSB";
                // IsWideMode tracks which of the two handlers ran last; it is set only when the
                // mode check passes.
                IsWideMode = false;
            }
        }

        private void ApplyWideMode(object sender, EventArgs e)
        {
            if ((mdMode == "0C") || (mdMode == "0A"))
            {
                KeyerPitchSlider.SendToBack();
                sessionTimeLabel.Text = "USB";
                IsWideMode = true;
            }
        }

        private void ShowInvalidModeMessage()
        {
            // Only the dialog is shown; the returned DialogResult is not used.
            System.Windows.Forms.DialogResult m = System.Windows.Forms.MessageBox.Show("The RFX-1200 does not react to Narrow (NA) commands. Not while in SSB mode or CW mode yet, at least.");
        }

        private void ApplyModeSelection(object sender, EventArgs e)
        {
            // When CurrentMode is "RFX", no command is sent and the user sees the message dialog
            // instead.
            if (CurrentMode != "RFX")
            {
                // Mode codes fall into four groups; any code not listed sends nothing. This
                // handler sends "SH03009;" for the first two groups and "NA01;" for the last two.
                switch (mdMode)
                {
                    case "03":
                    case "05":
                    case "46":
                    case "44":
                    case "47":
                    case "45":
                        radioLink.SendCommand("SH03009;", true);
                        break;
                    case "0C":
                    case "0A":
                        radioLink.SendCommand("SH03009;", true);
                        break;
                    case "0E":
                    case "06":
                        radioLink.SendCommand("NA01;", true);
                        break;
                    case "0F":
                    case "02":
                    case "43":
                        radioLink.SendCommand("NA01;", true);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                ShowInvalidModeMessage();
            }
        }

        private void ShowModeMessageA(object sender, EventArgs e)
        {
            // Handlers A to D share the same four mode groups and each sends one command per
            // group: SH03 plus a value for the first group, IS for "0C"/"0A", and NA for both
            // remaining groups. Only the parameter changes from A to D; for example, with mdMode
            // "0A", A sends "IS0000;" and B sends "IS0400;".
            switch (mdMode)
            {
                case "03":
                case "05":
                case "46":
                case "44":
                case "47":
                case "45":
                    // Unlike ApplyModeSelection, handlers A to D do not check CurrentMode, so they
                    // also send in "RFX" mode.
                    radioLink.SendCommand("SH03004;", true);
                    break;
                case "0C":
                case "0A":
                    radioLink.SendCommand("IS0000;", true);
                    break;
                case "0E":
                case "06":
                    radioLink.SendCommand("NA00;", true);
                    break;
                case "0F":
                case "02":
                case "43":
                    radioLink.SendCommand("NA00;", true);
                    break;
                default:
                    break;
            }
        }

        private void ShowModeMessageB(object sender, EventArgs e)
        {
            switch (mdMode)
            {
                case "03":
                case "05":
                case "46":
                case "44":
                case "47":
                case "45":
                    radioLink.SendCommand("SH03005;", true);
                    break;
                case "0C":
                case "0A":
                    radioLink.SendCommand("IS0400;", true);
                    break;
                case "0E":
                case "06":
                    radioLink.SendCommand("NA01;", true);
                    break;
                case "0F":
                case "02":
                case "43":
                    radioLink.SendCommand("NA01;", true);
                    break;
                default:
                    break;
            }
        }

        private void ShowModeMessageC(object sender, EventArgs e)
        {
            switch (mdMode)
            {
                case "03":
                case "05":
                case "46":
                case "44":
                case "47":
                case "45":
                    // Handler C sends the same "SH03009;" for the first group as
                    // ApplyModeSelection does.
                    radioLink.SendCommand("SH03009;", true);
                    break;
                case "0C":
                case "0A":
                    radioLink.SendCommand("IS0600;", true);
                    break;
                case "0E":
                case "06":
                    radioLink.SendCommand("NA02;", true);
                    break;
                case "0F":
                case "02":
                case "43":
                    radioLink.SendCommand("NA02;", true);
                    break;
                default:
                    break;
            }
        }

        private void ShowModeMessageD(object sender, EventArgs e)
        {
            switch (mdMode)
            {
                case "03":
                case "05":
                case "46":
                case "44":
                case "47":
                case "45":
                    radioLink.SendCommand("SH03012;", true);
                    break;
                case "0C":
                case "0A":
                    radioLink.SendCommand("IS2400;", true);
                    break;
                case "0E":
                case "06":
                    radioLink.SendCommand("NA03;", true);
                    break;
                case "0F":
                case "02":
                case "43":
                    radioLink.SendCommand("NA03;", true);
                    break;
                default:
                    break;
            }
        }

        private void BringPanelOneToFront(object sender, EventArgs e)
        {
            // Each BringPanel handler shows one panel and sends a matching RM3 command. The panel
            // number in the handler name does not match the digit in the command: panel One sends
            // "RM302;" and panel Three sends "RM301;".
            outputPanel.BringToFront();
            radioLink.SendCommand("RM302;", true);
        }

        private void BringPanelTwoToFront(object sender, EventArgs e)
        {
            inputGroupPanel.BringToFront();
            radioLink.SendCommand("RM305;", true);
        }

        private void BringPanelThreeToFront(object sender, EventArgs e)
        {
            gaugePanel.BringToFront();
            radioLink.SendCommand("RM301;", true);
        }

        private void BringPanelFourToFront(object sender, EventArgs args)
        {
            panelE.BringToFront();
            radioLink.SendCommand("RM304;", true);
        }

        private void BringPanelFiveToFront(object sender, EventArgs e)
        {
            inputFooterPanel.BringToFront();
            radioLink.SendCommand("RM303;", true);
        }

        private void BringPanelSixToFront(object sender, EventArgs e)
        {
            outputActionPanel.BringToFront();
            radioLink.SendCommand("RM306;", true);
        }

        private void SavePresetFilter(object sender, EventArgs e)
        {
            // Joins the three filter fields in a fixed order, each followed by a semicolon. For
            // example, the values A, B and C give "A;B;C;".
            string configText = naNarrowStatus + ";";
            configText = configText + isIFShift + ";";
            configText = configText + shWidth +";";
            // The value is written through the settings indexer by key name, and this handler does
            // not call Save.
            ElmeLix.Properties.Settings.Default["FilterPreset1"] = configText;
        }

        private void LoadPresetFilter(object sender, EventArgs e)
        {
            // The stored preset string is sent unchanged, so the fields saved above have to be
            // complete commands for the radio to act on this text.
            radioLink.SendCommand(ElmeLix.Properties.Settings.Default.FilterPreset1, true);
        }

        private void ToggleFilterWindow(object sender, EventArgs e)
        {
            // The menu item's check mark records whether the terminal window is open, and that
            // flag decides whether this click closes or opens it.
            if (filterMenuItem.Checked)
            {
                helpForm.Close();
                filterMenuItem.Checked = false;
            }
            else
            {
                // A new TerminalForm is built each time the window is opened; helpForm keeps a
                // reference to it so the next click can close it.
                TerminalForm terminal = new TerminalForm(this);
                helpForm = terminal;
                this.StateChanged += new ConnectionState2(terminal.OnCopyRequested);
                // Removes the handler once the window has closed, so StateChanged does not keep
                // calling a closed form; removing an equal delegate for the same target and method
                // is enough.
                terminal.FormClosed += (s, args) => this.StateChanged -= new ConnectionState2(terminal.OnCopyRequested);
                helpForm.Show();
                // This subscribes after Show, so the terminal only starts receiving events from
                // commandQueue once it is visible.
                terminal.SubscribeToWkEvents(commandQueue);
                filterMenuItem.Checked = true;
            }
        }
    }
}

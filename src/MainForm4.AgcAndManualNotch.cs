/*
 * Steps two buttons through a fixed five-label cycle and toggles a check box. Each change sends a
 * command over radioLink and records the chosen value in form state. A button's current Text is
 * the only record of where its cycle stands: a handler reads it, writes the next label and sends
 * the command for that step, so a label matching none of the five leaves everything unchanged.
 * CurrentMode, IsCompact, isConnected and the colour of EnableSlidersButton choose the button, the
 * command set and the field that is updated (AgcMode, gtSubAGC, bpManualNotch or
 * bpSubManualNotch). notchSlider.Enabled follows the check box, so the slider is enabled only
 * while the box is checked.
 */
namespace RadioControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MainForm4: Form, IRecordStore
    {


        /// <summary>
        /// Advances firstStatusButton one step through five labels and wraps from the fifth back to
        /// the first. For example, a click while the second label shows writes the third label,
        /// sends that step's command and stores that step's AgcMode value.
        /// </summary>
        private void OnAgcCycleClick(object sender, EventArgs e)
        {
            // In compact layout this handler does nothing; OnSubAgcCycleClick runs the same cycle
            // on SubModeButton, but only in the three modes it checks.
            if (!IsCompact)
            {
                string text = firstStatusButton.Text;
                // The comparison is against the button's own label, so renaming a label without
                // updating the matching comparison stops the cycle at that step.
                if (text == EmbeddedStrings.ReadString(70492))
                {
                    firstStatusButton.Text = EmbeddedStrings.ReadString(70503);
                    firstStatusButton.ForeColor = activeColor;
                    firstStatusButton.ForeColor = activeColor;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70968), true);
                    AgcMode = EmbeddedStrings.ReadString(70979);
                }
                else if (text == EmbeddedStrings.ReadString(70503))
                {
                    firstStatusButton.Text = EmbeddedStrings.ReadString(70514);
                    firstStatusButton.ForeColor = activeColor;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70988), true);
                    AgcMode = EmbeddedStrings.ReadString(70999);
                }
                else if (text == EmbeddedStrings.ReadString(70514))
                {
                    firstStatusButton.Text = EmbeddedStrings.ReadString(70525);
                    firstStatusButton.ForeColor = activeColor;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71008), true);
                    AgcMode = EmbeddedStrings.ReadString(71019);
                }
                else if (text == EmbeddedStrings.ReadString(70525))
                {
                    firstStatusButton.Text = EmbeddedStrings.ReadString(70536);
                    firstStatusButton.ForeColor = activeColor;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71028), true);
                    AgcMode = EmbeddedStrings.ReadString(71039);
                }
                else if (text == EmbeddedStrings.ReadString(70536))
                {
                    // The fifth step returns to the first label and is the only step that sets
                    // inactiveColor, so the colour shows whether the cycle is away from its
                    // starting label.
                    firstStatusButton.Text = EmbeddedStrings.ReadString(70492);
                    firstStatusButton.ForeColor = inactiveColor;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71048), true);
                    AgcMode = EmbeddedStrings.ReadString(51903);
                }
            }
        }

        /// <summary>
        /// Runs the five-label cycle on SubModeButton along one of two paths chosen by CurrentMode.
        /// Each path sends its own commands and stores into its own field.
        /// </summary>
        private void OnSubAgcCycleClick(object sender, EventArgs e)
        {
            // In these three modes the click mirrors OnAgcCycleClick, with the same labels, the
            // same commands and the same AgcMode values. It acts only in compact layout and is
            // ignored otherwise.
            if (CurrentMode == EmbeddedStrings.ReadString(42139)
                || CurrentMode == EmbeddedStrings.ReadString(42068)
                || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (IsCompact)
                {
                    string text = SubModeButton.Text;
                    if (text == EmbeddedStrings.ReadString(70492))
                    {
                        SubModeButton.Text = EmbeddedStrings.ReadString(70503);
                        SubModeButton.ForeColor = activeColor;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70968), true);
                        AgcMode = EmbeddedStrings.ReadString(70979);
                    }
                    else if (text == EmbeddedStrings.ReadString(70503))
                    {
                        SubModeButton.Text = EmbeddedStrings.ReadString(70514);
                        SubModeButton.ForeColor = activeColor;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70988), true);
                        AgcMode = EmbeddedStrings.ReadString(70999);
                    }
                    else if (text == EmbeddedStrings.ReadString(70514))
                    {
                        SubModeButton.Text = EmbeddedStrings.ReadString(70525);
                        SubModeButton.ForeColor = activeColor;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71008), true);
                        AgcMode = EmbeddedStrings.ReadString(71019);
                    }
                    else if (text == EmbeddedStrings.ReadString(70525))
                    {
                        SubModeButton.Text = EmbeddedStrings.ReadString(70536);
                        SubModeButton.ForeColor = activeColor;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71028), true);
                        AgcMode = EmbeddedStrings.ReadString(71039);
                    }
                    else if (text == EmbeddedStrings.ReadString(70536))
                    {
                        SubModeButton.Text = EmbeddedStrings.ReadString(70492);
                        SubModeButton.ForeColor = inactiveColor;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71048), true);
                        AgcMode = EmbeddedStrings.ReadString(51903);
                    }
                }
            }
            else
            {
                // Outside those modes the colour of EnableSlidersButton acts as an on/off gate:
                // while it shows inactiveColor, the click changes nothing. IsCompact is not
                // consulted on this path.
                if (EnableSlidersButton.ForeColor == inactiveColor)
                    return;
                string text = SubModeButton.Text;
                // Same five labels as the main cycle but a separate command set. The result goes
                // to gtSubAGC rather than AgcMode, so this setting is tracked apart from the main
                // one.
                if (text == EmbeddedStrings.ReadString(70492))
                {
                    SubModeButton.Text = EmbeddedStrings.ReadString(70503);
                    SubModeButton.ForeColor = activeColor;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(229770), true);
                    gtSubAGC = EmbeddedStrings.ReadString(230639);
                }
                else if (text == EmbeddedStrings.ReadString(70503))
                {
                    SubModeButton.Text = EmbeddedStrings.ReadString(70514);
                    SubModeButton.ForeColor = activeColor;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230648), true);
                    gtSubAGC = EmbeddedStrings.ReadString(230659);
                }
                else if (text == EmbeddedStrings.ReadString(70514))
                {
                    SubModeButton.Text = EmbeddedStrings.ReadString(70525);
                    SubModeButton.ForeColor = activeColor;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230668), true);
                    gtSubAGC = EmbeddedStrings.ReadString(230679);
                }
                else if (text == EmbeddedStrings.ReadString(70525))
                {
                    SubModeButton.Text = EmbeddedStrings.ReadString(70536);
                    SubModeButton.ForeColor = activeColor;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230688), true);
                    gtSubAGC = EmbeddedStrings.ReadString(211287);
                }
                else if (text == EmbeddedStrings.ReadString(70536))
                {
                    // As in the main cycle, only the wrap back to the first label restores
                    // inactiveColor.
                    SubModeButton.Text = EmbeddedStrings.ReadString(70492);
                    SubModeButton.ForeColor = inactiveColor;
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230699), true);
                    gtSubAGC = EmbeddedStrings.ReadString(230710);
                }
            }
        }

        /// <summary>
        /// Reacts to statusCheckBox changing. A checked box sends an on command, stores the on
        /// value and enables notchSlider; an unchecked box sends an off command, stores the off
        /// value and disables the slider. CurrentMode, isConnected and IsCompact choose the command
        /// pair and the field that is written.
        /// </summary>
        private void OnManualCheckChanged(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(42139)
                || CurrentMode == EmbeddedStrings.ReadString(42068)
                || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                // Without braces, the first else pairs with the inner Checked test and the
                // following else if pairs with this IsCompact test. In these three modes, compact
                // and non-compact both end up with the same commands and bpManualNotch values.
                if (!IsCompact)
                    if (!statusCheckBox.Checked)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71767), true);
                        // Assigning the value the box already holds does not raise CheckedChanged
                        // again, so this line does not re-enter the handler.
                        statusCheckBox.Checked = false;
                        bpManualNotch = EmbeddedStrings.ReadString(71784);
                        notchSlider.Enabled = false;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71799), true);
                        statusCheckBox.Checked = true;
                        bpManualNotch = EmbeddedStrings.ReadString(69687);
                        notchSlider.Enabled = true;
                    }
                else if (!statusCheckBox.Checked)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71767), true);
                    statusCheckBox.Checked = false;
                    bpManualNotch = EmbeddedStrings.ReadString(71784);
                    notchSlider.Enabled = false;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71799), true);
                    statusCheckBox.Checked = true;
                    bpManualNotch = EmbeddedStrings.ReadString(69687);
                    notchSlider.Enabled = true;
                }
            }
            else if (isConnected)
            {
                // Outside the three modes, a connected non-compact form keeps the main command
                // pair and bpManualNotch. A connected compact form switches to a separate pair and
                // writes bpSubManualNotch instead.
                if (!IsCompact)
                    if (!statusCheckBox.Checked)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71767), true);
                        statusCheckBox.Checked = false;
                        bpManualNotch = EmbeddedStrings.ReadString(71784);
                        notchSlider.Enabled = false;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71799), true);
                        statusCheckBox.Checked = true;
                        bpManualNotch = EmbeddedStrings.ReadString(69687);
                        notchSlider.Enabled = true;
                    }
                else if (!statusCheckBox.Checked)
                {
                    // The off value stored in bpSubManualNotch is the same string used by the
                    // disconnected compact branch.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230719), true);
                    statusCheckBox.Checked = false;
                    bpSubManualNotch = EmbeddedStrings.ReadString(230768);
                    notchSlider.Enabled = false;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230736), true);
                    statusCheckBox.Checked = true;
                    bpSubManualNotch = EmbeddedStrings.ReadString(211229);
                    notchSlider.Enabled = true;
                }
            }
            else if (!IsCompact)
                if (!statusCheckBox.Checked)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71767), true);
                    statusCheckBox.Checked = false;
                    bpManualNotch = EmbeddedStrings.ReadString(71784);
                    notchSlider.Enabled = false;
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(71799), true);
                    statusCheckBox.Checked = true;
                    bpManualNotch = EmbeddedStrings.ReadString(69687);
                    notchSlider.Enabled = true;
                }
            else if (!statusCheckBox.Checked)
            {
                // The disconnected compact off command differs from the connected compact one. The
                // on command and both stored values are shared between the two compact branches.
                radioLink.SendCommand(EmbeddedStrings.ReadString(230753), true);
                statusCheckBox.Checked = false;
                bpSubManualNotch = EmbeddedStrings.ReadString(230768);
                notchSlider.Enabled = false;
            }
            else
            {
                // Here Checked is assigned before the command is sent, unlike the other branches.
                // The box's value is unchanged either way, so the stored value and the slider
                // state come out the same.
                statusCheckBox.Checked = true;
                radioLink.SendCommand(EmbeddedStrings.ReadString(230736), true);
                bpSubManualNotch = EmbeddedStrings.ReadString(211229);
                notchSlider.Enabled = true;
            }
        }
    }
}

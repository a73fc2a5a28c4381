/*
 * Toggles or cycles a contour/APF setting from one checkbox click, choosing among radio command
 * strings by operating mode, window layout and a cached mode value. ApplyContourMode reads
 * CurrentMode, isConnected, IsCompact, mdCached or mdSubCached, and the checkbox's current text,
 * which serves as the stored state. It sends commands through radioLink.SendCommand, then mostly
 * updates contourCheckBox, levelSlider2, resultTextBox and either coContourAPF or coSubContourAPF.
 * All literal values come from EmbeddedStrings.ReadString, so a branch is identified here only by
 * the numbers it passes.
 */
namespace RadioControl
{
    using System;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Xml.Serialization;

    public partial class MainForm4
    {
        /// <summary>
        /// Click handler whose result depends on four tests made in order. First, CurrentMode
        /// selects one of three top-level branches: the strings at 42139 or 42068, then isConnected
        /// or 54332, then the fallback. Second, the layout chooses the main or sub window. Third,
        /// the cached mode picks a two-state toggle or a cycle. Fourth, contourCheckBox.Text picks
        /// the arm. Sender and event args are not read, so the handler can be called directly with
        /// any values.
        /// </summary>
        private void ApplyContourMode(object sender, System.EventArgs e)
        {
            // Applies when CurrentMode matches either string, even if isConnected is true, because
            // this test runs before the isConnected branch.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                // IsCompact only chooses which cached mode value is tested. Both window paths in
                // this branch send the same commands and write coContourAPF.
                if (!IsCompact)
                {
                    // main window
                    string mode = mdCached;
                    // If the cached mode is neither string at 69500 nor at 69536, the click
                    // toggles between two states. If it matches one of them, the click runs the
                    // three-arm cycle in the else block.
                    if (!(mode == EmbeddedStrings.ReadString(69500))
                                && !(mode == EmbeddedStrings.ReadString(69536)))
                    {
                        // The checkbox text is the state. 130306 reads as off and 80057 as on.
                        // Text matching neither leaves this if-else chain with no command sent and
                        // nothing changed.
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // enable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            // The new text is what the next click compares, so setting 80057 here
                            // makes that click take the disable arm below.
                            contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                            contourCheckBox.Checked = true;
                            // levelSlider2 is enabled only while the checkbox is checked, and each
                            // arm sets the two together.
                            levelSlider2.Enabled = true;
                            // coContourAPF is set between the two commands, so it already holds
                            // the new value when the second command is sent.
                            coContourAPF = EmbeddedStrings.ReadString(211110);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // disable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            // Setting the text back to 130306 makes the next click enable again,
                            // which completes the two-state loop.
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            contourCheckBox.Checked = false;
                            levelSlider2.Enabled = false;
                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            // Each off arm in this method that changes the controls also empties
                            // resultTextBox. The on arms leave it as it is.
                            resultTextBox.Text = "";
                        }
                    }
                    else
                    {
                        // Trace from off (130306): the click sends 230783 and 51789 and sets the
                        // text to 130399. Text 130399 matches neither test, so the following click
                        // falls to the last arm, which turns the setting off.
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // enable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            // The text here is 130399, not the 80057 set by the two-state path, so
                            // the next click goes through the final else arm.
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130399);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coContourAPF = EmbeddedStrings.ReadString(211110);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // Reached only when the text already reads 80057, for example when the
                            // two-state path set it before the cached mode changed. It keeps the
                            // control checked, sends 230798 and 51800, and sets the text to 79803.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230798), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(79803);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            // The value at 211123 marks the second on state, as opposed to the
                            // value at 211110 written by the first.
                            coContourAPF = EmbeddedStrings.ReadString(211123);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                        }
                        else
                        {
                            // not checked
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            // The else arm takes any other text, including 130399 and 79803, so
                            // from either on state the next click turns the setting off.
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            contourCheckBox.Checked = false;
                            levelSlider2.Enabled = false;
                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            resultTextBox.Text = "";
                        }
                    }
                }
                else
                {
                    // sub window
                    string mode = mdSubCached;
                    // The sub-window path reads mdSubCached but otherwise repeats the main-window
                    // logic, including writing coContourAPF rather than coSubContourAPF.
                    if (!(mode == EmbeddedStrings.ReadString(69500))
                                && !(mode == EmbeddedStrings.ReadString(69536)))
                    {
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // enable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coContourAPF = EmbeddedStrings.ReadString(211110);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // disable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            contourCheckBox.Checked = false;
                            levelSlider2.Enabled = false;
                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            resultTextBox.Text = "";
                        }
                    }
                    else
                    {
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // enable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130399);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coContourAPF = EmbeddedStrings.ReadString(211110);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230798), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(79803);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coContourAPF = EmbeddedStrings.ReadString(211123);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                        }
                        else
                        {
                            // not checked
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            contourCheckBox.Checked = false;
                            levelSlider2.Enabled = false;
                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            resultTextBox.Text = "";
                        }
                    }
                }
            }
            else if (isConnected || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                // When CurrentMode is 54332 the main-window path runs even when IsCompact is true.
                // The sub-window path is reached only while connected, compact and not in mode
                // 54332.
                if (!IsCompact || CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // main window
                    string mode = mdCached;
                    if (!(mode == EmbeddedStrings.ReadString(69500))
                                && !(mode == EmbeddedStrings.ReadString(69536)))
                    {
                        // The connected main-window toggle uses commands 71816/51756 to enable and
                        // 71835 to disable. It stores 51772 or 227985 in coContourAPF instead of
                        // the values used by the other branches.
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // enable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(71816), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coContourAPF = EmbeddedStrings.ReadString(51772);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // disable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(71835), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            contourCheckBox.Checked = false;
                            levelSlider2.Enabled = false;
                            coContourAPF = EmbeddedStrings.ReadString(227985);
                            resultTextBox.Text = "";
                        }
                    }
                    else
                    {
                        // When the cached mode is 69500 or 69536, this path only sends commands.
                        // The checkbox text, check state, slider, coContourAPF and resultTextBox
                        // stay unchanged, so repeated clicks with the same text send the same
                        // commands.
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(71816), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // With text 80057 three commands go out in order. It begins with
                            // disable command 71835, then sends 71854 and 51800.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(71835), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(71854), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                        }
                        else
                        {
                            // Any text other than 130306 or 80057, including the empty string,
                            // sends command 71873 alone.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(71873), true);
                        }
                    }
                }
                else
                {
                    // sub window
                    string mode = mdSubCached;
                    // The connected sub-window path tests mdSubCached against 228002 and 228011
                    // rather than 69500 and 69536.
                    if (!(mode == EmbeddedStrings.ReadString(228002))
                                && !(mode == EmbeddedStrings.ReadString(228011)))
                    {
                        // The sub-window toggle sends 230828/230904 to enable and 230847 to
                        // disable. It stores 228020 or 228082 in coContourAPF.
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // enable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230828), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coContourAPF = EmbeddedStrings.ReadString(228020);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230904), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // disable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230847), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            contourCheckBox.Checked = false;
                            levelSlider2.Enabled = false;
                            coContourAPF = EmbeddedStrings.ReadString(228082);
                            resultTextBox.Text = "";
                        }
                    }
                    else
                    {
                        // Like the main-window cycle in this branch, it sends commands only and
                        // changes no control or field.
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230828), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230847), true);
                            // With text 80057 it sends the disable command 230847 first, then
                            // 230866.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230866), true);
                        }
                        else
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230885), true);
                        }
                    }
                }
            }

            else
            {
                // Runs when CurrentMode matches none of 42139, 42068 or 54332 and isConnected is
                // false. The main-window path repeats the first branch's main-window logic
                // exactly.
                if (!IsCompact)
                {
                    // main window
                    string mode = mdCached;
                    // Same two mode strings as the first branch decide between the two-state
                    // toggle and the cycle.
                    if (!(mode == EmbeddedStrings.ReadString(69500))
                                && !(mode == EmbeddedStrings.ReadString(69536)))
                    {
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // enable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coContourAPF = EmbeddedStrings.ReadString(211110);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // disable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            contourCheckBox.Checked = false;
                            levelSlider2.Enabled = false;
                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            resultTextBox.Text = "";
                        }
                    }
                    else
                    {
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // enable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230783), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130399);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coContourAPF = EmbeddedStrings.ReadString(211110);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230798), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(79803);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coContourAPF = EmbeddedStrings.ReadString(211123);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                        }
                        else
                        {
                            // not checked
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230813), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            contourCheckBox.Checked = false;
                            levelSlider2.Enabled = false;
                            coContourAPF = EmbeddedStrings.ReadString(51717);
                            resultTextBox.Text = "";
                        }
                    }
                }
                else
                {
                    // sub window
                    string mode = mdSubCached;
                    // The fallback's compact path is the only place that writes coSubContourAPF.
                    // It uses commands 230913, 230928, 230943, 68807 and 68818 instead of the
                    // main-window set.
                    if (!(mode == EmbeddedStrings.ReadString(69500))
                                && !(mode == EmbeddedStrings.ReadString(69536)))
                    {
                        // Two-state toggle for the sub receiver. From 130306 it sends 230913, then
                        // 68807 after storing 211498. From 80057 it sends 230943 and stores
                        // 211459.
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // enable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230913), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            // coContourAPF is not touched in this path, so it keeps whatever value
                            // an earlier branch left.
                            coSubContourAPF = EmbeddedStrings.ReadString(211498);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(68807), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // disable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230943), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            contourCheckBox.Checked = false;
                            levelSlider2.Enabled = false;
                            coSubContourAPF = EmbeddedStrings.ReadString(211459);
                            resultTextBox.Text = "";
                        }
                    }
                    else
                    {
                        // Three-outcome cycle for the sub receiver. The first on state uses
                        // follow-up command 68807, as the two-state
                        // branch above does.
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(130306))
                        {
                            // enable
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230913), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130399);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coSubContourAPF = EmbeddedStrings.ReadString(211498);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(68807), true);
                        }
                        else if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            // As with the main-window cycle, this arm runs only when the text
                            // already reads 80057. It moves to 79803, stores 211511 in
                            // coSubContourAPF and sends 230928 then 68818.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230928), true);
                            contourCheckBox.Text = EmbeddedStrings.ReadString(79803);
                            contourCheckBox.Checked = true;
                            levelSlider2.Enabled = true;
                            coSubContourAPF = EmbeddedStrings.ReadString(211511);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(68818), true);
                        }
                        else
                        {
                            // not checked
                            radioLink.SendCommand(EmbeddedStrings.ReadString(230943), true);
                            // Any text other than 130306 and 80057, including 130399 and 79803,
                            // returns the control to off with command 230943. It disables the
                            // slider and clears resultTextBox.
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            contourCheckBox.Checked = false;
                            levelSlider2.Enabled = false;
                            coSubContourAPF = EmbeddedStrings.ReadString(211459);
                            resultTextBox.Text = "";
                        }
                    }
                }
            }
        }
    }
}

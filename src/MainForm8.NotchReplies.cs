/*
 * Parses device reply strings by fixed character positions and pushes the results into the form's
 * sliders, check box and label. Each handler first checks InvokeRequired and, if called off the UI
 * thread, re-invokes itself through the synchronous Control.Invoke, so the caller blocks until the
 * controls are updated. SetRed and SetGreen read one number at an offset chosen by isAltMode.
 * ApplyMessage uses CurrentMode, isSecondaryMode and a marker in the message to choose a layout,
 * then updates the check box text, the check box and slider enabled state, or the level value and
 * its label.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Reads a three-digit value into frequencySlider. A message shorter than the offset plus
        /// three makes Substring throw ArgumentOutOfRangeException, and non-numeric characters make
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        private void SetRed(string message)
        {
            // Off the UI thread the call is marshalled and the early return keeps the body from
            // also running on the worker thread.
            if (this.InvokeRequired)
            {
                Invoke(new Action<string>(SetRed), message);
                return;
            }

            // The number starts at index 8 in alternate mode and at index 5 otherwise. For
            // example, "042" at index 5 sets the slider to 42.
            if (isAltMode)
                frequencySlider.Value = Convert.ToInt32(message.Substring(8, 3));
            else
                frequencySlider.Value = Convert.ToInt32(message.Substring(5, 3));
        }

        /// <summary>
        /// Same pattern as SetRed, but reads a two-digit value from the same two offsets into
        /// greenSlider.
        /// </summary>
        private void SetGreen(string message)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action<string>(SetGreen), message);
                return;
            }

            if (isAltMode)
                greenSlider.Value = Convert.ToInt32(message.Substring(8, 2));
            else
                greenSlider.Value = Convert.ToInt32(message.Substring(5, 2));
        }

        /// <summary>
        /// Every branch reads fixed positions, so a message too short for the offsets it reaches
        /// throws from Substring.
        /// </summary>
        private void ApplyMessage(string message)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action<string>(ApplyMessage), message);
                return;
            }

            // In this mode the marker field sits at index 8; in the other modes (see the next
            // else-if) it sits at index 5.
            if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                // A message containing the marker only relabels ModeCheckBox and never touches the
                // sliders.
                if (message.Contains(EmbeddedStrings.ReadString(51583)))
                {
                    if (message.Substring(8, 1) == EmbeddedStrings.ReadString(17677))
                        ModeCheckBox.Text = EmbeddedStrings.ReadString(69665);
                    else
                        ModeCheckBox.Text = EmbeddedStrings.ReadString(69676);
                }
                else
                {
                    // A two-character code at index 2 marks an on/off reply, where index 6 gives
                    // the state. Otherwise a flag at index 3 marks a level reply carrying a
                    // three-digit value at index 4.
                    if (message.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                    {
                        if (message.Substring(6, 1) == EmbeddedStrings.ReadString(17677))
                        {
                            // ModeCheckBox.Checked and levelSlider.Enabled are always set
                            // together, so the level can only be adjusted while the box is
                            // checked.
                            ModeCheckBox.Checked = true;
                            levelSlider.Enabled = true;
                        }
                        else
                        {
                            ModeCheckBox.Checked = false;
                            levelSlider.Enabled = false;
                        }
                    }
                    else if (message.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                    {
                        levelSlider.Value = Convert.ToInt32(message.Substring(4, 3));
                        // The label shows the slider value scaled by ChannelCount plus a suffix.
                        // For example, a value of 25 with ChannelCount 4 shows "100" followed by
                        // the suffix.
                        levelLabel.Text = Convert.ToString(levelSlider.Value * ChannelCount) + EmbeddedStrings.ReadString(69702);
                    }
                }
            }
            else if (message.Contains(EmbeddedStrings.ReadString(51583)))
            {
                // Same relabelling as the first branch, with the marker field at index 5.
                if (message.Substring(5, 1) == EmbeddedStrings.ReadString(17677))
                    ModeCheckBox.Text = EmbeddedStrings.ReadString(69665);
                else
                    ModeCheckBox.Text = EmbeddedStrings.ReadString(69676);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                // In primary mode the layout matches the first branch. Secondary mode recognises
                // the on/off reply by a single character at index 3 instead of the two-character
                // code at index 2.
                if (!isSecondaryMode)
                {
                    if (message.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                    {
                        if (message.Substring(6, 1) == EmbeddedStrings.ReadString(17677))
                        {
                            ModeCheckBox.Checked = true;
                            levelSlider.Enabled = true;
                        }
                        else
                        {
                            ModeCheckBox.Checked = false;
                            levelSlider.Enabled = false;
                        }
                    }
                    else if (message.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                    {
                        levelSlider.Value = Convert.ToInt32(message.Substring(4, 3));
                        levelLabel.Text = Convert.ToString(levelSlider.Value * ChannelCount) + EmbeddedStrings.ReadString(69702);
                    }
                }
                else
                {
                    if (message.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        if (message.Substring(6, 1) == EmbeddedStrings.ReadString(17677))
                        {
                            ModeCheckBox.Checked = true;
                            levelSlider.Enabled = true;
                        }
                        else
                        {
                            ModeCheckBox.Checked = false;
                            levelSlider.Enabled = false;
                        }
                    }
                    else if (message.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                    {
                        levelSlider.Value = Convert.ToInt32(message.Substring(4, 3));
                        levelLabel.Text = Convert.ToString(levelSlider.Value * ChannelCount) + EmbeddedStrings.ReadString(69702);
                    }
                }
            }
            else
            {
                // Messages received in this mode are ignored entirely.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                    return;

                if (!isSecondaryMode)
                {
                    // In primary mode, messages whose index-2 character matches the level flag are
                    // dropped before any parsing.
                    if (message.Substring(2, 1) != EmbeddedStrings.ReadString(17677))
                    {
                        if (message.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                        {
                            if (message.Substring(6, 1) == EmbeddedStrings.ReadString(17677))
                            {
                                ModeCheckBox.Checked = true;
                                levelSlider.Enabled = true;
                            }
                            else
                            {
                                ModeCheckBox.Checked = false;
                                levelSlider.Enabled = false;
                            }
                        }
                        else if (message.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                        {
                            levelSlider.Value = Convert.ToInt32(message.Substring(4, 3));
                            levelLabel.Text = Convert.ToString(levelSlider.Value * ChannelCount) + EmbeddedStrings.ReadString(69702);
                        }
                    }
                }
                else
                {
                    // Secondary mode drops messages whose index-2 character matches the on/off
                    // code and otherwise tells the two reply kinds apart by index 3 alone.
                    if (message.Substring(2, 1) != EmbeddedStrings.ReadString(23807))
                    {
                        if (message.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            if (message.Substring(6, 1) == EmbeddedStrings.ReadString(17677))
                            {
                                ModeCheckBox.Checked = true;
                                levelSlider.Enabled = true;
                            }
                            else
                            {
                                ModeCheckBox.Checked = false;
                                levelSlider.Enabled = false;
                            }
                        }
                        else if (message.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                        {
                            // The level update is the same as in the other branches, so the label
                            // stays in step with the slider value.
                            levelSlider.Value = Convert.ToInt32(message.Substring(4, 3));
                            levelLabel.Text = Convert.ToString(levelSlider.Value * ChannelCount) + EmbeddedStrings.ReadString(69702);
                        }
                    }
                }
            }
        }
    }
}

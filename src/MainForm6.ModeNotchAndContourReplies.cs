/*
 * Turns reply strings into state on the form's controls. Every method first moves onto the UI
 * thread with Invoke if needed and then reads single characters or short digit fields at fixed
 * positions in the message. Highlighted buttons are marked by activeColor with FlatStyle.Standard,
 * and plain ones by inactiveColor with FlatStyle.Popup. UpdateSelectionState and UpdateContourApf
 * check whether editChannelButton or outputSaveButton has activeColor, so the highlight that
 * UpdateChannelPanels last set changes how later replies are handled. Numeric fields are parsed
 * with Convert.ToInt32 and written to sliders, and the label next to each slider shows the result.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6
    {
        /// <summary>
        /// Does nothing at all unless IsActive is true. Otherwise it clears the highlight from all
        /// eleven channel buttons and then highlights at most one of them, chosen by matching the
        /// whole message. Some cases also set a button caption or refresh ctcssTone and dcsTone.
        /// </summary>
        private void UpdateChannelPanels(string message)
        {
            
            // IsActive is read before the thread check, so on a worker thread an inactive form
            // never marshals the call.
            if(IsActive)
            {
                if (this.InvokeRequired)
                {
                    // Invoke runs this same method on the UI thread with the same message and
                    // returns once it has finished. The call that re-enters then passes the
                    // InvokeRequired test and reaches the else branch.
                    this.Invoke(new Action<string>(UpdateChannelPanels), new object[] { message });
                }
                else
                {
                    // Checks one character at index 2 against a fixed string. When they match, the
                    // panel is left exactly as it was, including whichever button is currently
                    // highlighted. Because of Substring(2, 1) the message needs at least three
                    // characters.
                    if (message.Substring(2, 1) != EmbeddedStrings.ReadString(17677))
                    {
                        //reset all function buttons to the inactive color
                        importChannelButton.ForeColor = inactiveColor;
                        disableChannelButton.ForeColor = inactiveColor;
                        enableChannelButton.ForeColor = inactiveColor;
                        duplicateChannelButton.ForeColor = inactiveColor;
                        editChannelButton.ForeColor = inactiveColor;
                        renameChannelButton.ForeColor = inactiveColor;
                        addChannelButton.ForeColor = inactiveColor;
                        removeChannelButton.ForeColor = inactiveColor;
                        moveUpButton.ForeColor = inactiveColor;
                        moveDownButton.ForeColor = inactiveColor;
                        outputSaveButton.ForeColor = inactiveColor;

                        // The reset has to come before the switch. A message that matches no case
                        // then leaves every button plain, and one that does match finds only its
                        // own button to switch back to Standard.
                        importChannelButton.FlatStyle = FlatStyle.Popup;
                        disableChannelButton.FlatStyle = FlatStyle.Popup;
                        enableChannelButton.FlatStyle = FlatStyle.Popup;
                        duplicateChannelButton.FlatStyle = FlatStyle.Popup;
                        editChannelButton.FlatStyle = FlatStyle.Popup;
                        renameChannelButton.FlatStyle = FlatStyle.Popup;
                        addChannelButton.FlatStyle = FlatStyle.Popup;
                        removeChannelButton.FlatStyle = FlatStyle.Popup;
                        moveUpButton.FlatStyle = FlatStyle.Popup;
                        moveDownButton.FlatStyle = FlatStyle.Popup;
                        outputSaveButton.FlatStyle = FlatStyle.Popup;

                        string key = message;
                        // The hash only narrows the choice of case. The string equality inside
                        // each case decides the match, so a hash collision cannot highlight the
                        // wrong button. The key is the full message, so an extra character
                        // anywhere means no case matches and all buttons stay reset.
                        switch (Fnv1aHash.ComputeHash(key))
                        {
                            default:
                                break;
                            case 930749671:
                                if (key == EmbeddedStrings.ReadString(69482))
                                {
                                    disableChannelButton.ForeColor = activeColor;
                                    disableChannelButton.FlatStyle = FlatStyle.Standard;
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(7125);
                                }
                                break;
                            case 947527290:
                                if (key == EmbeddedStrings.ReadString(69491))
                                {
                                    importChannelButton.ForeColor = activeColor;
                                    importChannelButton.FlatStyle = FlatStyle.Standard;
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(7365);
                                }
                                break;
                            case 964304909:
                                if (key == EmbeddedStrings.ReadString(69500))
                                {
                                    enableChannelButton.ForeColor = activeColor;
                                    enableChannelButton.FlatStyle = FlatStyle.Standard;
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(7150);
                                }
                                break;
                            case 846861576:
                                if (key == EmbeddedStrings.ReadString(69509))
                                {
                                    editChannelButton.ForeColor = activeColor;
                                    editChannelButton.FlatStyle = FlatStyle.Standard;
                                    // editChannelButton's caption is not part of the reset above.
                                    // It keeps whichever caption the last of the four edit cases
                                    // wrote until another of them replaces it.
                                    editChannelButton.Text = EmbeddedStrings.ReadString(8296);
                                    // SendCommand is called on the UI thread here with false as
                                    // its second argument, and its replies are stored in ctcssTone
                                    // and dcsTone. Cases that don't make these two calls leave
                                    // both fields unchanged.
                                    ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                                    dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(8296);
                                }
                                break;
                            case 863639195:
                                if (key == EmbeddedStrings.ReadString(69518))
                                {
                                    duplicateChannelButton.ForeColor = activeColor;
                                    duplicateChannelButton.FlatStyle = FlatStyle.Standard;
                                    // As with the edit button, duplicateChannelButton's caption is
                                    // set only by the two duplicate cases and is not restored by
                                    // the reset.
                                    duplicateChannelButton.Text = EmbeddedStrings.ReadString(8291);
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(8291);
                                }
                                break;
                            case 880416814:
                                if (key == EmbeddedStrings.ReadString(69527))
                                {
                                    moveUpButton.ForeColor = activeColor;
                                    moveUpButton.FlatStyle = FlatStyle.Standard;
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(39826);
                                }
                                break;
                            case 897194433:
                                if (key == EmbeddedStrings.ReadString(69536))
                                {
                                    moveDownButton.ForeColor = activeColor;
                                    moveDownButton.FlatStyle = FlatStyle.Standard;
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(39839);
                                }
                                break;
                            case 779751100:
                                if (key == EmbeddedStrings.ReadString(69545))
                                {
                                    renameChannelButton.ForeColor = activeColor;
                                    renameChannelButton.FlatStyle = FlatStyle.Standard;
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(69617);
                                }
                                break;
                            case 796528719:
                                if (key == EmbeddedStrings.ReadString(69554))
                                {
                                    removeChannelButton.ForeColor = activeColor;
                                    removeChannelButton.FlatStyle = FlatStyle.Standard;
                                    // Remove is the only case outside the edit group and the save
                                    // case that refreshes ctcssTone and dcsTone.
                                    ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                                    dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(39855);
                                }
                                break;
                            case 125423959:
                                if (key == EmbeddedStrings.ReadString(69563))
                                {
                                    // A different message highlights the same edit button as the
                                    // earlier edit case, with its own caption. Several distinct
                                    // replies therefore share one button, and only the caption and
                                    // header tell them apart.
                                    editChannelButton.ForeColor = activeColor;
                                    editChannelButton.FlatStyle = FlatStyle.Standard;
                                    editChannelButton.Text = EmbeddedStrings.ReadString(69630);
                                    ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                                    dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(69630);
                                }
                                break;
                            case 142201578:
                                if (key == EmbeddedStrings.ReadString(69572))
                                {
                                    editChannelButton.ForeColor = activeColor;
                                    editChannelButton.FlatStyle = FlatStyle.Standard;
                                    editChannelButton.Text = EmbeddedStrings.ReadString(39881);
                                    ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                                    dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(39881);
                                }
                                break;
                            case 158979197:
                                if (key == EmbeddedStrings.ReadString(69581))
                                {
                                    addChannelButton.ForeColor = activeColor;
                                    addChannelButton.FlatStyle = FlatStyle.Standard;
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(69639);
                                }
                                break;
                            case 41535864:
                                if (key == EmbeddedStrings.ReadString(69590))
                                {
                                    duplicateChannelButton.ForeColor = activeColor;
                                    duplicateChannelButton.FlatStyle = FlatStyle.Standard;
                                    duplicateChannelButton.Text = EmbeddedStrings.ReadString(39901);
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(39901);
                                }
                                break;
                            case 58313483:
                                if (key == EmbeddedStrings.ReadString(69599))
                                {
                                    outputSaveButton.ForeColor = activeColor;
                                    outputSaveButton.FlatStyle = FlatStyle.Standard;
                                    ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                                    dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                                    
                                    // This is the only case that reads CurrentMode. It picks one
                                    // of two header texts after the button has been highlighted.
                                    if(CurrentMode == EmbeddedStrings.ReadString(19780))
                                    {
                                        
                                        colorHeaderLabel.Text = EmbeddedStrings.ReadString(14729);
                                    }
                                    else
                                    {
                                        colorHeaderLabel.Text = EmbeddedStrings.ReadString(54835);
                                    }
                                }
                                break;
                            case 75091102:
                                if (key == EmbeddedStrings.ReadString(69608))
                                {
                                    editChannelButton.ForeColor = activeColor;
                                    editChannelButton.FlatStyle = FlatStyle.Standard;
                                    editChannelButton.Text = EmbeddedStrings.ReadString(69652);
                                    ctcssTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                                    dcsTone = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                                    colorHeaderLabel.Text = EmbeddedStrings.ReadString(69652);
                                    
                                }
                                break;
                        }
                    }

                    
                }
            }

            
        }
        /// <summary>
        /// Shows or hides the auto-notch state. A message whose character at index 2 matches the
        /// same fixed string as the guard in UpdateChannelPanels is ignored. Otherwise the two
        /// characters at index 2 decide the state: a match greys the button and hides the label,
        /// and anything else highlights the button and shows the label.
        /// </summary>
        private void UpdateToneVisibility(string message)
        {
            if (this.InvokeRequired)
            {
                // Invoke on an Action returns null, so result holds nothing useful. Only the
                // marshalling matters here.
                object result = this.Invoke(new Action<string>(UpdateToneVisibility), new object[] { message });
                
            }
            else
            {
                if (message.Substring(2, 1) != EmbeddedStrings.ReadString(17677))
                {
                    if(message.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                    {
                        autoNotchButton.ForeColor = inactiveColor;
                        autoNotchButton.FlatStyle = FlatStyle.Popup;
                        autoNotchLabel.Visible = false;
                    }
                    else
                    {
                        autoNotchButton.ForeColor = activeColor;
                        autoNotchButton.FlatStyle = FlatStyle.Standard;
                        autoNotchLabel.Visible = true;
                    }
                }
                    
            }
        }
        /// <summary>
        /// The sense is reversed compared with the methods around it: a match on the character at
        /// index 2 makes diagnosticsExportButton plain, and any other character highlights it.
        /// There is no guard that skips the message.
        /// </summary>
        private void SetControlHighlight(string message)
        {
            if (this.InvokeRequired)
            {
                object result = this.Invoke(new Action<string>(SetControlHighlight), new object[] { message });
            }
            else
            {
                if (message.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                {
                    diagnosticsExportButton.ForeColor = inactiveColor;
                    diagnosticsExportButton.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    diagnosticsExportButton.ForeColor = activeColor;
                    diagnosticsExportButton.FlatStyle = FlatStyle.Standard;
                }
            }
        }
        /// <summary>
        /// Updates the notch controls from a reply. The edit/save highlight takes priority, then a
        /// fixed substring anywhere in the message, then the parsed fields.
        /// </summary>
        private void UpdateSelectionState(string message)
        {
            if (this.InvokeRequired)
            {
                object result = this.Invoke(new Action<string>(UpdateSelectionState), new object[] { message });
            }
            else
            {
                // While UpdateChannelPanels has the edit or save button highlighted, both
                // checkboxes are cleared and the message itself is not read.
                if (editChannelButton.ForeColor == activeColor || outputSaveButton.ForeColor == activeColor)
                {
                    autoApplyCheckBox.Checked = false;
                    invertCheckBox.Checked = false;
                }
                else if (message.Contains(EmbeddedStrings.ReadString(51583)))
                {
                    // When the message contains the fixed substring, only the checkbox caption
                    // changes, chosen by the character at index 5. Checked state and slider are
                    // left alone.
                    if (message.Substring(5, 1) == EmbeddedStrings.ReadString(17677))
                    {
                        autoApplyCheckBox.Text = EmbeddedStrings.ReadString(69665);
                    }
                    else
                    {
                        autoApplyCheckBox.Text = EmbeddedStrings.ReadString(69676);
                    }
                }
                else
                {
                    // A message that is too short for a Substring, or digits that Convert cannot
                    // parse, raises an exception that is discarded. The controls then keep their
                    // previous state.
                    try
                    {
                        // The two characters at index 2 are compared with the same fixed string
                        // that UpdateToneVisibility tests. The checkbox and slider are then set
                        // together, so the slider can only be used while the box is checked.
                        if (message.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                        {
                            if (message.Substring(6, 1) == EmbeddedStrings.ReadString(17677))
                            {
                                autoApplyCheckBox.Checked = true;
                                notchSlider.Enabled = true;
                            }
                            else
                            {
                                autoApplyCheckBox.Checked = false;
                                notchSlider.Enabled = false;
                            }
                        }
                        else if (message.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                        {
                            // If the three-character field at index 4 equals a fixed string, the
                            // whole message is replaced by another fixed string. The value parsed
                            // below then comes from characters 4 to 6 of that replacement.
                            if (message.Substring(4, 3) == EmbeddedStrings.ReadString(53708))
                            {
                                message = EmbeddedStrings.ReadString(69687);
                            }
                            // Parses three characters, for example "045" gives 45. Setting a
                            // TrackBar Value outside its Minimum to Maximum range throws
                            // ArgumentOutOfRangeException, which the catch above absorbs.
                            notchSlider.Value = Convert.ToInt32(message.Substring(4, 3));
                            // The label shows the slider value multiplied by CodeLength, followed
                            // by a fixed suffix. With a value of 45 and a CodeLength of 10 it
                            // would read 450 followed by the suffix.
                            outputNoteLabel.Text = Convert.ToString(notchSlider.Value * CodeLength) + EmbeddedStrings.ReadString(69702);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Reads two characters starting at index 5, so "07" there sets highSlider to 7. Parse
        /// errors, out-of-range values and short messages are swallowed, and the slider then stays
        /// where it was.
        /// </summary>
        private void SetNumericValue(string message)
        {
            if (this.InvokeRequired)
            {
                object result = this.Invoke(new Action<string>(SetNumericValue), new object[] { message });
            }
            else
            {
                try
                {
                    highSlider.Value = Convert.ToInt32(message.Substring(5, 2));
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Same pattern with a three-character field at index 5 written to lowSlider, so "120"
        /// there gives 120. The value is not range-checked before the assignment and relies on the
        /// catch.
        /// </summary>
        private void SetFrequencyStep(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetFrequencyStep), new object[] { message });
            }
            else
            {
                try
                {
                    lowSlider.Value = Convert.ToInt32(message.Substring(5, 3));
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Branches on the character at index 3 against four fixed strings. Two of them drive the
        /// contour controls, one as an on/off flag and one as a value. The other two do the same
        /// for the APF slider and modeCheckBox.
        /// </summary>
        private void UpdateContourApf(string message)
        {
            if (this.InvokeRequired)
            {
                object result = this.Invoke(new Action<string>(UpdateContourApf), new object[] { message });
            }
            else
            {
                // Uses the same edit/save priority as UpdateSelectionState, but only
                // invertCheckBox is cleared here. The try statement below is the whole body of the
                // else.
                if (editChannelButton.ForeColor == activeColor || outputSaveButton.ForeColor == activeColor)
                {
                    invertCheckBox.Checked = false;
                }
                else

                    try
                    {
                        // Read once and compared in order. A character that matches none of the
                        // four strings leaves every control unchanged.
                        string toneKey = message.Substring(3, 1);
                        if (toneKey == EmbeddedStrings.ReadString(23807))
                        {
                            // The flag at index 7 is checked against two strings. A third
                            // character matches neither branch, so the contour controls and
                            // lastResponse stay as they were.
                            if(message.Substring(7, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                invertCheckBox.Checked = false;
                                contourSlider.Enabled = false;
                                outputErrorLabel.Text = "";
                                lastResponse = EmbeddedStrings.ReadString(11053);
                            }
                            else if (message.Substring(7, 1) == EmbeddedStrings.ReadString(17677))
                            {
                                invertCheckBox.Checked = true;
                                contourSlider.Enabled = true;
                                lastResponse = EmbeddedStrings.ReadString(69707);
                            }
                        }
                        else if (toneKey == EmbeddedStrings.ReadString(17677))
                        {
                            // The slider is enabled before its value is set. A value reply
                            // therefore also turns the contour slider back on, even though the off
                            // flag disabled it.
                            contourSlider.Enabled = true;
                            // Four digits at index 4, for example "0250" gives 250. Unlike the
                            // notch and APF labels, this label shows the raw slider value, not a
                            // value multiplied by CodeLength.
                            contourSlider.Value = Convert.ToInt32(message.Substring(4, 4));
                            outputErrorLabel.Text = Convert.ToString(contourSlider.Value) + EmbeddedStrings.ReadString(69702);
                        }
                        else if (toneKey == EmbeddedStrings.ReadString(17654))
                        {
                            // Here only the exact off character disables the controls. Any other
                            // character at index 7 enables them, unlike the stricter two-way test
                            // in the contour branch.
                            if (message.Substring(7, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                apfSlider.Enabled = false;
                                modeCheckBox.Checked = false;
                                outputValueLabel.Text = "";
                            }
                            else
                            {
                                apfSlider.Enabled = true;
                                modeCheckBox.Checked = true;
                            }
                        }
                        else if (toneKey == EmbeddedStrings.ReadString(17680))
                        {
                            // 25 is subtracted before the value is assigned, so "0075" at index 4
                            // sets the slider to 50. The label then shows 50 multiplied by
                            // CodeLength.
                            apfSlider.Value = Convert.ToInt32(message.Substring(4, 4)) - 25;
                            outputValueLabel.Text = Convert.ToString(apfSlider.Value * CodeLength) + EmbeddedStrings.ReadString(69702);
                        }
                    }
                    catch (Exception)
                    {
                    }
            }
        }
        /// <summary>
        /// The value parameter is only passed along through Invoke and is never read.
        /// </summary>
        private void ClearToneDisplay(string value)
        {
            if (this.InvokeRequired)
            {
                object result = this.Invoke(new Action<string>(ClearToneDisplay), new object[] { value });
            }
            else
            {
                // The label is cleared and the ratio controls are turned off together, matching
                // the off branch for the ratio flag in UpdateContourApf.
                outputValueLabel.Text = "";
                apfSlider.Enabled = false;
                modeCheckBox.Checked = false;
            }
        }
    }
}

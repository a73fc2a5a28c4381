/*
 * Turns text replies from the radio link into the state of contourCheckBox, lblContour and
 * levelSlider2, and does the work on the UI thread. With isConnected set, exact replies switch the
 * slider between a ScaleFactor-to-3200 set-up and a 0-to-50 set-up, request the matching level
 * through radioLink.SendCommand, and record the active set-up in StatusText, or in LastResponse on
 * the compact path. Later level replies are applied only when that record matches. With
 * isConnected clear, characters at fixed positions in the reply pick an on/off state or a level,
 * and a two-digit field sets a slider ranged 1 to 40 or -25 to 25.
 */
using System;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm4 : Form, IRecordStore {
        /// <summary>
        /// Handles one reply string. The branch taken depends on isConnected, IsCompact,
        /// CurrentMode and the cached mdCached or mdSubCached value. Several branches also read the
        /// StatusText or LastResponse value that an earlier call left behind, so the order in which
        /// replies arrive changes the result.
        /// </summary>
        private void UpdateDisplay2(string response) {
            if (this.InvokeRequired) {
                // Invoke blocks until the UI thread has run this same method with the same reply,
                // so the caller goes on only after the controls are updated. The return keeps the
                // calling thread from touching the controls itself.
                this.Invoke(new Action<string>(UpdateDisplay2), new object[] { response });
                return;
            }

            // The connected path matches whole reply strings and substrings. The disconnected path
            // reads characters at fixed indexes.
            if (isConnected)
            {
                // The full path runs when the form is not compact, or when it is compact and
                // CurrentMode equals one particular value. Other compact modes use the mdSubCached
                // path below, which keeps its state in LastResponse instead of StatusText.
                if (!IsCompact || CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // Two mdCached values accept both slider set-ups and their level replies. Any
                    // other mdCached value goes to the else block, which handles only the wide
                    // set-up.
                    if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536))
                    {
                        // Wide set-up: the range runs from ScaleFactor to 3200, and 0x40 gives 64
                        // wheel partitions across it. The level request is sent next. StatusText
                        // is then set to the value that the wide-level branch checks before it
                        // accepts a level.
                        if (response == EmbeddedStrings.ReadString(51772))
                        {
                            lblContour.Visible = true;
                            contourCheckBox.Checked = true;
                            contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                            this.levelSlider2.Enabled = true;
                            levelSlider2.Minimum = ScaleFactor;
                            levelSlider2.Maximum = 3200;
                            levelSlider2.MouseWheelBarPartitions = 0x40;
                            String coContourLevel = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                            StatusText = EmbeddedStrings.ReadString(69707);
                        }
                        else if (response == EmbeddedStrings.ReadString(51811))
                        {
                            // Narrow set-up: the range is 0 to 50, with 50 wheel partitions, so
                            // each partition is one step. StatusText takes the same string as the
                            // check box text, and the narrow-level branch below compares against
                            // that string.
                            lblContour.Visible = true;
                            contourCheckBox.Checked = true;
                            contourCheckBox.Text = EmbeddedStrings.ReadString(79803);
                            this.levelSlider2.Enabled = true;
                            levelSlider2.Minimum = 0;
                            levelSlider2.Maximum = 50;
                            levelSlider2.MouseWheelBarPartitions = 50;
                            String coAPFLevel = radioLink.SendCommand(EmbeddedStrings.ReadString(51828), true);
                            StatusText = EmbeddedStrings.ReadString(79803);
                        }
                        else if (response == EmbeddedStrings.ReadString(227968))
                        {
                            // This reply keeps the wide set-up only if it was already active. In
                            // that case it applies the range again and requests the level again.
                            // From any other recorded state it switches the control off.
                            if (StatusText == EmbeddedStrings.ReadString(69707))
                            {
                                lblContour.Visible = true;
                                contourCheckBox.Checked = true;
                                contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                                levelSlider2.Enabled = true;
                                levelSlider2.Minimum = ScaleFactor;
                                levelSlider2.Maximum = 3200;
                                levelSlider2.MouseWheelBarPartitions = 0x40;
                                String coContourLevel = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                                StatusText = EmbeddedStrings.ReadString(69707);
                            }
                            else
                            {
                                // Switches off by unticking and disabling the controls, hiding the
                                // label and writing the off value to StatusText.
                                contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                                levelSlider2.Enabled = false;
                                contourCheckBox.Checked = false;
                                StatusText = EmbeddedStrings.ReadString(11053);
                                lblContour.Visible = false;
                            }
                        }
                        else if (response == EmbeddedStrings.ReadString(227985) && StatusText == EmbeddedStrings.ReadString(79803))
                        {
                        }
                        else if (response == EmbeddedStrings.ReadString(51772) && StatusText == EmbeddedStrings.ReadString(69707))
                        {
                        }
                        else if (response.Contains(EmbeddedStrings.ReadString(76282)))
                        {
                            // Level replies carry four digits at index 4 to 7. For example, a
                            // reply with "0150" there sets the slider to 150 and the label to 150
                            // plus the unit text. The value is ignored unless StatusText records
                            // the wide set-up. A reply shorter than eight characters makes
                            // Substring throw, and non-digit text there makes Convert.ToInt32
                            // throw.
                            if (StatusText == EmbeddedStrings.ReadString(69707))
                            {
                                levelSlider2.Value = Convert.ToInt32(response.Substring(4, 4));
                                lblContour.Text = Convert.ToString(levelSlider2.Value) + EmbeddedStrings.ReadString(69702);
                            }
                        }
                        else if (response.Contains(EmbeddedStrings.ReadString(76347)))
                        {
                            // Narrow level replies are applied only while StatusText records the
                            // narrow set-up.
                            if (StatusText == EmbeddedStrings.ReadString(79803))
                            {
                                levelSlider2.Value = Convert.ToInt32(response.Substring(4, 4));
                                // The narrow label is offset: it shows the slider value times
                                // ScaleFactor minus 250. A level of 0 therefore shows -250, and
                                // each step adds ScaleFactor.
                                lblContour.Text = Convert.ToString(levelSlider2.Value * ScaleFactor - 250) + EmbeddedStrings.ReadString(69702);
                            }
                        }
                        else
                        {
                            // Any reply not matched above switches the control off and records the
                            // off state in StatusText. A null reply never reaches this point,
                            // because response.Contains above throws on null.
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            levelSlider2.Enabled = false;
                            contourCheckBox.Checked = false;
                            StatusText = EmbeddedStrings.ReadString(11053);
                            lblContour.Visible = false;
                        }
                    }
                    else
                    {
                        // For other mdCached values, only the wide set-up and its level reply are
                        // handled here. Every other reply switches the control off.
                        if (response == EmbeddedStrings.ReadString(51772))
                        {
                            lblContour.Visible = true;
                            contourCheckBox.Checked = true;
                            contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                            this.levelSlider2.Enabled = true;
                            levelSlider2.Minimum = ScaleFactor;
                            levelSlider2.Maximum = 3200;
                            levelSlider2.MouseWheelBarPartitions = 0x40;
                            String coContourLevel = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                            StatusText = EmbeddedStrings.ReadString(69707);
                        }
                        else if (response.Contains(EmbeddedStrings.ReadString(76282)))
                        {
                            // Same four-digit parse as above, again applied only while StatusText
                            // records the wide set-up.
                            if (StatusText == EmbeddedStrings.ReadString(69707))
                            {
                                levelSlider2.Value = Convert.ToInt32(response.Substring(4, 4));
                                lblContour.Text = Convert.ToString(levelSlider2.Value) + EmbeddedStrings.ReadString(69702);
                            }
                        }
                        else
                        {
                            // Off state, identical to the fallback in the two-mode block.
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            levelSlider2.Enabled = false;
                            contourCheckBox.Checked = false;
                            StatusText = EmbeddedStrings.ReadString(11053);
                            lblContour.Visible = false;
                        }
                    }
                }
                else
                {
                    // Compact path. It repeats the connected handling, but is keyed on
                    // mdSubCached, uses its own reply strings and its own level-request command,
                    // and records the active set-up in LastResponse. StatusText is not written
                    // anywhere in this compact branch.
                    if (mdSubCached == EmbeddedStrings.ReadString(228002) || mdSubCached == EmbeddedStrings.ReadString(228011))
                    {
                        // Wide set-up with ScaleFactor to 3200 and 64 wheel partitions.
                        // LastResponse is written after the request so that the level branches
                        // below accept a wide level.
                        if (response == EmbeddedStrings.ReadString(228020))
                        {
                            lblContour.Visible = true;
                            contourCheckBox.Checked = true;
                            contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                            this.levelSlider2.Enabled = true;
                            levelSlider2.Minimum = ScaleFactor;
                            levelSlider2.Maximum = 3200;
                            levelSlider2.MouseWheelBarPartitions = 0x40;
                            String coContourLevel = radioLink.SendCommand(EmbeddedStrings.ReadString(68807), true);
                            LastResponse = EmbeddedStrings.ReadString(69707);
                        }
                        else if (response == EmbeddedStrings.ReadString(228037))
                        {
                            // Narrow set-up with 0 to 50 and one wheel partition per step.
                            // LastResponse records it for the narrow-level branch.
                            lblContour.Visible = true;
                            contourCheckBox.Checked = true;
                            contourCheckBox.Text = EmbeddedStrings.ReadString(79803);
                            this.levelSlider2.Enabled = true;
                            levelSlider2.Minimum = 0;
                            levelSlider2.Maximum = 50;
                            levelSlider2.MouseWheelBarPartitions = 50;
                            String coAPFLevel = radioLink.SendCommand(EmbeddedStrings.ReadString(228054), true);
                            LastResponse = EmbeddedStrings.ReadString(79803);
                        }
                        else if (response == EmbeddedStrings.ReadString(228065))
                        {
                            // As in the full path, this reply keeps the wide set-up only if
                            // LastResponse already records it. Otherwise the control is switched
                            // off.
                            if (LastResponse == EmbeddedStrings.ReadString(69707))
                            {
                                lblContour.Visible = true;
                                contourCheckBox.Checked = true;
                                contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                                this.levelSlider2.Enabled = true;
                                levelSlider2.Minimum = ScaleFactor;
                                levelSlider2.Maximum = 3200;
                                levelSlider2.MouseWheelBarPartitions = 0x40;
                                String coContourLevel = radioLink.SendCommand(EmbeddedStrings.ReadString(68807), true);
                                LastResponse = EmbeddedStrings.ReadString(69707);
                            }
                            else
                            {
                                contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                                levelSlider2.Enabled = false;
                                contourCheckBox.Checked = false;
                                // The off value goes into LastResponse, not StatusText, on this
                                // path.
                                LastResponse = EmbeddedStrings.ReadString(11053);
                                lblContour.Visible = false;
                            }
                        }
                        else if (response == EmbeddedStrings.ReadString(228082) && LastResponse == EmbeddedStrings.ReadString(79803))
                        {
                        }
                        else if (response == EmbeddedStrings.ReadString(228020) && LastResponse == EmbeddedStrings.ReadString(69707))
                        {
                        }
                        else if (response.Contains(EmbeddedStrings.ReadString(228099)))
                        {
                            // Four-digit level at index 4 to 7, used only while LastResponse
                            // records the wide set-up. For example, "3200" sets the top of the
                            // range.
                            if (LastResponse == EmbeddedStrings.ReadString(69707))
                            {
                                levelSlider2.Value = Convert.ToInt32(response.Substring(4, 4));
                                lblContour.Text = Convert.ToString(levelSlider2.Value) + EmbeddedStrings.ReadString(69702);
                            }
                        }
                        else if (response.Contains(EmbeddedStrings.ReadString(228108)))
                        {
                            // Narrow level, used only while LastResponse records the narrow
                            // set-up. The label is the value times ScaleFactor minus 250, as in
                            // the full path.
                            if (LastResponse == EmbeddedStrings.ReadString(79803))
                            {
                                levelSlider2.Value = Convert.ToInt32(response.Substring(4, 4));
                                lblContour.Text = Convert.ToString(levelSlider2.Value * ScaleFactor - 250) + EmbeddedStrings.ReadString(69702);
                            }
                        }
                        else
                        {
                            // Unmatched replies switch the control off and reset LastResponse to
                            // the off value.
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            levelSlider2.Enabled = false;
                            contourCheckBox.Checked = false;
                            LastResponse = EmbeddedStrings.ReadString(11053);
                            lblContour.Visible = false;
                        }
                    }
                    else
                    {
                        // For other mdSubCached values, only the wide set-up and its level reply
                        // are recognised. Everything else switches the control off.
                        if (response == EmbeddedStrings.ReadString(228020))
                        {
                            lblContour.Visible = true;
                            contourCheckBox.Checked = true;
                            contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                            this.levelSlider2.Enabled = true;
                            levelSlider2.Minimum = ScaleFactor;
                            levelSlider2.Maximum = 3200;
                            levelSlider2.MouseWheelBarPartitions = 0x40;
                            String coContourLevel = radioLink.SendCommand(EmbeddedStrings.ReadString(68807), true);
                            LastResponse = EmbeddedStrings.ReadString(69707);
                        }
                        else if (response.Contains(EmbeddedStrings.ReadString(228099)))
                        {
                            // Same gated four-digit parse, checked against LastResponse.
                            if (LastResponse == EmbeddedStrings.ReadString(69707))
                            {
                                levelSlider2.Value = Convert.ToInt32(response.Substring(4, 4));
                                lblContour.Text = Convert.ToString(levelSlider2.Value) + EmbeddedStrings.ReadString(69702);
                            }
                        }
                        else
                        {
                            contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                            levelSlider2.Enabled = false;
                            contourCheckBox.Checked = false;
                            LastResponse = EmbeddedStrings.ReadString(11053);
                            lblContour.Visible = false;
                        }
                    }
                }
            }
            else
            {
                // Without a connection, the reply is parsed by position. Index 2 must match an
                // expected character, index 3 picks the kind of reply, and index 4 to 5 holds a
                // two-digit state or level. Replies that match no branch leave the controls
                // unchanged. A reply shorter than the highest index read makes Substring throw.
                if (!IsCompact)
                {
                    if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        // The character at index 3 selects one of three kinds of reply: an on/off
                        // state, a 1-to-40 level, or a centred level.
                        string subCommand = response.Substring(3, 1);
                        if (subCommand == EmbeddedStrings.ReadString(23807))
                        {
                            // Three two-character state codes are recognised. One turns the
                            // control off and clears the label. The other two enable it in the
                            // 1-to-40 set-up or the -25-to-25 set-up.
                            if (response.Substring(4, 2) == EmbeddedStrings.ReadString(53300))
                            {
                                contourCheckBox.Checked = false;
                                contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                                levelSlider2.Enabled = false;
                                lblContour.Text = "";
                                StatusText = EmbeddedStrings.ReadString(11053);
                            }
                            else if (response.Substring(4, 2) == EmbeddedStrings.ReadString(23438))
                            {
                                contourCheckBox.Checked = true;
                                contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                                levelSlider2.Enabled = true;
                                // The range is 1 to 40, with 39 wheel partitions, one per step.
                                // The starting value comes from the stored coContourLevel string,
                                // not from this reply, so that string needs digits at index 4 to
                                // 5. For example, "12" there gives 12 and a label of 12 times
                                // LargeStep.
                                levelSlider2.Minimum = 1;
                                levelSlider2.Maximum = 40;
                                levelSlider2.MouseWheelBarPartitions = 39;
                                levelSlider2.Value = Convert.ToInt32(coContourLevel.Substring(4, 2));
                                lblContour.Text = Convert.ToString(levelSlider2.Value * LargeStep) + EmbeddedStrings.ReadString(69702);
                                StatusText = EmbeddedStrings.ReadString(69707);
                            }
                            else if (response.Substring(4, 2) == EmbeddedStrings.ReadString(23443))
                            {
                                contourCheckBox.Checked = true;
                                contourCheckBox.Text = EmbeddedStrings.ReadString(79803);
                                levelSlider2.Enabled = true;
                                // Centred range: the stored coAPFLevel digits are shifted down by
                                // 25, so "00" gives -25, "25" gives 0 and "50" gives 25, which
                                // matches the 50 wheel partitions. The label is the shifted value
                                // times ScaleFactor, so it can be negative.
                                levelSlider2.Minimum = -25;
                                levelSlider2.Maximum = 25;
                                levelSlider2.MouseWheelBarPartitions = 50;
                                levelSlider2.Value = Convert.ToInt32(coAPFLevel.Substring(4, 2)) - 25;
                                lblContour.Text = Convert.ToString(levelSlider2.Value * ScaleFactor) + EmbeddedStrings.ReadString(69702);
                                StatusText = EmbeddedStrings.ReadString(79803);
                            }
                        }
                        else if (subCommand == EmbeddedStrings.ReadString(17677))
                        {
                            // A level-only reply applies the 1-to-40 range again and takes the
                            // value from this reply's own index 4 to 5. For example, "07" gives 7
                            // and a label of 7 times LargeStep. The check box and StatusText are
                            // left as they were.
                            levelSlider2.Enabled = true;
                            levelSlider2.Minimum = 1;
                            levelSlider2.Maximum = 40;
                            levelSlider2.MouseWheelBarPartitions = 39;
                            levelSlider2.Value = Convert.ToInt32(response.Substring(4, 2));
                            lblContour.Text = Convert.ToString(levelSlider2.Value * LargeStep) + EmbeddedStrings.ReadString(69702);
                        }
                        else if (subCommand == EmbeddedStrings.ReadString(17654))
                        {
                            // Centred level from this reply: two digits minus 25. For example,
                            // "30" gives 5 and a label of 5 times ScaleFactor. The check box and
                            // StatusText are not touched.
                            levelSlider2.Enabled = true;
                            levelSlider2.Minimum = -25;
                            levelSlider2.Maximum = 25;
                            levelSlider2.MouseWheelBarPartitions = 50;
                            levelSlider2.Value = Convert.ToInt32(response.Substring(4, 2)) - 25;
                            lblContour.Text = Convert.ToString(levelSlider2.Value * ScaleFactor) + EmbeddedStrings.ReadString(69702);
                        }
                    }
                }
                else
                {
                    // On a compact form, two CurrentMode values skip the index-2 check and parse
                    // any reply from index 3 onward. Other modes first check index 2 against their
                    // own expected character.
                    if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                    {
                        string subCommand = response.Substring(3, 1);
                        if (subCommand == EmbeddedStrings.ReadString(23807))
                        {
                            // The same three state codes as the non-compact path, with the same
                            // slider ranges and label formulas.
                            if (response.Substring(4, 2) == EmbeddedStrings.ReadString(53300))
                            {
                                contourCheckBox.Checked = false;
                                contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                                levelSlider2.Enabled = false;
                                lblContour.Text = "";
                                StatusText = EmbeddedStrings.ReadString(11053);
                            }
                            else if (response.Substring(4, 2) == EmbeddedStrings.ReadString(23438))
                            {
                                contourCheckBox.Checked = true;
                                contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                                levelSlider2.Enabled = true;
                                levelSlider2.Minimum = 1;
                                levelSlider2.Maximum = 40;
                                levelSlider2.MouseWheelBarPartitions = 39;
                                // The starting level again comes from the stored coContourLevel
                                // string, so that string needs two digits at index 4 to 5.
                                levelSlider2.Value = Convert.ToInt32(coContourLevel.Substring(4, 2));
                                lblContour.Text = Convert.ToString(levelSlider2.Value * LargeStep) + EmbeddedStrings.ReadString(69702);
                                StatusText = EmbeddedStrings.ReadString(69707);
                            }
                            else if (response.Substring(4, 2) == EmbeddedStrings.ReadString(23443))
                            {
                                contourCheckBox.Checked = true;
                                contourCheckBox.Text = EmbeddedStrings.ReadString(79803);
                                levelSlider2.Enabled = true;
                                levelSlider2.Minimum = -25;
                                levelSlider2.Maximum = 25;
                                levelSlider2.MouseWheelBarPartitions = 50;
                                // Shifts the stored coAPFLevel digits by 25 into the -25-to-25
                                // range, as in the non-compact branch.
                                levelSlider2.Value = Convert.ToInt32(coAPFLevel.Substring(4, 2)) - 25;
                                StatusText = EmbeddedStrings.ReadString(79803);
                                lblContour.Text = Convert.ToString(levelSlider2.Value * ScaleFactor) + EmbeddedStrings.ReadString(69702);
                            }
                        }
                        else if (subCommand == EmbeddedStrings.ReadString(17677))
                        {
                            levelSlider2.Enabled = true;
                            levelSlider2.Minimum = 1;
                            levelSlider2.Maximum = 40;
                            levelSlider2.MouseWheelBarPartitions = 39;
                            // Level-only reply, read from this reply: "40" gives the top of the
                            // range and a label of 40 times LargeStep.
                            levelSlider2.Value = Convert.ToInt32(response.Substring(4, 2));
                            lblContour.Text = Convert.ToString(levelSlider2.Value * LargeStep) + EmbeddedStrings.ReadString(69702);
                        }
                        else if (subCommand == EmbeddedStrings.ReadString(17654))
                        {
                            levelSlider2.Enabled = true;
                            levelSlider2.Minimum = -25;
                            levelSlider2.Maximum = 25;
                            levelSlider2.MouseWheelBarPartitions = 50;
                            // Centred level: "00" gives -25 and a label of -25 times ScaleFactor.
                            levelSlider2.Value = Convert.ToInt32(response.Substring(4, 2)) - 25;
                            lblContour.Text = Convert.ToString(levelSlider2.Value * ScaleFactor) + EmbeddedStrings.ReadString(69702);
                        }
                    }
                    else
                    {
                        // The remaining compact modes accept a reply only when its index-2
                        // character matches. Replies that fail this check change nothing.
                        if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                        {
                            string subCommand = response.Substring(3, 1);
                            if (subCommand == EmbeddedStrings.ReadString(23807))
                            {
                                // State codes at index 4 to 5 are handled exactly as in the other
                                // disconnected branches.
                                if (response.Substring(4, 2) == EmbeddedStrings.ReadString(53300))
                                {
                                    contourCheckBox.Checked = false;
                                    contourCheckBox.Text = EmbeddedStrings.ReadString(130306);
                                    levelSlider2.Enabled = false;
                                    lblContour.Text = "";
                                    StatusText = EmbeddedStrings.ReadString(11053);
                                }
                                else if (response.Substring(4, 2) == EmbeddedStrings.ReadString(23438))
                                {
                                    contourCheckBox.Checked = true;
                                    contourCheckBox.Text = EmbeddedStrings.ReadString(80057);
                                    levelSlider2.Enabled = true;
                                    levelSlider2.Minimum = 1;
                                    levelSlider2.Maximum = 40;
                                    levelSlider2.MouseWheelBarPartitions = 39;
                                    // The start value is read from the stored coContourLevel
                                    // string rather than from the reply.
                                    levelSlider2.Value = Convert.ToInt32(coContourLevel.Substring(4, 2));
                                    lblContour.Text = Convert.ToString(levelSlider2.Value * LargeStep) + EmbeddedStrings.ReadString(69702);
                                    StatusText = EmbeddedStrings.ReadString(69707);
                                }
                                else if (response.Substring(4, 2) == EmbeddedStrings.ReadString(23443))
                                {
                                    contourCheckBox.Checked = true;
                                    contourCheckBox.Text = EmbeddedStrings.ReadString(79803);
                                    levelSlider2.Enabled = true;
                                    levelSlider2.Minimum = -25;
                                    levelSlider2.Maximum = 25;
                                    levelSlider2.MouseWheelBarPartitions = 50;
                                    // The stored coAPFLevel digits minus 25 give the centred start
                                    // value.
                                    levelSlider2.Value = Convert.ToInt32(coAPFLevel.Substring(4, 2)) - 25;
                                    StatusText = EmbeddedStrings.ReadString(79803);
                                    lblContour.Text = Convert.ToString(levelSlider2.Value * ScaleFactor) + EmbeddedStrings.ReadString(69702);
                                }
                            }
                            else if (subCommand == EmbeddedStrings.ReadString(17677))
                            {
                                levelSlider2.Enabled = true;
                                levelSlider2.Minimum = 1;
                                levelSlider2.Maximum = 40;
                                levelSlider2.MouseWheelBarPartitions = 39;
                                // A 1-to-40 level is taken straight from the reply digits, and the
                                // label shows it scaled by LargeStep.
                                levelSlider2.Value = Convert.ToInt32(response.Substring(4, 2));
                                lblContour.Text = Convert.ToString(levelSlider2.Value * LargeStep) + EmbeddedStrings.ReadString(69702);
                            }
                            else if (subCommand == EmbeddedStrings.ReadString(17654))
                            {
                                levelSlider2.Enabled = true;
                                levelSlider2.Minimum = -25;
                                levelSlider2.Maximum = 25;
                                levelSlider2.MouseWheelBarPartitions = 50;
                                // The centred level is the reply digits minus 25, and the label
                                // shows it scaled by ScaleFactor.
                                levelSlider2.Value = Convert.ToInt32(response.Substring(4, 2)) - 25;
                                lblContour.Text = Convert.ToString(levelSlider2.Value * ScaleFactor) + EmbeddedStrings.ReadString(69702);
                            }
                        }
                    }
                }
            }
        }
    }
}

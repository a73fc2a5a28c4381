/*
 * Applies reply strings to the form's controls, one handler per reply kind. Each handler first
 * checks InvokeRequired and, when called off the UI thread, re-enters itself through Invoke with
 * the same response. On the UI thread it reads fixed character positions of the response, or the
 * whole string, and compares them with strings from EmbeddedStrings.ReadString. The matches choose
 * colours, flat styles, checked states, slider values and texts. Handlers share the form fields
 * ActiveMode, IsActive, activeColor and inactiveColor. Those guarded by IsActive do nothing at all
 * while it is false.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        // Thread Safe function to adjust controls based on a status reply
        private void ApplyStatusReport(string response)
        {
            // Invoke blocks the caller until the UI thread has run the re-entered call, and there
            // InvokeRequired is false, so that call takes the else branch; every handler below
            // uses this same two-pass pattern.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ApplyStatusReport), new object[] { response });
            }
            else
            {
                // While either of these buttons shows the active colour, the reply is ignored
                // apart from unchecking DcsCheckBox, so none of the sliders or labels below
                // change.
                if (ShareButton2.ForeColor == activeColor ||
                         ToneButton11.ForeColor == activeColor)
                {
                    DcsCheckBox.Checked = false;
                }

                else
                {
                    // Any exception from a short response, a non-numeric field or a rejected
                    // slider value is swallowed, leaving whatever was already assigned before the
                    // failure in place.
                    try
                    {
                        // The character at index 3 picks one of four branches; a value matching
                        // none of them changes nothing, and a response shorter than four
                        // characters throws into the catch.
                        String sq = response.Substring(3, 1);

                        if (sq == EmbeddedStrings.ReadString(23807))
                        {
                            // Index 7 needs a response of at least eight characters; in this
                            // branch a character matching neither tested value leaves all controls
                            // as they were.
                            if (response.Substring(7, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                DcsCheckBox.Checked = false;
                                ColorSlider16.Enabled = false;
                                // The label is cleared only when the slider is disabled; the
                                // enabling branch below keeps the label's current text.
                                ViewLabel3.Text = "";
                                // The shared lastResponse field records which of the two outcomes
                                // was last applied; the other branches of sq leave it untouched.
                                lastResponse = EmbeddedStrings.ReadString(11053);
                            }
                            else if (response.Substring(7, 1) == EmbeddedStrings.ReadString(17677))
                            {
                                DcsCheckBox.Checked = true;
                                ColorSlider16.Enabled = true;
                                lastResponse = EmbeddedStrings.ReadString(69707);
                            }
                        }
                        else if (sq == EmbeddedStrings.ReadString(17677))
                        {
                            // The slider is enabled before the parse, so a malformed number still
                            // leaves it enabled, holding its old value.
                            ColorSlider16.Enabled = true;
                            // Four characters from index 4 become the slider value, for example
                            // "0040" gives 40.
                            ColorSlider16.Value = System.Convert.ToInt32(response.Substring(4, 4));
                            // The text is built from the slider's Value after assignment, so it
                            // shows whatever the slider actually holds.
                            ViewLabel3.Text = System.Convert.ToString(ColorSlider16.Value) + EmbeddedStrings.ReadString(69702);
                        }
                        else if (sq == EmbeddedStrings.ReadString(17654))
                        {
                            // Unlike the branch at index 3 above, any character here other than
                            // the first value enables the slider and checks the box.
                            if (response.Substring(7, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                ColorSlider21.Enabled = false;
                                ViewCheckBox.Checked = false;
                                ViewLabel9.Text = "";

                            }
                            else
                            {
                                ColorSlider21.Enabled = true;
                                ViewCheckBox.Checked = true;

                            }
                        }
                        else if (sq == EmbeddedStrings.ReadString(17680))
                        {
                            // The four-digit field is offset by 25 before use, for example "0030"
                            // gives a slider value of 5.
                            ColorSlider21.Value = System.Convert.ToInt32(response.Substring(4, 4)) - 25;

                            // The shown figure is the slider value scaled by DigitCount, so with a
                            // value of 5 and a DigitCount of 2 the label starts with "10".
                            ViewLabel9.Text = System.Convert.ToString(ColorSlider21.Value * DigitCount) + EmbeddedStrings.ReadString(69702);
                        }
                    }
                    catch (Exception) { }
                }
            }
        }
        // Clears the secondary display and disables its controls
        private void ClearSecondaryDisplay(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ClearSecondaryDisplay), new object[] { response });
            }
            else
            {
                // Resets the same three controls that the disabling case of ApplyStatusReport
                // resets, without reading the response.
                ViewLabel9.Text = "";
                ColorSlider21.Enabled = false;
                ViewCheckBox.Checked = false;
            }
        }
        private void SetIndicatorStyle(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetIndicatorStyle), new object[] { response });
            }
            else
            {
                // Index 2 needs at least three characters and there is no try here, so a shorter
                // response throws out of the method; any character other than the matched one
                // counts as active.
                if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                {
                    RestartButton.ForeColor = inactiveColor;
                    RestartButton.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    RestartButton.ForeColor = activeColor;
                    RestartButton.FlatStyle = FlatStyle.Standard;
                }
            }
        }
        private void ShowModePanel(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ShowModePanel), new object[] { response });
            }
            else
            {
                // The same six codes map to panels differently depending on whether ActiveMode
                // equals this value, so both tables must be kept in step when a panel is added.
                if (ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                    // A character matching none of the six codes leaves every panel and menu check
                    // as it was.
                    string filter = response.Substring(2, 1);

                    if (filter == EmbeddedStrings.ReadString(23807))
                    {
                            // Each branch brings one panel to the front and checks exactly one of
                            // the six menu items, clearing the other five, so the items behave as
                            // a radio group tied to the panels.
                            GaugePanel1.BringToFront();
                            LogExportItem.Checked = false;
                            LogSearchItem.Checked = true;
                            ViewMenuItem.Checked = false;
                            LogClearItem.Checked = false;
                            LogFilterItem.Checked = false;
                            FileMenuItem.Checked = false;
                    }
                    else if (filter == EmbeddedStrings.ReadString(17677))
                    {
                            GaugePanel5.BringToFront();
                            LogExportItem.Checked = true;
                            LogSearchItem.Checked = false;
                            ViewMenuItem.Checked = false;
                            LogClearItem.Checked = false;
                            LogFilterItem.Checked = false;
                            FileMenuItem.Checked = false;
                    }
                    else if (filter == EmbeddedStrings.ReadString(17654))
                    {
                            GaugePanel3.BringToFront();
                            LogExportItem.Checked = false;
                            LogSearchItem.Checked = false;
                            ViewMenuItem.Checked = false;
                            LogClearItem.Checked = true;
                            LogFilterItem.Checked = false;
                            FileMenuItem.Checked = false;
                    }
                    else if (filter == EmbeddedStrings.ReadString(17680))
                    {
                            GaugePanel4.BringToFront();
                            LogExportItem.Checked = false;
                            LogSearchItem.Checked = false;
                            ViewMenuItem.Checked = false;
                            LogClearItem.Checked = false;
                            LogFilterItem.Checked = true;
                            FileMenuItem.Checked = false;
                    }
                    else if (filter == EmbeddedStrings.ReadString(23810))
                    {
                            TrendPanel.BringToFront();
                            LogExportItem.Checked = false;
                            LogSearchItem.Checked = false;
                            ViewMenuItem.Checked = true;
                            LogClearItem.Checked = false;
                            LogFilterItem.Checked = false;
                            FileMenuItem.Checked = false;
                    }
                    else if (filter == EmbeddedStrings.ReadString(23813))
                    {
                            GaugePanel2.BringToFront();
                            LogExportItem.Checked = false;
                            LogSearchItem.Checked = false;
                            ViewMenuItem.Checked = false;
                            LogClearItem.Checked = false;
                            LogFilterItem.Checked = false;
                            FileMenuItem.Checked = true;
                    }
                }
                else 
                {
                    // In this mode the codes are shifted, for example the code that shows
                    // GaugePanel1 above shows GaugePanel3 here; only the code read from 23810
                    // selects the same panel in both tables.
                    string filter = response.Substring(2, 1);

                    if (filter == EmbeddedStrings.ReadString(17677))
                    {
                            GaugePanel1.BringToFront();
                            LogExportItem.Checked = false;
                            LogSearchItem.Checked = true;
                            ViewMenuItem.Checked = false;
                            LogClearItem.Checked = false;
                            LogFilterItem.Checked = false;
                            FileMenuItem.Checked = false;
                    }
                    else if (filter == EmbeddedStrings.ReadString(17654))
                    {
                            GaugePanel5.BringToFront();
                            LogExportItem.Checked = true;
                            LogSearchItem.Checked = false;
                            ViewMenuItem.Checked = false;
                            LogClearItem.Checked = false;
                            LogFilterItem.Checked = false;
                            FileMenuItem.Checked = false;
                    }
                    else if (filter == EmbeddedStrings.ReadString(23807))
                    {
                            GaugePanel3.BringToFront();
                            LogExportItem.Checked = false;
                            LogSearchItem.Checked = false;
                            ViewMenuItem.Checked = false;
                            LogClearItem.Checked = true;
                            LogFilterItem.Checked = false;
                            FileMenuItem.Checked = false;
                    }
                    else if (filter == EmbeddedStrings.ReadString(23813))
                    {
                            GaugePanel4.BringToFront();
                            LogExportItem.Checked = false;
                            LogSearchItem.Checked = false;
                            ViewMenuItem.Checked = false;
                            LogClearItem.Checked = false;
                            LogFilterItem.Checked = true;
                            FileMenuItem.Checked = false;
                    }
                    else if (filter == EmbeddedStrings.ReadString(23810))
                    {
                            TrendPanel.BringToFront();
                            LogExportItem.Checked = false;
                            LogSearchItem.Checked = false;
                            ViewMenuItem.Checked = true;
                            LogClearItem.Checked = false;
                            LogFilterItem.Checked = false;
                            FileMenuItem.Checked = false;
                    }
                    else if (filter == EmbeddedStrings.ReadString(17680))
                    {
                            GaugePanel2.BringToFront();
                            LogExportItem.Checked = false;
                            LogSearchItem.Checked = false;
                            ViewMenuItem.Checked = false;
                            LogClearItem.Checked = false;
                            LogFilterItem.Checked = false;
                            FileMenuItem.Checked = true;
                    }

                }
            }
        }
        private void SetStatusIndicator(string response)
        {
            // The call is marshalled whenever it arrives off the UI thread, whether or not
            // IsActive is true.
            if (IsActive || this.InvokeRequired)
            {
                if (this.InvokeRequired)
                { this.Invoke(new Action<string>(SetStatusIndicator), new object[] { response }); return; }  //Thread safe
            }

            // The whole response is compared rather than one character, and on the UI thread this
            // runs even while IsActive is false.
            if (response == EmbeddedStrings.ReadString(69716))
            {
                ViewButton3.ForeColor = inactiveColor;
                ViewButton3.FlatStyle = FlatStyle.Popup;

            }
            else
            {
                ViewButton3.ForeColor = activeColor;
                ViewButton3.FlatStyle = FlatStyle.Standard;
            }


        }

        private void UpdateLabelStyle(string response)
        {
            // With IsActive false the call is dropped, even off the UI thread, and the re-entered
            // call checks IsActive again on the UI thread.
            if (IsActive)
                if (this.InvokeRequired)
                { this.Invoke(new Action<string>(UpdateLabelStyle), new object[] { response }); }  //Thread safe
                else
                {
                    // Outside this mode only two replies are recognised and only colour and style
                    // change; the button text is left as it is.
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        if (response == EmbeddedStrings.ReadString(69725))
                        {
                                UpdateButton2.ForeColor = inactiveColor;
                                UpdateButton2.FlatStyle = FlatStyle.Popup;
                        }
                        else if (response == EmbeddedStrings.ReadString(69734))
                        {
                                UpdateButton2.ForeColor = activeColor;
                                UpdateButton2.FlatStyle = FlatStyle.Standard;
                        }
                    }

                    else
                    {
                        // In this mode four replies are recognised and each also sets the button
                        // text; any other reply leaves the button unchanged.
                        if (response == EmbeddedStrings.ReadString(69725))
                        {
                                UpdateButton2.ForeColor = inactiveColor;
                                UpdateButton2.FlatStyle = FlatStyle.Popup;
                                UpdateButton2.Text = EmbeddedStrings.ReadString(69761);
                        }
                        else if (response == EmbeddedStrings.ReadString(69734))
                        {
                                UpdateButton2.ForeColor = activeColor;
                                UpdateButton2.FlatStyle = FlatStyle.Standard;
                                UpdateButton2.Text = EmbeddedStrings.ReadString(69768);
                        }
                        else if (response == EmbeddedStrings.ReadString(69743))
                        {
                                UpdateButton2.ForeColor = activeColor;
                                UpdateButton2.FlatStyle = FlatStyle.Standard;
                                UpdateButton2.Text = EmbeddedStrings.ReadString(69777);
                        }
                        else if (response == EmbeddedStrings.ReadString(69752))
                        {
                                UpdateButton2.ForeColor = activeColor;
                                UpdateButton2.FlatStyle = FlatStyle.Standard;
                                UpdateButton2.Text = EmbeddedStrings.ReadString(69788);
                        }
                    }
                }
           
        }


        private void UpdateStatusLabel2(string response)
        {
            if (this.InvokeRequired)
            { this.Invoke(new Action<string>(UpdateStatusLabel2), new object[] { response }); } //Thread safe
            else
            {
                // Not guarded by IsActive; one exact reply marks the button inactive and any other
                // reply, including an unrecognised one, marks it active.
                if (response == EmbeddedStrings.ReadString(69799))
                {
                    ShareButton.ForeColor = inactiveColor;
                    ShareButton.FlatStyle = FlatStyle.Popup;
                    ShareButton.Text = EmbeddedStrings.ReadString(69810);
                }
                else
                {
                    ShareButton.ForeColor = activeColor;
                    ShareButton.FlatStyle = FlatStyle.Standard;
                    ShareButton.Text = EmbeddedStrings.ReadString(69821);
                }
            }
        }
        private void UpdateCodeLabel(string response)
        {
            // Three exact replies are recognised while IsActive is true; anything else leaves
            // ViewButton1 as it is.
            if (IsActive)
                if (this.InvokeRequired)
                { this.Invoke(new Action<string>(UpdateCodeLabel), new object[] { response }); }  //Thread safe
                else
                {
                    if (response == EmbeddedStrings.ReadString(69830))
                    {
                        ViewButton1.ForeColor = inactiveColor;
                        ViewButton1.FlatStyle = FlatStyle.Popup;
                        ViewButton1.Text = EmbeddedStrings.ReadString(69857);
                    }
                    else if (response == EmbeddedStrings.ReadString(69839))
                    {
                        ViewButton1.ForeColor = activeColor;
                        ViewButton1.FlatStyle = FlatStyle.Standard;
                        ViewButton1.Text = EmbeddedStrings.ReadString(69864);
                    }
                    else if (response == EmbeddedStrings.ReadString(69848))
                    {
                        ViewButton1.ForeColor = activeColor;
                        ViewButton1.FlatStyle = FlatStyle.Standard;
                        ViewButton1.Text = EmbeddedStrings.ReadString(69873);
                    }
                }
        }
        private void SetSliderValue(string response)
        {
            if (IsActive)
                if (this.InvokeRequired)
                { this.Invoke(new Action<string>(SetSliderValue), new object[] { response }); }  //Thread safe
                else
                {
                    try
                    {
                        // Three characters from index 2 are parsed, for example a response ending
                        // "123" after two leading characters gives 123; any failure is swallowed
                        // and the slider keeps its value.
                        ColorSlider4.Value = System.Convert.ToInt32(response.Substring(2, 3));
                    }
                    catch { }
                }
        }
        private void ApplyToggleState(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ApplyToggleState), new object[] { response });
            }
            else
            {

                // Two characters from index 2 select one of four codes; the first two drive
                // EnableCheckBox1 and ColorSlider7 together, the last two drive PauseButton and
                // SettingsLabel5. A response shorter than four characters throws, since there is
                // no try.
                if (response.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                {
                    EnableCheckBox1.Checked = false;
                    ColorSlider7.Enabled = false;
                }
                else if (response.Substring(2, 2) == EmbeddedStrings.ReadString(23438))
                {
                    EnableCheckBox1.Checked = true;
                    ColorSlider7.Enabled = true;
                }
                else if (response.Substring(2,2) == EmbeddedStrings.ReadString(17646))
                {
                    // Hiding SettingsLabel5 goes with the inactive style, and showing it goes with
                    // the active style.
                    PauseButton.ForeColor = inactiveColor;
                    PauseButton.FlatStyle = FlatStyle.Popup;
                    SettingsLabel5.Visible = false;
                }
                else if (response.Substring(2, 2) == EmbeddedStrings.ReadString(23483))
                {
                    PauseButton.ForeColor = activeColor;
                    PauseButton.FlatStyle = FlatStyle.Standard;
                    SettingsLabel5.Visible = true;
                }
            }
        }
        private void UpdateIndicatorForMode(string response)
        {
            if (this.InvokeRequired)
            { this.Invoke(new Action<string>(UpdateIndicatorForMode), new object[] { response }); }  //Thread safe
            else if (ActiveMode == EmbeddedStrings.ReadString(42041) || ActiveMode == EmbeddedStrings.ReadString(42112))
            {
                // The reply is applied only when ActiveMode equals one of the two values tested
                // just above; in any other mode PauseButton is left as it is.
                if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                {
                    PauseButton.ForeColor = inactiveColor;
                    PauseButton.FlatStyle = FlatStyle.Popup;

                }
                else
                {
                    PauseButton.ForeColor = activeColor;
                    PauseButton.FlatStyle = FlatStyle.Standard;
                }
            }

        }
        //Thread safe function to adjust the level slider
        private void SetLevelValue(string response)
        {
            if (this.InvokeRequired)
            {

                this.Invoke(new Action<string>(SetLevelValue), new object[] { response });

            }
            else
            {
                // Outside this mode every reply is parsed as a three-digit level from index 2;
                // with no try, a non-numeric field throws a FormatException out of the method.
                if (ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                    ColorSlider7.Value = System.Convert.ToInt32(response.Substring(2, 3));// convert the level to an integer to use as the value of the slider
                }

                else
                {

                    // In this mode one exact three-character value unchecks EnableCheckBox1
                    // instead of being parsed, and ColorSlider7 keeps its previous value.
                    if (response.Substring(2, 3) == EmbeddedStrings.ReadString(53708))
                    {
                        EnableCheckBox1.Checked = false;
                    }
                    else ColorSlider7.Value = System.Convert.ToInt32(response.Substring(2, 3));// convert the level to an integer to use as the value of the slider
                }

            }
        }
        private void ApplyMemoryChannel(string response)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                { this.Invoke(new Action<string>(ApplyMemoryChannel), new object[] { response }); }  //Thread safe
                else if (ElmeLix.Properties.Settings.Default.ConnectionType != EmbeddedStrings.ReadString(51021))
                {
                    // Updates happen only while IsActive is true and the configured connection
                    // type differs from the tested value; replies of any other length are ignored.
                    if (response.Length == 6)  //In case we got another error message
                    {
                        // Only a reply whose character at index 2 matches is applied; otherwise
                        // the slider is left unchanged.
                        if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            // The last three characters become the channel number, for example a
                            // six-character reply ending "045" sets the slider to 45; reassigning
                            // response affects only this local copy.
                            response = response.Substring(3, 3);
                            ColorSlider1.Value = System.Convert.ToInt32(response);
                        }

                    }
                }
            }


        }



    }
}

using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Shows ToggleButton as inactive (inactiveColor, Popup style) when the third character of
        /// the reply (index 2) is "1", and as active for any other character. For example, "AB1;"
        /// gives inactive and "AB0;" gives active. A reply shorter than three characters makes
        /// Substring throw ArgumentOutOfRangeException.
        /// </summary>
        void UpdateModeButton(string response)
        {
            // Invoke is synchronous, so the calling thread waits until the UI thread has run the
            // re-entrant call. The return then keeps the body from running a second time on the
            // calling thread.
            if (this.InvokeRequired) { this.Invoke(new Action<string>(UpdateModeButton), new object[] { response }); return; }

            if (response.Substring(2, 1) == "1")
            {
                ToggleButton.ForeColor = inactiveColor;
                ToggleButton.FlatStyle = FlatStyle.Popup;
            }

            else
            {
                ToggleButton.ForeColor = activeColor;
                ToggleButton.FlatStyle = FlatStyle.Standard;
            }
        }
        /// <summary>
        /// Brings one of six panels to the front and checks the one matching menu item, chosen by
        /// the character at index 2. The digit-to-panel mapping depends on CurrentMode. In mode "c"
        /// every digit is one higher, so "0" outside "c" and "1" in "c" both select gaugePanel. A
        /// digit with no case leaves the panels and menu checks as they were.
        /// </summary>
        void UpdatePanelSelection(string response)
        {
            if (this.InvokeRequired) { this.Invoke(new Action<string>(UpdatePanelSelection), new object[] { response });return;}

            // Mapping outside mode "c": 0 gauge, 1 outputAction, 2 inputGroup, 3 panelE, 4
            // inputFooter, 5 output.
            if (CurrentMode != "c")
            {
                switch (response.Substring(2, 1))
                {
                    // Each case writes all six Checked flags so that exactly one item stays
                    // checked. The pairs are gaugePanel/deleteMenuItem, outputPanel/copyMenuItem,
                    // outputActionPanel/cutMenuItem, inputGroupPanel/menuItemD, panelE/menuItemE
                    // and inputFooterPanel/menuItemF. A new panel needs its item cleared in every
                    // case of both switches.
                    case "0":
                        gaugePanel.BringToFront();
                        copyMenuItem.Checked = false;
                        deleteMenuItem.Checked = true;
                        menuItemE.Checked = false;
                        cutMenuItem.Checked = false;
                        menuItemD.Checked = false;
                        menuItemF.Checked = false;
                        break;

                    case "5":
                        outputPanel.BringToFront();
                        copyMenuItem.Checked = true;
                        deleteMenuItem.Checked = false;
                        menuItemE.Checked = false;
                        cutMenuItem.Checked = false;
                        menuItemD.Checked = false;
                        menuItemF.Checked = false;
                        break;

                    case "1":
                        outputActionPanel.BringToFront();
                        copyMenuItem.Checked = false;
                        deleteMenuItem.Checked = false;
                        menuItemE.Checked = false;
                        cutMenuItem.Checked = true;
                        menuItemD.Checked = false;
                        menuItemF.Checked = false;
                        break;

                    case "2":
                        inputGroupPanel.BringToFront();
                        copyMenuItem.Checked = false;
                        deleteMenuItem.Checked = false;
                        menuItemE.Checked = false;
                        cutMenuItem.Checked = false;
                        menuItemD.Checked = true;
                        menuItemF.Checked = false;
                        break;

                    case "3":
                        panelE.BringToFront();
                        copyMenuItem.Checked = false;
                        deleteMenuItem.Checked = false;
                        menuItemE.Checked = true;
                        cutMenuItem.Checked = false;
                        menuItemD.Checked = false;
                        menuItemF.Checked = false;
                        break;

                    case "4":
                        inputFooterPanel.BringToFront();
                        copyMenuItem.Checked = false;
                        deleteMenuItem.Checked = false;
                        menuItemE.Checked = false;
                        cutMenuItem.Checked = false;
                        menuItemD.Checked = false;
                        menuItemF.Checked = true;
                        break;
                }
            }

            else {
                // Mapping in mode "c": 1 gauge, 2 outputAction, 3 inputGroup, 4 panelE, 5
                // inputFooter, 6 output. Here "0" matches no case and changes nothing.
                switch (response.Substring(2, 1))
                {
                    case "1":
                        gaugePanel.BringToFront();
                        copyMenuItem.Checked = false;
                        deleteMenuItem.Checked = true;
                        menuItemE.Checked = false;
                        cutMenuItem.Checked = false;
                        menuItemD.Checked = false;
                        menuItemF.Checked = false;
                        break;

                    case "6":
                        outputPanel.BringToFront();
                        copyMenuItem.Checked = true;
                        deleteMenuItem.Checked = false;
                        menuItemE.Checked = false;
                        cutMenuItem.Checked = false;
                        menuItemD.Checked = false;
                        menuItemF.Checked = false;
                        break;

                    case "2":
                        outputActionPanel.BringToFront();
                        copyMenuItem.Checked = false;
                        deleteMenuItem.Checked = false;
                        menuItemE.Checked = false;
                        cutMenuItem.Checked = true;
                        menuItemD.Checked = false;
                        menuItemF.Checked = false;
                        break;

                    case "3":
                        inputGroupPanel.BringToFront();
                        copyMenuItem.Checked = false;
                        deleteMenuItem.Checked = false;
                        menuItemE.Checked = false;
                        cutMenuItem.Checked = false;
                        menuItemD.Checked = true;
                        menuItemF.Checked = false;
                        break;

                    case "4":
                        panelE.BringToFront();
                        copyMenuItem.Checked = false;
                        deleteMenuItem.Checked = false;
                        menuItemE.Checked = true;
                        cutMenuItem.Checked = false;
                        menuItemD.Checked = false;
                        menuItemF.Checked = false;
                        break;

                    case "5":
                        inputFooterPanel.BringToFront();
                        copyMenuItem.Checked = false;
                        deleteMenuItem.Checked = false;
                        menuItemE.Checked = false;
                        cutMenuItem.Checked = false;
                        menuItemD.Checked = false;
                        menuItemF.Checked = true;
                        break;
                }
            }
        }
        void UpdateOptionButton(string response)
        {
            // Marshalling happens whatever IsActive is, so the body always runs on the UI thread.
            if (IsActive || this.InvokeRequired)
            {
                if (this.InvokeRequired) { this.Invoke(new Action<string>(UpdateOptionButton), new object[] { response }); return; }
            }

            // The whole reply is compared, not one character, so only the exact string "1" gives
            // the inactive look. A reply such as "1;" falls to the active branch.
            if (response == "1")
            {
                narrowButton.ForeColor = inactiveColor;
                narrowButton.FlatStyle = FlatStyle.Popup;
            }

            else
            {
                narrowButton.ForeColor = activeColor;
                narrowButton.FlatStyle = FlatStyle.Standard;
            }
        }
        /// <summary>
        /// Returns before marshalling when IsActive is false, so the update is dropped without any
        /// Invoke call. The whole reply selects the case. Outside mode "c" only "0" and "1" are
        /// recognised and the button text is left alone. As a result, a text set while in mode "c"
        /// stays after CurrentMode changes.
        /// </summary>
        void UpdateMainStatus(string response)
        {
            if (!IsActive) { return; }

            if (this.InvokeRequired) { this.Invoke(new Action<string>(UpdateMainStatus), new object[] { response }); return; }

            if (CurrentMode != "c")
            {
                switch (response)
                {
                    case "0":
                        mainStatusButton.ForeColor = inactiveColor;
                        mainStatusButton.FlatStyle = FlatStyle.Popup;
                        break;

                    case "1":
                        mainStatusButton.ForeColor = activeColor;
                        mainStatusButton.FlatStyle = FlatStyle.Standard;
                        break;
                }
            }

            else
            {
                // In mode "c" the reply also sets the button text. Only "0" gets the inactive
                // style; "1" to "3" are active with different labels. Any other value leaves the
                // button unchanged.
                switch (response)
                {
                    case "0":
                        mainStatusButton.ForeColor = inactiveColor;
                        mainStatusButton.FlatStyle = FlatStyle.Popup;
                        mainStatusButton.Text = "C";
                        break;

                    case "1":
                        mainStatusButton.ForeColor = activeColor;
                        mainStatusButton.FlatStyle = FlatStyle.Standard;
                        mainStatusButton.Text = "CW";
                        break;

                    case "2":
                        mainStatusButton.ForeColor = activeColor;
                        mainStatusButton.FlatStyle = FlatStyle.Standard;
                        mainStatusButton.Text = "FM";
                        break;

                    case "3":
                        mainStatusButton.ForeColor = activeColor;
                        mainStatusButton.FlatStyle = FlatStyle.Standard;
                        mainStatusButton.Text = "FMN";
                        break;
                }
            }
        }
        void UpdateStatusButton(string response)
        {
            if (this.InvokeRequired) { this.Invoke(new Action<string>(UpdateStatusButton), new object[] { response }); return; }

            // The whole reply must equal "1" for the inactive style and the "NOTCH IN" label.
            // Every other value, including "0" or an empty string, restores the active style and
            // "NOTCH".
            if (response == "1")
            {
                SessionRenameButton.ForeColor = inactiveColor;
                SessionRenameButton.FlatStyle = FlatStyle.Popup;
                SessionRenameButton.Text = "NOTCH IN";
            }

            else {SessionRenameButton.ForeColor = activeColor;
                SessionRenameButton.FlatStyle = FlatStyle.Standard;
                SessionRenameButton.Text = "NOTCH";}
        }
        /// <summary>
        /// Skipped entirely while IsActive is false. Only "0" uses the inactive style; "1" and "2"
        /// are active with their own labels. Values outside "0" to "2" leave the button unchanged.
        /// </summary>
        void UpdateSecondaryStatus(string response)
        {
            if (!IsActive) { return; }
            
            if (this.InvokeRequired) { this.Invoke(new Action<string>(UpdateSecondaryStatus), new object[] { response }); return; }

            switch (response)
            {
                case "0":
                    secondaryStatusButton.ForeColor = inactiveColor;
                    secondaryStatusButton.FlatStyle = FlatStyle.Popup;
                    secondaryStatusButton.Text = "NB 1";
                    break;

                case "1":
                    secondaryStatusButton.ForeColor = activeColor;
                    secondaryStatusButton.FlatStyle = FlatStyle.Standard;
                    secondaryStatusButton.Text = "NB 2";
                    break;

                case "2":
                    secondaryStatusButton.ForeColor = activeColor;
                    secondaryStatusButton.FlatStyle = FlatStyle.Standard;
                    secondaryStatusButton.Text = "NB";
                    break;
            }
        }
        /// <summary>
        /// Skipped while IsActive is false. Reads three digits starting at index 2 as the slider
        /// value; for example "AB050" gives 50.
        /// </summary>
        void UpdateLevelSlider(string response)
        {
            if (!IsActive) { return; }
            
            if (this.InvokeRequired) { this.Invoke(new Action<string>(UpdateLevelSlider), new object[] { response }); return; }

            // The empty catch swallows any exception from Substring, Convert.ToInt32 or the Value
            // setter, such as a short reply, non-digits or a number outside the slider's range.
            // The slider then simply keeps its previous value.
            try {RequestPowerSlider.Value = Convert.ToInt32(response.Substring(2, 3));} catch {}
        }
        /// <summary>
        /// Reads the two characters at index 2 and 3. "00" and "01" uncheck or check
        /// autoScrollCheckBox and disable or enable SpeedSlider together. "10" and "11" set
        /// diagnosticsClearButton to the inactive or active style. Any other pair does nothing. A
        /// reply shorter than four characters throws from Substring.
        /// </summary>
        void UpdateEnableState(string response)
        {
            if (this.InvokeRequired) { this.Invoke(new Action<string>(UpdateEnableState), new object[] { response }); return; }

            if (response.Substring(2, 2) == "00") { autoScrollCheckBox.Checked = false; SpeedSlider.Enabled = false; }

            else if (response.Substring(2, 2) == "01") { autoScrollCheckBox.Checked = true; SpeedSlider.Enabled = true; }

            else if (response.Substring(2, 2) == "10") { diagnosticsClearButton.ForeColor = inactiveColor; diagnosticsClearButton.FlatStyle = FlatStyle.Popup; }

            else if (response.Substring(2, 2) == "11") { diagnosticsClearButton.ForeColor = activeColor; diagnosticsClearButton.FlatStyle = FlatStyle.Standard; }

        }
        /// <summary>
        /// Acts only when CurrentMode is "8" or "9". It reads index 3, not index 2, and shows
        /// diagnosticsClearButton as inactive on "1" and active otherwise. UpdateEnableState also
        /// styles this button, so whichever reply is handled last decides its look.
        /// </summary>
        void UpdateToggleButton(string response)
        {
            if (this.InvokeRequired) { this.Invoke(new Action<string>(UpdateToggleButton), new object[] { response }); return; }

            if (CurrentMode == "8" || CurrentMode == "9")
            {
                if (response.Substring(3, 1) == "1")
                {
                    diagnosticsClearButton.ForeColor = inactiveColor;
                    diagnosticsClearButton.FlatStyle = FlatStyle.Popup;
                }

                else {diagnosticsClearButton.ForeColor = activeColor;
                        diagnosticsClearButton.FlatStyle = FlatStyle.Standard;}
            }
        }
        /// <summary>
        /// Reads three digits at index 2 into SpeedSlider. There is no try block here, so
        /// non-digits or a value outside the slider range throw. When the call was marshalled,
        /// Invoke raises that exception on the calling thread.
        /// </summary>
        void UpdateCenterSlider(string response)
        {
            if (this.InvokeRequired) { this.Invoke(new Action<string>(UpdateCenterSlider), new object[] { response });return;}

            if (CurrentMode != "c")
            {
                SpeedSlider.Value = Convert.ToInt32(response.Substring(2, 3));
            }

            else
            {
                // In mode "c" the value "000" only unchecks autoScrollCheckBox and leaves
                // SpeedSlider at its current value. Any other three characters are written to the
                // slider as a number.
                if (response.Substring(2, 3) == "000") {autoScrollCheckBox.Checked=false;}
                else{SpeedSlider.Value = Convert.ToInt32(response.Substring(2, 3));}
            }
        }

        /// <summary>
        /// Skipped while IsActive is false, and also when the ConnectionType setting equals the one
        /// value named here. Otherwise the reply must be exactly six characters long with "1" at
        /// index 2. Its last three digits then set AudioSlider; for example "AB1123" gives 123. Any
        /// other length, such as a seven-character reply, is ignored.
        /// </summary>
        void UpdateRightSlider2(string response)
        {
            if (!IsActive) { return; }
            
            if (this.InvokeRequired) {this.Invoke(new Action<string>(UpdateRightSlider2), new object[] { response });return;}

            if (ElmeLix.Properties.Settings.Default.ConnectionType != "FT-891")
            {
                if (response.Length == 6)
                {
                    if (response.Substring(2, 1) == "1")
                    {
                        response = response.Substring(3, 3);
                        AudioSlider.Value = Convert.ToInt32(response);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same layout as UpdateRightSlider2: "1" at index 2, then three digits at index 3
        /// to 5 give the RfGainSlider value. There is no length check, so a reply shorter than six
        /// characters throws from Substring.
        /// </summary>
        void UpdateLeftSlider(string response)
        {
            if (!IsActive) { return; }
                       
            // Here an if/else replaces the early return used elsewhere, which has the same effect:
            // the body runs only on the UI thread.
            if (this.InvokeRequired) {this.Invoke(new Action<string>(UpdateLeftSlider), new object[] { response });}

            else
            {
                if (response.Substring(2, 1) == "1")
                {
                    response = response.Substring(3, 3);
                    RfGainSlider.Value = Convert.ToInt32(response);
                }
            }
        }

        /// <summary>
        /// The offset does not come from the reply but from the ifGeneralInfo field: five
        /// characters starting at index 14. That field must already hold a string of at least 19
        /// characters, or Substring throws. Convert.ToInt32 accepts a leading sign, so "+0150"
        /// gives 150 and "-0020" gives -20. That one number goes to clarifierSlider, the
        /// clarifierOffsetValue field and ReadingTextBox. The on/off flag is read from index 2 of
        /// the reply outside mode "c" and from index 5 in mode "c".
        /// </summary>
        void UpdateClarifier(string response)
        {
            if (this.InvokeRequired) {this.Invoke(new Action<string>(UpdateClarifier), new object[] { response });return;}

            if (CurrentMode != "c")
            {
                string textBoxvalue = ifGeneralInfo.Substring(14, 5);
                int value = Convert.ToInt32(textBoxvalue);
                clarifierSlider.Value = value;
                clarifierOffsetValue = value;
                ReadingTextBox.Text = Convert.ToString(value);
                // "1" shows the button inactive and hides clarifierLabel. Any other character
                // shows it active, shows the label and always re-enables the slider.
                if (response.Substring(2, 1) == "1")
                {
                    clarifierButton.ForeColor = inactiveColor;
                    clarifierButton.FlatStyle = FlatStyle.Popup;
                    clarifierLabel.Visible = false;
                    // The slider is disabled only when xtClarifierStatus is not "1". When
                    // xtClarifierStatus is "1", the slider stays enabled even though the button is
                    // shown inactive.
                    if (xtClarifierStatus != "1")  {clarifierSlider.Enabled = false;}

                }

                else
                {
                    clarifierButton.ForeColor = activeColor;
                    clarifierButton.FlatStyle = FlatStyle.Standard;
                    clarifierLabel.Visible = true;
                    clarifierSlider.Enabled = true;
                }
            }

            else
            {
                string textBoxvalue = ifGeneralInfo.Substring(14, 5);
                int value = Convert.ToInt32(textBoxvalue);
                clarifierSlider.Value = value;
                clarifierOffsetValue = value;
                ReadingTextBox.Text = Convert.ToString(value);
                // In mode "c" the flag sits at index 5 rather than index 2. Apart from that, this
                // branch repeats the one above, including the xtClarifierStatus rule for disabling
                // the slider.
                if (response.Substring(5, 1) == "1")
                {
                    clarifierButton.ForeColor = inactiveColor;
                    clarifierButton.FlatStyle = FlatStyle.Popup;
                    clarifierLabel.Visible = false;
                    if (xtClarifierStatus != "1") { clarifierSlider.Enabled = false; }

                }

                else
                {
                    clarifierButton.ForeColor = activeColor;
                    clarifierButton.FlatStyle = FlatStyle.Standard;
                    clarifierLabel.Visible = true;
                    clarifierSlider.Enabled = true;
                }
            }
        }
    }
}

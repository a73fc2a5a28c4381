/*
 * Filters incoming JSON messages with a set of toggle buttons and appends the accepted ones as
 * rows to a capped log table shown in a grid. RefreshLogEntries reads the filter state from
 * connectionTemplate and the button colors, and passes latestMessage through ExtractFieldValue,
 * which looks up a tag in accountInfo. AppendLogEntry then runs on the UI thread, trims the
 * message text, maps the tag through four checkboxes and adds a row unless the tag is empty, null
 * or one of three unmapped raw values. OnCellFormatting colors each row by its mapped tag. The
 * toggle and reset handlers set the button colors and connectionTemplate that RefreshLogEntries
 * reads on its next call.
 */
namespace RadioControl {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;
    
    
    /// <summary>
    /// A partial class
    /// </summary>
    public partial class MainForm2 : System.Windows.Forms.Form, ICommandEncoder {
        /// <summary>
        /// Decides whether latestMessage reaches the log. A button counts as selected whenever its
        /// ForeColor is not idleColor, and each check below is independent, so the message is
        /// forwarded once for each selected button whose string equals messagePayload.
        /// </summary>
        private void RefreshLogEntries() {
            // connectionTemplate equals this value only after OnResetFilterClick, so the else
            // branch forwards every message unfiltered. Any toggle handler moves it off this value
            // and turns filtering on.
            if ((this.connectionTemplate != EmbeddedStrings.ReadString(15125))) {
                if (((this.band160mButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17599)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                if (((this.band80mButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17606)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                if (((this.band60mButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17611)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                if (((this.band40mButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17616)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                if (((this.band30mButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17621)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                if (((this.band20mButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17626)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                // addButton takes part in the chain like the band buttons. ToggleSeventhFilter
                // sets its selection color and stores the same string tested here.
                if (((this.addButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17631)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                if (((this.band15mButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17636)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                if (((this.band12mButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17641)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                if (((this.band10mButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17646)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                if (((this.band6mButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17651)))) {
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
                // The VHF check matches one string but swaps messagePayload for another before the
                // lookup. The new value stays in the field, so later calls see the swapped
                // payload. AppendLogEntry makes the same swap on a message field.
                if (((this.bandVhfButton.ForeColor != this.idleColor) 
                            && (this.messagePayload == EmbeddedStrings.ReadString(17654)))) {
                    this.messagePayload = EmbeddedStrings.ReadString(17666);
                    this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
                }
            }
            else {
                this.ExtractFieldValue(latestMessage, accountInfo, this.lastCommand, this.messagePayload);
            }
        }
        
        /// <summary>
        /// Reads lookup[command][payload] as a string tag. A null lookup, a missing command key
        /// (which yields a null token that then throws when indexed) or a value that won't cast to
        /// string all end in the catch. In that case the tag is null, which AppendLogEntry handles
        /// as its own category. The message is passed on unchanged.
        /// </summary>
        private void ExtractFieldValue(Newtonsoft.Json.Linq.JObject message, Newtonsoft.Json.Linq.JObject lookup, string command, string payload) {
            string value;
            try {
                value = ((string)(lookup[command][((object)(payload))]));
            }
            catch {
                value = null;
            }
            this.AppendLogEntry(message, value);
        }
        
        private void AppendLogEntry(Newtonsoft.Json.Linq.JObject message, string tag) {
            // Off the UI thread, the method calls itself again through the synchronous Invoke with
            // the same arguments. The body therefore only touches LogTable and dataGrid on the
            // thread that owns them.
            if (this.InvokeRequired) {
                object[] arguments = new object[] {
                        message,
                        tag};
                this.Invoke(new System.Action<Newtonsoft.Json.Linq.JObject, string>(this.AppendLogEntry), arguments);
            }
            else {
                // Every failure below, such as a missing JSON field, is swallowed, and that
                // message is dropped from the table without notice.
                try {
                    string text = ((string)(message[EmbeddedStrings.ReadString(15215)]));
                    // The cut point is the first index of clusterMode at or after the marker that
                    // was tested. If clusterMode is not present there, the text is kept whole.
                    int markerIndex = text.IndexOf(EmbeddedStrings.ReadString(17671));
                    if ((markerIndex != -1)) {
                        int cutIndex = text.IndexOf(this.clusterMode, markerIndex);
                        if ((cutIndex != -1)) {
                            text = text.Substring(0, cutIndex);
                        }
                        System.Text.StringBuilder builder = new System.Text.StringBuilder(text);
                        // This replacement runs whenever the marker was found, even if no cut was
                        // made. It rewrites every remaining occurrence of the marker. Example:
                        // marker at index 5 and clusterMode at index 12 in a 30-character text
                        // keep indices 0 to 11, then the marker is replaced.
                        builder = builder.Replace(EmbeddedStrings.ReadString(17671), EmbeddedStrings.ReadString(17674));
                        text = builder.ToString();
                    }
                    // Each of the four tag categories turns into its display value only while its
                    // checkbox is checked. An unchecked box leaves the tag null or raw, and the
                    // test before the row add then rejects it, which hides that category. A tag
                    // matching none of these branches is kept as is and is logged.
                    if ((tag == null)) {
                        if (this.EnableAlertsCheckBox.Checked) {
                            tag = EmbeddedStrings.ReadString(17683);
                        }
                    }
                    else if ((tag == EmbeddedStrings.ReadString(17677))) {
                        if (this.ConfirmedCheckBox.Checked) {
                            tag = EmbeddedStrings.ReadString(13620);
                        }
                    }
                    else if ((tag == EmbeddedStrings.ReadString(17654))) {
                        if (this.ShowLogCheckBox.Checked) {
                            tag = EmbeddedStrings.ReadString(13668);
                        }
                    }
                    else if ((tag == EmbeddedStrings.ReadString(17680))) {
                        if (this.AutoConnectCheckBox.Checked) {
                            tag = EmbeddedStrings.ReadString(13568);
                        }
                    }
                    // Convert.ToString turns a missing id token into an empty string rather than
                    // null. The id only decides whether the callsign column gets the fixed string
                    // or stays empty.
                    string id = System.Convert.ToString(message[EmbeddedStrings.ReadString(15151)]);
                    string callsign;
                    if (this.callsignList.ContainsKey(id)) {
                        callsign = EmbeddedStrings.ReadString(15237);
                        callsign = (callsign ?? "");
                    }
                    else {
                        callsign = "";
                    }
                    // This writes into the caller's JObject itself, so the swapped value is what
                    // goes into column 4. If the field is absent, ToString on the null token
                    // throws and the message is dropped by the catch.
                    if ((message[EmbeddedStrings.ReadString(17520)].ToString() == EmbeddedStrings.ReadString(17654))) {
                        message[EmbeddedStrings.ReadString(17520)] = EmbeddedStrings.ReadString(17666);
                    }
                    // Only mapped tags pass here. Null, the empty string and the three raw values
                    // that stayed unmapped because their checkbox was unchecked are all kept out
                    // of the table.
                    if ((((((tag != "") 
                                && (tag != EmbeddedStrings.ReadString(17677))) 
                                && (tag != EmbeddedStrings.ReadString(17654))) 
                                && (tag != EmbeddedStrings.ReadString(17680))) 
                                && (tag != null))) {
                        // The values must follow LogTable's column order: id, four message fields,
                        // trimmed text, tag at index 7, callsign at index 8. OnCellFormatting
                        // reads the tag from cell 7, so reordering these breaks the row colors.
                        System.Data.DataRow row = LogTable.Rows.Add(new object[] {
                                    message[EmbeddedStrings.ReadString(15151)],
                                    message[EmbeddedStrings.ReadString(15160)],
                                    message[EmbeddedStrings.ReadString(15175)],
                                    message[EmbeddedStrings.ReadString(15190)],
                                    message[EmbeddedStrings.ReadString(17520)],
                                    message[EmbeddedStrings.ReadString(17690)],
                                    text,
                                    tag,
                                    callsign});
                        this.RefreshGridView("");
                    }
                    // This runs for every message that gets this far, whether or not a row was
                    // added. When the count is exactly 200, row 0 is deleted. Row 0 is the
                    // earliest appended, because Rows.Add appends at the end.
                    int rowCount = LogTable.Rows.Count;
                    if ((rowCount == 200)) {
                        LogTable.Rows[0].Delete();
                    }
                    // Scrolls the grid back to its first row after each message.
                    this.dataGrid.FirstDisplayedScrollingRowIndex = 0;
                }
                catch {
                }
            }
        }
        
        /// <summary>
        /// Marshals to the UI thread the same way AppendLogEntry does, then calls Update to repaint
        /// the grid's invalidated areas. The string argument is only carried through the Invoke.
        /// </summary>
        private void RefreshGridView(string value) {
            if (this.InvokeRequired) {
                object[] arguments = new object[] {
                        value};
                this.Invoke(new System.Action<string>(this.RefreshGridView), arguments);
            }
            else {
                this.dataGrid.Update();
            }
        }
        
        /// <summary>
        /// Formats the whole row when column 0 is formatted, setting DefaultCellStyle from the tag
        /// in cell 7. Each mapped tag takes the ForeColor of the checkbox that enabled it in
        /// AppendLogEntry. A tag matching none of these leaves the row's style as it was.
        /// </summary>
        private void OnCellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e) {
            if ((e.ColumnIndex == 0)) {
                System.Windows.Forms.DataGridViewRow row = this.dataGrid.Rows[e.RowIndex];
                if ((System.Convert.ToString(row.Cells[7].Value) == EmbeddedStrings.ReadString(17683))) {
                    row.DefaultCellStyle.ForeColor = this.EnableAlertsCheckBox.ForeColor;
                }
                if ((System.Convert.ToString(row.Cells[7].Value) == EmbeddedStrings.ReadString(13668))) {
                    row.DefaultCellStyle.ForeColor = this.ShowLogCheckBox.ForeColor;
                }
                if ((System.Convert.ToString(row.Cells[7].Value) == EmbeddedStrings.ReadString(13620))) {
                    row.DefaultCellStyle.ForeColor = this.ConfirmedCheckBox.ForeColor;
                }
                if ((System.Convert.ToString(row.Cells[7].Value) == EmbeddedStrings.ReadString(13568))) {
                    row.DefaultCellStyle.ForeColor = this.AutoConnectCheckBox.ForeColor;
                }
            }
        }
        
        private void OnDataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e) {
            // Setting ThrowException to false stops the grid from raising an exception for data
            // errors in its cells.
            e.ThrowException = false;
        }
        
        /// <summary>
        /// Puts the filter back to the all-messages state. bandAllButton is shown as selected, and
        /// connectionTemplate gets the exact value RefreshLogEntries tests to skip filtering.
        /// </summary>
        private void OnResetFilterClick(object sender, System.EventArgs e) {
            this.ResetVfoColors();
            this.ResetBandButtons();
            this.bandAllButton.ForeColor = this.SelectedColor;
            this.bandAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.connectionTemplate = EmbeddedStrings.ReadString(15125);
        }
        
        /// <summary>
        /// Each toggle handler deselects bandAllButton and stores its own button's filter string in
        /// connectionTemplate, which switches filtering on. It then flips its button between
        /// selected (SelectedColor, Standard) and idle (idleColor, Popup). The ForeColor is the
        /// selection state that RefreshLogEntries compares. Turning a button off doesn't restore
        /// the unfiltered state; only OnResetFilterClick does.
        /// </summary>
        private void ToggleFirstFilter(object sender, System.EventArgs e) {
            this.ResetVfoColors();
            this.connectionTemplate = EmbeddedStrings.ReadString(17599);
            this.bandAllButton.ForeColor = this.idleColor;
            this.bandAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            if ((this.band160mButton.ForeColor == this.idleColor)) {
                this.band160mButton.ForeColor = this.SelectedColor;
                this.band160mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else {
                this.band160mButton.ForeColor = this.idleColor;
                this.band160mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }
        
        /// <summary>
        /// Same toggle pattern for band80mButton, paired with the second check in
        /// RefreshLogEntries.
        /// </summary>
        private void ToggleSecondFilter(object sender, System.EventArgs e) {
            this.ResetVfoColors();
            this.connectionTemplate = EmbeddedStrings.ReadString(17606);
            this.bandAllButton.ForeColor = this.idleColor;
            this.bandAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            if ((this.band80mButton.ForeColor == this.idleColor)) {
                this.band80mButton.ForeColor = this.SelectedColor;
                this.band80mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else {
                this.band80mButton.ForeColor = this.idleColor;
                this.band80mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }
        
        /// <summary>
        /// Same toggle pattern for band60mButton. The string stored here matches the third check in
        /// RefreshLogEntries.
        /// </summary>
        private void ToggleThirdFilter(object sender, System.EventArgs e) {
            this.ResetVfoColors();
            this.connectionTemplate = EmbeddedStrings.ReadString(17611);
            this.bandAllButton.ForeColor = this.idleColor;
            this.bandAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            if ((this.band60mButton.ForeColor == this.idleColor)) {
                this.band60mButton.ForeColor = this.SelectedColor;
                this.band60mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else {
                this.band60mButton.ForeColor = this.idleColor;
                this.band60mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }
        
        /// <summary>
        /// Same toggle pattern for band40mButton, paired with the fourth check in
        /// RefreshLogEntries.
        /// </summary>
        private void ToggleFourthFilter(object sender, System.EventArgs e) {
            this.ResetVfoColors();
            this.connectionTemplate = EmbeddedStrings.ReadString(17616);
            this.bandAllButton.ForeColor = this.idleColor;
            this.bandAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            if ((this.band40mButton.ForeColor == this.idleColor)) {
                this.band40mButton.ForeColor = this.SelectedColor;
                this.band40mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else {
                this.band40mButton.ForeColor = this.idleColor;
                this.band40mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }
        
        /// <summary>
        /// Same toggle pattern for band30mButton, paired with the fifth check in RefreshLogEntries.
        /// </summary>
        private void ToggleFifthFilter(object sender, System.EventArgs e) {
            this.ResetVfoColors();
            this.connectionTemplate = EmbeddedStrings.ReadString(17621);
            this.bandAllButton.ForeColor = this.idleColor;
            this.bandAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            if ((this.band30mButton.ForeColor == this.idleColor)) {
                this.band30mButton.ForeColor = this.SelectedColor;
                this.band30mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else {
                this.band30mButton.ForeColor = this.idleColor;
                this.band30mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }
        
        /// <summary>
        /// Same toggle pattern for band20mButton, paired with the sixth check in RefreshLogEntries.
        /// </summary>
        private void ToggleSixthFilter(object sender, System.EventArgs e) {
            this.ResetVfoColors();
            this.connectionTemplate = EmbeddedStrings.ReadString(17626);
            this.bandAllButton.ForeColor = this.idleColor;
            this.bandAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            if ((this.band20mButton.ForeColor == this.idleColor)) {
                this.band20mButton.ForeColor = this.SelectedColor;
                this.band20mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else {
                this.band20mButton.ForeColor = this.idleColor;
                this.band20mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }
        
        /// <summary>
        /// Same toggle pattern applied to addButton. Its color is tested in RefreshLogEntries
        /// alongside the band buttons.
        /// </summary>
        private void ToggleSeventhFilter(object sender, System.EventArgs e) {
            this.ResetVfoColors();
            this.connectionTemplate = EmbeddedStrings.ReadString(17631);
            this.bandAllButton.ForeColor = this.idleColor;
            this.bandAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            if ((this.addButton.ForeColor == this.idleColor)) {
                this.addButton.ForeColor = this.SelectedColor;
                this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else {
                this.addButton.ForeColor = this.idleColor;
                this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }
        
        /// <summary>
        /// Same toggle pattern for band15mButton, paired with the eighth check in
        /// RefreshLogEntries.
        /// </summary>
        private void ToggleEighthFilter(object sender, System.EventArgs e) {
            this.ResetVfoColors();
            this.connectionTemplate = EmbeddedStrings.ReadString(17636);
            this.bandAllButton.ForeColor = this.idleColor;
            this.bandAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            if ((this.band15mButton.ForeColor == this.idleColor)) {
                this.band15mButton.ForeColor = this.SelectedColor;
                this.band15mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else {
                this.band15mButton.ForeColor = this.idleColor;
                this.band15mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }
        
        /// <summary>
        /// Same toggle pattern for band12mButton, paired with the ninth check in RefreshLogEntries.
        /// </summary>
        private void ToggleNinthFilter(object sender, System.EventArgs e) {
            this.ResetVfoColors();
            this.connectionTemplate = EmbeddedStrings.ReadString(17641);
            this.bandAllButton.ForeColor = this.idleColor;
            this.bandAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            if ((this.band12mButton.ForeColor == this.idleColor)) {
                this.band12mButton.ForeColor = this.SelectedColor;
                this.band12mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else {
                this.band12mButton.ForeColor = this.idleColor;
                this.band12mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }
    }
}

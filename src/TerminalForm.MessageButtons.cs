/*
 * Handles the terminal form's message buttons and its log box. Sixteen slot handlers send the line
 * stored in column 1 of the shared buttonTips table. A context-menu handler lets the user edit the
 * lines of the first ten slots, then saves and reapplies them. LoadConfig refills those ten rows
 * with names and lines from an XML message file and relabels ten buttons. RecordEntry forwards
 * typed input to InstanceHolder.Instance while auto-recording is on for the default prefix,
 * StrikeThrough strikes out the start of the log and tracks its progress in selectedRow, and
 * OnLookupClick opens a QRZ lookup window behind the qrzOpen flag.
 */
using System;
using System.Data;
using System.Linq;
using System.ServiceProcess;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using System.Data.SQLite;
namespace RadioControl {
    public partial class TerminalForm : Form
    {

        /// <summary>
        /// Strikes out the first selectedRow characters of logBox after advancing selectedRow by
        /// one, plus one more for each '*' that follows. selectedRow persists between calls, so
        /// each call extends the struck region from where the previous one ended.
        /// </summary>
        private void StrikeThrough(string callsign)
        {
            // RichTextBox changes must run on the UI thread, so a call from another thread is
            // re-run synchronously through Invoke with the same argument, and this call returns at
            // once.
            if(InvokeRequired)
            {

                Invoke(new Action<string>(StrikeThrough), new object[] { callsign });

                return;

            }

            // The counter is raised before checking, so index selectedRow - 1 is the character
            // just past the previously struck region.
            selectedRow++;
            // Redraw is suspended so the selection moves below are not painted one by one; it is
            // resumed at the end of the method.
            WindowUpdateExtensions.SuspendRedrawChecked(logBox);

            logBox.Select(selectedRow - 1, 1);

            // Skips a run of '*' characters. For example, with text "ab**cd" and selectedRow 2,
            // the raise makes it 3 and index 2 is '*', then 4 with index 3 '*', then 5 with index
            // 4 'c', where the loop stops. Past the end of the text the selected text is empty,
            // which also ends the loop.
            while (true)
            {

                if (logBox.SelectedText == "*")
                {

                    selectedRow = selectedRow + 1;
                    logBox.Select(selectedRow - 1, 1);
                    continue;

                }


                { break; }

            }

            // The strikeout starts at index 0, so the whole prefix up to selectedRow is restyled
            // on every call, not just the new characters; in the example that is "ab**c".
            logBox.Select(0, selectedRow);
            logBox.SelectionFont = new Font(logBox.Font, logBox.Font.Style | FontStyle.Strikeout);
            logBox.ScrollToCaret();
            // Putting the caret at the end and setting SelectionFont there sets the font for text
            // appended later; FontStyle.Regular is zero, so this font keeps logBox.Font's own
            // style.
            logBox.SelectionStart = logBox.TextLength;
            logBox.SelectionFont = new Font(logBox.Font, logBox.Font.Style | FontStyle.Regular);
            WindowUpdateExtensions.ResumeRedrawQuiet(logBox);


        }




        /// <summary>
        /// Forwards one piece of typed input to InstanceHolder.Instance.SendText, but only while
        /// AutoRecord is checked and callPrefix equals "Default"; otherwise the input is dropped. A
        /// lone "\r" is replaced with the single character U+0004 before sending, while a "\r\n"
        /// pair is sent as it is. Any exception from the checks or the send is swallowed.
        /// </summary>
        private void RecordEntry(string message)
        {
            try
            {
                string result = message.Replace("\n", "").Replace("\r", "");


                // The comparison is exact: only the two-character pair takes this branch, and text
                // with a line break among other characters goes to the else branch and is sent
                // unchanged.
                if(message == "\r\n")
                {

                        if (AutoRecord.Checked && callPrefix == "Default")
                        {

                            InstanceHolder.Instance.SendText(message);


                        }

                  }

                            else
                            {


                    if (message == "\r")
                    {

                        message = Convert.ToString('\u0004');


                    }

                                if (AutoRecord.Checked && callPrefix == "Default")
                                {

                                    InstanceHolder.Instance.SendText(message);


                                }



                            }
                }



            catch
            {
                
            }
        }


        /// <summary>
        /// Opens the QRZ lookup window when the callsign box holds real text and no lookup window
        /// is marked open. IsReadOnly is raised while TryLookupCallsign runs and cleared on both
        /// outcomes. On success the text is kept in LastCallsign and QrzForm is created with this
        /// form passed in. qrzOpen then stays set, so later clicks do nothing until something
        /// clears it.
        /// </summary>
        private void OnLookupClick(object sender, EventArgs e)
        {
            // Empty text and the two placeholder strings "Name" and "QRZ.Com Username" all count
            // as no input and show the prompt below.
            if (!string.IsNullOrEmpty(CallsignBox.Text) && CallsignBox.Text != "Name" && CallsignBox.Text != "QRZ.Com Username")
            {

                if(!qrzOpen)
                {
                    IsReadOnly = true;

                    // TryLookupCallsign is called synchronously on the UI thread, so IsReadOnly
                    // stays true until it returns.
                    bool canConnect = TryLookupCallsign();

                    if (canConnect)
                    {
                        IsReadOnly = false;
                        LastCallsign = CallsignBox.Text;
                        lookupForm = new QrzForm(this);
                        // Show is modeless, so this handler returns while the window stays open;
                        // qrzOpen is what blocks a second window.
                        lookupForm.Show();
                        qrzOpen = true;
                    }

                    else
                    {

                        IsReadOnly = false;
                        qrzOpen = false;
                    }
                }

          

            }


            else
            {

                MessageBox.Show($"Please type your QRZ Username in the text or uncheck QRZ Display from this button.");

            }
        }


        /// <summary>
        /// Slot handlers 1 to 16 share one pattern: slot n records buttonTips[n - 1, 1] in
        /// selectedValue and sends it. Only slot 1 wraps this in a try that discards any exception.
        /// </summary>
        private void OnSlot1Click(object sender, EventArgs e)
        {

            try
            {


                // Column 1 holds the line to send and column 0 the button label, as LoadConfig
                // fills them.
                selectedValue = buttonTips[0, 1];

                // The unqualified SendText is called on this form, separate from the
                // InstanceHolder.Instance.SendText call used by RecordEntry.
                SendText(selectedValue);


            }

            catch (Exception)
            {
            }





        }



        /// <summary>
        /// Slot 2 reads row 1; unlike slot 1, an exception from the index or from SendText is not
        /// caught here.
        /// </summary>
        private void OnSlot2Click(object sender, EventArgs e)
        {


            selectedValue = buttonTips[1, 1];
            SendText(selectedValue);




        }

        private void OnSlot3Click(object sender, EventArgs e)
        {


            selectedValue = buttonTips[2, 1];
            
            SendText(selectedValue);

        }


        private void OnSlot4Click(object sender, EventArgs e)
        {


            selectedValue = buttonTips[3, 1];
            SendText(selectedValue);




        }

        private void OnSlot5Click(object sender, EventArgs e)
        {

            selectedValue = buttonTips[4, 1];
            SendText(selectedValue);

        }

        private void OnSlot6Click(object sender, EventArgs e)
        {

            selectedValue = buttonTips[5, 1];
            SendText(selectedValue);




        }


        private void OnSlot7Click(object sender, EventArgs e)
        {

            selectedValue = buttonTips[6, 1];
            SendText(selectedValue);




        }


        private void OnSlot8Click(object sender, EventArgs e)
        {

            selectedValue = buttonTips[7, 1];
            SendText(selectedValue);


        }

        private void OnSlot9Click(object sender, EventArgs e)
        {


            selectedValue = buttonTips[8, 1];
            SendText(selectedValue);

        }

        /// <summary>
        /// Slot 10 reads row 9, the last row that LoadConfig refills and that OnContextItemClick
        /// can edit.
        /// </summary>
        private void OnSlot10Click(object sender, EventArgs e)
        {


            selectedValue = buttonTips[9, 1];
            SendText(selectedValue);


        }

        /// <summary>
        /// Slots 11 to 16 read rows 10 to 15, which neither LoadConfig nor the context-menu editor
        /// here writes.
        /// </summary>
        private void OnSlot11Click(object sender, EventArgs e)
        {

            selectedValue = buttonTips[10, 1];
            SendText(selectedValue);

        }

        private void OnSlot12Click(object sender, EventArgs e)
        {

            selectedValue = buttonTips[11, 1];
            SendText(selectedValue);

        }

        private void OnSlot13Click(object sender, EventArgs e)
        {

            selectedValue = buttonTips[12, 1];
            SendText(selectedValue);

        }

        private void OnSlot14Click(object sender, EventArgs e)
        {

            selectedValue = buttonTips[13, 1];
            SendText(selectedValue);

        }

        private void OnSlot15Click(object sender, EventArgs e)
        {

            selectedValue = buttonTips[14, 1];
            SendText(selectedValue);

        }

        private void OnSlot16Click(object sender, EventArgs e)
        {

            selectedValue = buttonTips[15, 1];
            SendText(selectedValue);

        }


        /// <summary>
        /// Edits the stored line of the slot whose context menu was opened. The menu's source
        /// control Name, "Edit1" to "Edit10", picks row 0 to 9. The current line goes into
        /// CommandPrefix and GradientTextForm is shown modally with this form passed in. On OK,
        /// whatever CommandPrefix holds is copied back into the row. Only OK sets flag; Cancel, an
        /// empty line or any other control name leaves buttonTips unchanged and saves nothing.
        /// </summary>
        private void OnContextItemClick(object sender, EventArgs e)
        {


            // SourceControl is the control the menu was opened over, so one handler serves all ten
            // edit targets.
            Control control = slotMenu.SourceControl;
            bool flag = false;

            switch (control.Name)
            {
                case "Edit1":

                    // CommandPrefix is the value handed to the dialog and read back from it;
                    // whatever it holds when the dialog returns OK becomes the row's new line.
                    CommandPrefix = buttonTips[0, 1];

                    if (!string.IsNullOrEmpty(CommandPrefix))
                    {
                        // A form shown with ShowDialog is not disposed when it closes, so the
                        // using block releases it once the result has been read.
                        using (GradientTextForm editForm = new GradientTextForm(this))
                        {
                            editForm.StartPosition = FormStartPosition.CenterParent;

                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                // For example, editing slot 1 and pressing OK stores the new text
                                // at buttonTips[0, 1], and slot 1's click handler then sends that
                                // text.
                                buttonTips[0, 1] = CommandPrefix;


                                flag = true;



                            }


                            else
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {

                        // An empty line is treated as an unset slot, so this editor cannot fill a
                        // blank slot.
                        MessageBox.Show("You need to select a button before trying to edit");

                    }


                    break;

                // Edit2 to Edit10 repeat the Edit1 steps for rows 1 to 9.
                case "Edit2":
                    CommandPrefix = buttonTips[1, 1];

                    if (!string.IsNullOrEmpty(CommandPrefix))
                    {
                        using (GradientTextForm editForm = new GradientTextForm(this))
                        {
                            editForm.StartPosition = FormStartPosition.CenterParent;

                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[1, 1] = CommandPrefix;


                                flag = true;



                            }


                            else
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {

                        MessageBox.Show("You need to select a button before trying to edit");

                    }

                    break;

                case "Edit3":

                    CommandPrefix = buttonTips[2, 1];

                    if (!string.IsNullOrEmpty(CommandPrefix))
                    {
                        using (GradientTextForm editForm = new GradientTextForm(this))
                        {
                            editForm.StartPosition = FormStartPosition.CenterParent;

                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[2, 1] = CommandPrefix;


                                flag = true;



                            }


                            else
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {

                        MessageBox.Show("You need to select a button before trying to edit");

                    }

                    break;


                case "Edit4":

                    CommandPrefix = buttonTips[3, 1];

                    if (!string.IsNullOrEmpty(CommandPrefix))
                    {
                        using (GradientTextForm editForm = new GradientTextForm(this))
                        {
                            editForm.StartPosition = FormStartPosition.CenterParent;

                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[3, 1] = CommandPrefix;


                                flag = true;



                            }


                            else
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {

                        MessageBox.Show("You need to select a button before trying to edit");

                    }

                    break;

                case "Edit5":

                    CommandPrefix = buttonTips[4, 1];

                    if (!string.IsNullOrEmpty(CommandPrefix))
                    {
                        using (GradientTextForm editForm = new GradientTextForm(this))
                        {
                            editForm.StartPosition = FormStartPosition.CenterParent;

                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[4, 1] = CommandPrefix;


                                flag = true;



                            }


                            else
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {

                        MessageBox.Show("You need to select a button before trying to edit");

                    }

                    break;

                case "Edit6":

                    CommandPrefix = buttonTips[5, 1];

                    if (!string.IsNullOrEmpty(CommandPrefix))
                    {
                        using (GradientTextForm editForm = new GradientTextForm(this))
                        {
                            editForm.StartPosition = FormStartPosition.CenterParent;

                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[5, 1] = CommandPrefix;


                                flag = true;



                            }


                            else
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {

                        MessageBox.Show("You need to select a button before trying to edit");

                    }

                    break;

                case "Edit7":

                    CommandPrefix = buttonTips[6, 1];

                    if (!string.IsNullOrEmpty(CommandPrefix))
                    {
                        using (GradientTextForm editForm = new GradientTextForm(this))
                        {
                            editForm.StartPosition = FormStartPosition.CenterParent;

                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[6, 1] = CommandPrefix;


                                flag = true;



                            }


                            else
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {

                        MessageBox.Show("You need to select a button before trying to edit");

                    }

                    break;

                case "Edit8":

                    CommandPrefix = buttonTips[7, 1];

                    if (!string.IsNullOrEmpty(CommandPrefix))
                    {
                        using (GradientTextForm editForm = new GradientTextForm(this))
                        {
                            editForm.StartPosition = FormStartPosition.CenterParent;

                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[7, 1] = CommandPrefix;


                                flag = true;



                            }


                            else
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {

                        MessageBox.Show("You need to select a button before trying to edit");

                    }

                    break;

                case "Edit9":

                    CommandPrefix = buttonTips[8, 1];

                    if (!string.IsNullOrEmpty(CommandPrefix))
                    {
                        using (GradientTextForm editForm = new GradientTextForm(this))
                        {
                            editForm.StartPosition = FormStartPosition.CenterParent;

                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[8, 1] = CommandPrefix;


                                flag = true;



                            }


                            else
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {

                        MessageBox.Show("You need to select a button before trying to edit");

                    }

                    break;

                case "Edit10":

                    CommandPrefix = buttonTips[9, 1];

                    if (!string.IsNullOrEmpty(CommandPrefix))
                    {
                        using (GradientTextForm editForm = new GradientTextForm(this))
                        {
                            editForm.StartPosition = FormStartPosition.CenterParent;

                            if (editForm.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[9, 1] = CommandPrefix;


                                flag = true;



                            }


                            else
                            {
                                flag = false;
                            }
                        }
                    }
                    else
                    {

                        MessageBox.Show("You need to select a button before trying to edit");

                    }

                    break;

            }

            // Saving and reapplying come after the switch, so they run once, and only after an
            // accepted edit.
            if (flag == true)
            {
                SaveTerminalMessages();

                ApplyButtonTips();

            }


        }



        /// <summary>
        /// Reads an XML message file into a DataSet. When the root matches, it copies Name into
        /// column 0 and Line into column 1 of buttonTips for the first ten rows, then shows the
        /// names on ten buttons. An empty path returns at once. A wrong root, or any exception
        /// while reading or copying, shows a message and calls ApplyButtonTips instead.
        /// </summary>
        private void LoadConfig(string XMLPath)
        {

            if (XMLPath != "")
            {
                try
                {


                    DataSet dataSet = new DataSet();

                    {

                        // ReadXml infers tables from the file and sets DataSetName from the root
                        // element, which the name check below relies on.
                        dataSet.ReadXml(XMLPath);


                    }

                    // The file is accepted only if it is the message editor's file: a
                    // "TerminalMessages" root holding its "TerminalMessagesTable" of Name and Line.
                    if (dataSet.DataSetName == "TerminalMessages")
                    {

                        // A missing table gives null here; the row access below then throws and
                        // lands in the catch.
                        DataTable dataTable = dataSet.Tables["TerminalMessagesTable"];
                        string obj;

                        int i = 0;
                        // Exactly ten rows are read and any further rows are ignored. With fewer
                        // rows, the loop throws after the earlier rows have already overwritten
                        // buttonTips.
                        while (i < 10)
                        {
                            buttonTips[i, 0] = dataTable.Rows[i]["Name"].ToString();
                            obj = dataTable.Rows[i]["Line"].ToString();
                            // The file stores a carriage return as a backslash followed by r. For
                            // example, a Line written as CQ CQ\r becomes "CQ CQ" plus a real
                            // carriage return; no other escape is translated.
                            buttonTips[i, 1] = obj.Replace("\\r", "\r");
                            i++;
                        }



                        // Each row labels its own button in order; rows 2 and 4 label
                        // clearLogButton and downButton.
                        f1Button.Text = buttonTips[0, 0];
                        f2Button.Text = buttonTips[1, 0];
                        clearLogButton.Text = buttonTips[2, 0];
                        f4Button.Text = buttonTips[3, 0];
                        downButton.Text = buttonTips[4, 0];
                        f6Button.Text = buttonTips[5, 0];
                        f7Button.Text = buttonTips[6, 0];
                        f8Button.Text = buttonTips[7, 0];
                        f9Button.Text = buttonTips[8, 0];
                        f10Button.Text = buttonTips[9, 0];

                    }


                    else
                    {

                        MessageBox.Show("That File does not contain the Correct Settings for This Utility. Would you like to import from another file");

                        // buttonTips has not been touched on this branch when ApplyButtonTips
                        // runs.
                        ApplyButtonTips();

                    }

                }

                catch (Exception)
                {
                    MessageBox.Show("That File does not contain the Correct Settings for This Utility. Would you like to import from another file");

                    // Unlike the root-mismatch branch, an exception can arrive partway through the
                    // loop, so ApplyButtonTips may run on a mix of new and old rows.
                    ApplyButtonTips();

                }

            }
        }



    }
}

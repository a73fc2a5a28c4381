/*
 * Loads a saved channel list from an XML file the user picks, and sends each row that has a
 * frequency to the radio as one command string. It also returns a few stored scan values and sends
 * fixed radio commands chosen by matching a string argument. Initialize drives the import: it
 * reads the file into a new DataSet, checks the first table's name, passes the table to
 * ReplaceRows, then builds and sends a command per row and calls RefreshRow for that row's
 * callsign. The getters only return fields held elsewhere in the form. Each setter compares its
 * argument with fixed strings and sends at most one command, ignoring the reply.
 */
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Imports a user-chosen XML file and pushes it to the radio row by row. Any exception ends
        /// the whole import in the catch below, and commands already sent for earlier rows are not
        /// undone.
        /// </summary>
        public void Initialize()
        {
            // Set only once the progress form is shown, so the catch closes a form only when one
            // exists.
            bool isOpen = false;
            try
            {
                // The field is replaced before the dialog opens, so it holds an empty DataSet even
                // if the user then cancels.
                this.dataSet = new System.Data.DataSet();
                string FN = "";
                string fxmldir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                string fxssmdirPath = System.IO.Path.Combine(fxmldir, EmbeddedStrings.ReadString(222));
                // CreateDirectory does nothing when the folder already exists, so this is safe to
                // repeat on every import.
                System.IO.Directory.CreateDirectory(fxssmdirPath);                                              //Create Application content directory
                this.imageOpenDialog.FileName = fxssmdirPath + EmbeddedStrings.ReadString(53743);

                // Cancelling or closing the dialog takes the else branch and returns without
                // sending anything to the radio.
                DialogResult result = imageOpenDialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    FN = imageOpenDialog.FileName;
                    // A file that fails to parse throws here and lands in the catch while isOpen
                    // is still false.
                    this.dataSet.ReadXml(FN);
                    // A file that yields no tables makes Tables[0] throw, and that is handled by
                    // the same catch.
                    string tableName = this.dataSet.Tables[0].TableName;
                    // The name is checked before the progress form opens, so this early return has
                    // nothing to close, and dataTable keeps its previous value.
                    if (tableName != EmbeddedStrings.ReadString(53746))
                    {
                        System.Windows.Forms.DialogResult YN = MessageBox.Show(EmbeddedStrings.ReadString(53805));
                        return;
                    }
                    dataTable = this.dataSet.Tables[0];
                    progressForm = new ProgressForm();
                    progressForm.Show();
                    isOpen = true;
                    // ReplaceRows receives the table before any command is sent.
                    ReplaceRows(dataTable);


                    foreach (System.Data.DataRow myRow in dataTable.Rows)
                    {
                        // If the file lacks this column, the row indexer throws and the import
                        // stops at this row.
                        var callsign = myRow[EmbeddedStrings.ReadString(53165)].ToString();

                        var s_frequency = System.Convert.ToString(myRow[EmbeddedStrings.ReadString(53180)]);
                        // Convert.ToString turns null and DBNull into an empty string, so such
                        // rows are skipped completely, including the RefreshRow call.
                        if (s_frequency != "")
                        {
                            // Parsing uses the invariant culture, so the file's decimal separator
                            // must be a period whatever the machine's regional settings are.
                            var frequency = (System.Convert.ToDouble(myRow[EmbeddedStrings.ReadString(53180)], System.Globalization.CultureInfo.InvariantCulture)) * 1000;
                            // The field is padded with zeros to nine characters, e.g. 7074 times
                            // 1000 gives 007074000; the scaled value is rounded to a whole number
                            // and written without culture-specific separators.
                            var hz = System.Convert.ToInt64(System.Math.Round(frequency)).ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(9, '0');
                            var c_czhz = myRow[EmbeddedStrings.ReadString(7116)].ToString();
                            // The raw cell value goes through ResolveCode before it is placed in
                            // the command.
                            c_czhz = ResolveCode(c_czhz);



                            // Four fixed pairs translate the mode; a value matching none of them
                            // goes into the command unchanged.
                            var d_mode = myRow[EmbeddedStrings.ReadString(53898)].ToString();
                            if (d_mode == EmbeddedStrings.ReadString(53305))
                            {
                                d_mode = EmbeddedStrings.ReadString(53300);
                            }
                            else if (d_mode == EmbeddedStrings.ReadString(53352))
                            {
                                d_mode = EmbeddedStrings.ReadString(17646);
                            }
                            else if (d_mode == EmbeddedStrings.ReadString(53397))
                            {
                                d_mode = EmbeddedStrings.ReadString(23438);
                            }
                            else if (d_mode == EmbeddedStrings.ReadString(53442))
                            {
                                d_mode = EmbeddedStrings.ReadString(23483);
                            }

                            // This field and f_loksid are copied into the command exactly as read.
                            var e_newmod = myRow[EmbeddedStrings.ReadString(53929)].ToString();

                            // The power value is translated through three pairs. Their targets are
                            // the same three strings used for h_powertra, though the source
                            // strings differ.
                            var g_powerrec = myRow[EmbeddedStrings.ReadString(53262)].ToString();
                            if (g_powerrec == EmbeddedStrings.ReadString(53505))
                            {
                                g_powerrec = EmbeddedStrings.ReadString(23807);
                            }
                            else if (g_powerrec == EmbeddedStrings.ReadString(53524))
                            {
                                g_powerrec = EmbeddedStrings.ReadString(17677);
                            }
                            else if (g_powerrec == EmbeddedStrings.ReadString(53551))
                            {
                                g_powerrec = EmbeddedStrings.ReadString(17654);
                            }

                            var f_loksid = myRow[EmbeddedStrings.ReadString(53273)].ToString();
                            var h_powertra = myRow[EmbeddedStrings.ReadString(53282)].ToString();

                            if (h_powertra == EmbeddedStrings.ReadString(53608))
                            {
                                h_powertra = EmbeddedStrings.ReadString(23807);
                            }
                            else if (h_powertra == EmbeddedStrings.ReadString(53623))
                            {
                                h_powertra = EmbeddedStrings.ReadString(17677);
                            }
                            else if (h_powertra == EmbeddedStrings.ReadString(53644))
                            {
                                h_powertra = EmbeddedStrings.ReadString(17654);
                            }

                            // The fields are joined with no delimiters in this fixed order. Only
                            // hz is padded here; every other field keeps whatever width it arrived
                            // with.
                            string strCall = EmbeddedStrings.ReadString(53962) + callsign + hz + e_newmod + d_mode + c_czhz + EmbeddedStrings.ReadString(17677) + g_powerrec + f_loksid + h_powertra + EmbeddedStrings.ReadString(18086);

                            // The reply is stored but never read. RefreshRow is then called with
                            // the callsign from the file.
                            string reworkedCallsign = radioLink.SendCommand(strCall, true);

                            RefreshRow(callsign);
                        }
                    }
                    // Reached only after the last row; on an exception the catch closes the form
                    // instead.
                    progressForm.Close();
                }
                else
                {
                    return;
                }
            }
            catch (System.Exception ae)
            {
                // Concatenating the exception calls its ToString, so the message shows the type,
                // the text and the stack trace.
                System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(53967) + ae);
                if (isOpen) { progressForm.Close(); }
            }
        }


        /// <summary>
        /// Returns the stored field without querying the radio.
        /// </summary>
        public double GetTotal()
        {
            return sculanSpan;
        }

        /// <summary>
        /// Returns a different stored field than GetTotal; the radio is not queried here either.
        /// </summary>
        public double GetAverage()
        {
            return sculanSpanVFOB;
        }

        /// <summary>
        /// Returns a constant that equals the first reference value SetReference accepts.
        /// </summary>
        public string GetUniqueId()
        {
            string mode = EmbeddedStrings.ReadString(54165);
            return mode;

        }

        /// <summary>
        /// Returns the stored field as it is; nothing is read from the radio.
        /// </summary>
        public string GetSerialized()
        {
            return sculanMode;
        }



        /// <summary>
        /// Picks a command from the pair of CurrentMode and the requested reference. If either
        /// value matches none of the listed strings, nothing is sent.
        /// </summary>
        public void SetReference(string pPanBandRefMode)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(54178))
            {
                if (pPanBandRefMode == EmbeddedStrings.ReadString(54165))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(54227), true);
                }
                else if (pPanBandRefMode == EmbeddedStrings.ReadString(54203))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(54248), true);
                }
                else if (pPanBandRefMode == EmbeddedStrings.ReadString(54216))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(54269), true);
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(19780))
            {
                if (pPanBandRefMode == EmbeddedStrings.ReadString(54165))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(54290), true);
                }
                else if (pPanBandRefMode == EmbeddedStrings.ReadString(54203))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(54311), true);
                }
                else if (pPanBandRefMode == EmbeddedStrings.ReadString(54216))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(54269), true);
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (pPanBandRefMode == EmbeddedStrings.ReadString(54165))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(54227), true);
                }
                else if (pPanBandRefMode == EmbeddedStrings.ReadString(54203))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(54248), true);
                }
                else if (pPanBandRefMode == EmbeddedStrings.ReadString(54216))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(54269), true);
                }
            }
        }


        /// <summary>
        /// Sends one of ten fixed commands chosen by the argument and discards the reply. An
        /// unmatched value, including null, sends nothing.
        /// </summary>
        public void SetDescription(string pScanFreq)
        {
            string k = pScanFreq;
            if (k == EmbeddedStrings.ReadString(17677)) { string hostResp21 = radioLink.SendCommand(EmbeddedStrings.ReadString(54355), true); }
            else if (k == EmbeddedStrings.ReadString(17654)) { string hostResp22 = radioLink.SendCommand(EmbeddedStrings.ReadString(54376), true); }
            else if (k == EmbeddedStrings.ReadString(23813)) { string hostResp23 = radioLink.SendCommand(EmbeddedStrings.ReadString(54397), true); }
            else if (k == EmbeddedStrings.ReadString(17646)) { string hostResp24 = radioLink.SendCommand(EmbeddedStrings.ReadString(54418), true); }
            else if (k == EmbeddedStrings.ReadString(17626)) { string hostResp25 = radioLink.SendCommand(EmbeddedStrings.ReadString(54439), true); }
            else if (k == EmbeddedStrings.ReadString(23960)) { string hostResp26 = radioLink.SendCommand(EmbeddedStrings.ReadString(54460), true); }
            else if (k == EmbeddedStrings.ReadString(24200)) { string hostResp27 = radioLink.SendCommand(EmbeddedStrings.ReadString(54481), true); }
            else if (k == EmbeddedStrings.ReadString(24631)) { string hostResp28 = radioLink.SendCommand(EmbeddedStrings.ReadString(54502), true); }
            else if (k == EmbeddedStrings.ReadString(24810)) { string hostResp29 = radioLink.SendCommand(EmbeddedStrings.ReadString(54523), true); }
            else if (k == EmbeddedStrings.ReadString(24985)) { string hostResp30 = radioLink.SendCommand(EmbeddedStrings.ReadString(54544), true); }
        }

        /// <summary>
        /// Accepts the same ten keys as SetDescription, but sends a separate set of commands for
        /// them. An unmatched value sends nothing.
        /// </summary>
        public void SetNotes(string pScanFreq)
        {
            string k = pScanFreq;
            if (k == EmbeddedStrings.ReadString(17677)) { string hostResp21 = radioLink.SendCommand(EmbeddedStrings.ReadString(54565), true); }
            else if (k == EmbeddedStrings.ReadString(17654)) { string hostResp22 = radioLink.SendCommand(EmbeddedStrings.ReadString(54586), true); }
            else if (k == EmbeddedStrings.ReadString(23813)) { string hostResp23 = radioLink.SendCommand(EmbeddedStrings.ReadString(54607), true); }
            else if (k == EmbeddedStrings.ReadString(17646)) { string hostResp24 = radioLink.SendCommand(EmbeddedStrings.ReadString(54628), true); }
            else if (k == EmbeddedStrings.ReadString(17626)) { string hostResp25 = radioLink.SendCommand(EmbeddedStrings.ReadString(54649), true); }
            else if (k == EmbeddedStrings.ReadString(23960)) { string hostResp26 = radioLink.SendCommand(EmbeddedStrings.ReadString(54670), true); }
            else if (k == EmbeddedStrings.ReadString(24200)) { string hostResp27 = radioLink.SendCommand(EmbeddedStrings.ReadString(54691), true); }
            else if (k == EmbeddedStrings.ReadString(24631)) { string hostResp28 = radioLink.SendCommand(EmbeddedStrings.ReadString(54712), true); }
            else if (k == EmbeddedStrings.ReadString(24810)) { string hostResp29 = radioLink.SendCommand(EmbeddedStrings.ReadString(54733), true); }
            else if (k == EmbeddedStrings.ReadString(24985)) { string hostResp30 = radioLink.SendCommand(EmbeddedStrings.ReadString(54754), true); }
        }


        /// <summary>
        /// Translates one of fourteen code strings into its label by comparing against each in
        /// turn.
        /// </summary>
        private string MapCodeToLabel(string statusMessage)
        {
            string part = statusMessage;
            if (part == EmbeddedStrings.ReadString(17677)) { statusMessage = EmbeddedStrings.ReadString(7125); }
            else if (part == EmbeddedStrings.ReadString(17654)) { statusMessage = EmbeddedStrings.ReadString(7365); }
            else if (part == EmbeddedStrings.ReadString(17680)) { statusMessage = EmbeddedStrings.ReadString(7150); }
            else if (part == EmbeddedStrings.ReadString(23810)) { statusMessage = EmbeddedStrings.ReadString(8296); }
            else if (part == EmbeddedStrings.ReadString(23813)) { statusMessage = EmbeddedStrings.ReadString(8291); }
            else if (part == EmbeddedStrings.ReadString(17651)) { statusMessage = EmbeddedStrings.ReadString(54790); }
            else if (part == EmbeddedStrings.ReadString(23816)) { statusMessage = EmbeddedStrings.ReadString(39839); }
            else if (part == EmbeddedStrings.ReadString(23819)) { statusMessage = EmbeddedStrings.ReadString(54807); }
            else if (part == EmbeddedStrings.ReadString(23822)) { statusMessage = EmbeddedStrings.ReadString(54818); }
            else if (part == EmbeddedStrings.ReadString(54775)) { statusMessage = EmbeddedStrings.ReadString(39868); }
            else if (part == EmbeddedStrings.ReadString(54778)) { statusMessage = EmbeddedStrings.ReadString(39881); }
            else if (part == EmbeddedStrings.ReadString(54781)) { statusMessage = EmbeddedStrings.ReadString(39890); }
            else if (part == EmbeddedStrings.ReadString(54784)) { statusMessage = EmbeddedStrings.ReadString(39901); }
            else if (part == EmbeddedStrings.ReadString(54787)) { statusMessage = EmbeddedStrings.ReadString(54835); }
            // Input that matches no code is returned unchanged, so null in gives null out.
            return statusMessage;
        }
    }
}

/*
 * Fills two form-owned tables from lists of string arrays and, on each timer tick, sends radio
 * commands chosen from the current mode, channel code and meter type. BuildSummaryTable and
 * BuildReadingTable both append columns to the shared ChannelTable or StatusTable field, add one
 * row per array, and return that same field instance rather than a new table. Whether a second
 * call works depends on the columns not already being there. OnTimerElapsed4 reads isAltMode,
 * CurrentMode, channelCode and meterType on every tick. It issues its commands in sequence through
 * radioLink and swallows any exception.
 */
using System.Collections.Generic;
using System.Data;
using System.Timers;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Builds the two-column table in ChannelTable and returns that same field object, so later
        /// changes through either reference affect both.
        /// </summary>
        private DataTable BuildSummaryTable(List<string[]> rows)
        {
            // DataColumnCollection.Add(string) creates a string-typed column; if a column with
            // this name already exists, it throws DuplicateNameException.
            DataColumn column0 = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(67579));
            DataColumn column1 = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(67598));
            foreach (string[] item in rows)
            {
                DataRowCollection tableRows = ChannelTable.Rows;
                // A string[] is usable as object[] through array covariance, so each array element
                // becomes one cell, filled left to right.
                object[] values = item;

                // An array longer than the two columns makes Add throw ArgumentException. A
                // shorter one leaves the trailing cells as DBNull, so a one-element array fills
                // only the first column.
                DataRow row = tableRows.Add(values);
            }
            return ChannelTable;
        }

        /// <summary>
        /// Builds StatusTable with a layout that depends on isAltMode: two columns in alt mode, ten
        /// otherwise. The rows must match whichever layout is active.
        /// </summary>
        private DataTable BuildReadingTable(List<string[]> rows)
        {
            // The alt layout uses the same two column keys as BuildSummaryTable, so its rows have
            // the same shape as the summary rows.
            if (isAltMode)
            {
                DataColumn column0 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67579));
                DataColumn column1 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67598));
                foreach (string[] item in rows)
                {
                    DataRowCollection tableRows = StatusTable.Rows;
                    object[] values = item;

                    tableRows.Add(values);
                }
            }
            else {
                // The first and fourth of these ten column keys are the two used in alt mode, so
                // in this layout those values sit at index 0 and index 3.
                DataColumn column0 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67579));
                DataColumn column1 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(595));
                DataColumn column2 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67609));
                DataColumn column3 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67598));
                DataColumn column4 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67632));
                DataColumn column5 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67641));
                DataColumn column6 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67648));
                DataColumn column7 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67655));
                DataColumn column8 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67666));
                DataColumn column9 = StatusTable.Columns.Add(EmbeddedStrings.ReadString(67679));

                // Each array maps positionally onto the ten columns; an array of three values
                // fills columns 0 to 2 and leaves the other seven as DBNull.
                foreach (string[] item in rows)
                {
                    DataRowCollection tableRows = StatusTable.Rows;
                    object[] values = item;

                    DataRow row = tableRows.Add(values);
                }
            }

            // Returns the field itself, so callers and the form share one table.
            return StatusTable;
        }

        /// <summary>
        /// Runs once per timer elapse and sends commands in a fixed order with no gap between them.
        /// Each SendCommand call finishes before the next starts.
        /// </summary>
        public void OnTimerElapsed4(object sender, ElapsedEventArgs e)
        {
            // Every exception in the body is caught and dropped, so a failed send ends this tick
            // early but does not reach the timer.
            try
            {
                // Alt mode ignores channelCode and meterType and always sends the same six
                // commands in this order.
                if (isAltMode)
                {
                    string response1 = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(52394), true);
                    string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), true);
                    string response3 = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), true);
                    string response4 = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), true);
                    string response5 = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), true);
                }

                else if (CurrentMode != EmbeddedStrings.ReadString(42112))
                {
                    // Outside alt mode, a tick sends at most two commands: one chosen by
                    // channelCode, unless it equals the skip value read here, then one chosen by
                    // meterType. A code or meter value that matches none of the branches sends
                    // nothing for that part.
                    if (channelCode != EmbeddedStrings.ReadString(69339))
                    {
                        string code = channelCode;
                        // Each channel value maps to one of the six command keys used in alt mode;
                        // for example, the code read from 69352 sends command 52385.
                        if (code == EmbeddedStrings.ReadString(69352))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), true);
                        }
                        else if (code == EmbeddedStrings.ReadString(69372))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), true);
                        }
                        else if (code == EmbeddedStrings.ReadString(69363))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), true);
                        }
                        else if (code == EmbeddedStrings.ReadString(69379))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), true);
                        }
                        else if (code == EmbeddedStrings.ReadString(69391))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), true);
                        }
                        else if (code == EmbeddedStrings.ReadString(69386))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), true);
                        }
                    }
                    // The meter command is always checked after the channel command, so when both
                    // match, the channel command reaches the radio first.
                    string meter = meterType;
                    if (meter == EmbeddedStrings.ReadString(69440))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), true);
                    }
                    else if (meter == EmbeddedStrings.ReadString(69447))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), true);
                    }
                    else if (meter == EmbeddedStrings.ReadString(69454))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), true);
                    }
                    else if (meter == EmbeddedStrings.ReadString(69461))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), true);
                    }
                    else if (meter == EmbeddedStrings.ReadString(69468))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), true);
                    }
                    else if (meter == EmbeddedStrings.ReadString(69475))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), true);
                    }
                }
                else {
                    // This branch runs only when CurrentMode equals the string read from 42112,
                    // and it uses a second set of command keys (263153 to 263208) for the same
                    // channel values.
                    if (channelCode != EmbeddedStrings.ReadString(69339))
                    {
                        string code = channelCode;
                        if (code == EmbeddedStrings.ReadString(69352))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263153), true);
                        }
                        else if (code == EmbeddedStrings.ReadString(69372))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263164), true);
                        }
                        else if (code == EmbeddedStrings.ReadString(69363))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263175), true);
                        }
                        else if (code == EmbeddedStrings.ReadString(69379))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263186), true);
                        }
                        else if (code == EmbeddedStrings.ReadString(69391))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263197), true);
                        }
                        else if (code == EmbeddedStrings.ReadString(69386))
                        {
                            string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263208), true);
                        }
                    }
                    // The meter values here mostly reuse the 263xxx keys in a different order; for
                    // example, 69454 sends 263208, which the channel code 69386 also sends.
                    string meter = meterType;
                    if (meter == EmbeddedStrings.ReadString(69440))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263153), true);
                    }
                    else if (meter == EmbeddedStrings.ReadString(69447))
                    {
                        // This one meter value sends the same key, 52376, in both non-alt branches
                        // rather than one from the 263xxx set.
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), true);
                    }
                    else if (meter == EmbeddedStrings.ReadString(69454))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263208), true);
                    }
                    else if (meter == EmbeddedStrings.ReadString(69461))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263186), true);
                    }
                    else if (meter == EmbeddedStrings.ReadString(69468))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263175), true);
                    }
                    else if (meter == EmbeddedStrings.ReadString(69475))
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(263197), true);
                    }
                }
            }
            catch
            {
            }
        }
    }
}

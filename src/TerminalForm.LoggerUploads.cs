/*
 * Passes a contact to one of several stores and reports success as a bool. SaveToDatabase either
 * hands off to SubmitToLogbook, when a setting is on, or runs an OleDb command over the shared
 * DatabaseConnection using the LookupFields array and form values. SubmitToLogbook and both TCP
 * senders read the last row of LogTable, so the contact must already be in that table when they
 * are called. The two TCP senders open a new socket per call, build one ASCII text message from
 * that row and a few form values, send it and close. Failures show a message box and return false,
 * but the senders catch only socket errors.
 */
namespace RadioControl {
    public partial class TerminalForm : System.Windows.Forms.Form {

        /// <summary>
        /// Returns true only when the contact was handed off or written. With the logbook setting
        /// on, the contact is passed to SubmitToLogbook and what that call reports is returned.
        /// </summary>
        private bool SaveToDatabase() {
            // The setting chooses the whole path: when it is true nothing below runs,
            // DatabaseConnection is not touched here, and the result is whatever SubmitToLogbook
            // returns.
            if (ElmeLix.Properties.Settings.Default.HRDVersion69) {
                return SubmitToLogbook();
            } else {
                try {
                    // The command text comes from the string table. OleDb binds parameters by
                    // position, not by the names given below, so the Add calls must stay in the
                    // order of the placeholders in that text. Adding, removing or reordering one
                    // shifts every later value onto the wrong column.
                    System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(
                        EmbeddedStrings.ReadString(120729)
                    );

                    // The shared connection is borrowed. This method never opens it and closes it
                    // only on failure.
                    command.Connection = DatabaseConnection;

                    // A connection that is not open is not treated as an error: no parameters are
                    // added, nothing runs, no message is shown, and the method falls through to
                    // return false. After the catch below closes the connection, later calls take
                    // this path until something reopens it.
                    if (DatabaseConnection.State == System.Data.ConnectionState.Open) {
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121745),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = LookupFields[0];
                        // A missing value is replaced with a fixed default and written back into
                        // LookupFields itself, so the array changes for any later reader, not just
                        // for this command. The same pattern repeats for indexes 7, 8, 9 and 10.
                        if (LookupFields[2] == null) LookupFields[2] = EmbeddedStrings.ReadString(17674);
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121764),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = LookupFields[2];
                        // LookupSummary and the form values bound below get no default, so
                        // whatever they hold, null included, is passed to the parameter as it is.
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121783),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = LookupSummary;
                        if (LookupFields[7] == null) LookupFields[7] = EmbeddedStrings.ReadString(17674);
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121808),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = LookupFields[7];
                        if (LookupFields[8] == null) LookupFields[8] = EmbeddedStrings.ReadString(17674);
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121833),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = LookupFields[8];
                        // Indexes 9 and 10 are bound as Double and get a different default than
                        // the text fields. The stored value is still a string, so it is converted
                        // to a number when the command executes.
                        if (LookupFields[9] == null) LookupFields[9] = EmbeddedStrings.ReadString(23807);
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121864),
                            System.Data.OleDb.OleDbType.Double
                        ).Value = LookupFields[9];
                        if (LookupFields[10] == null) LookupFields[10] = EmbeddedStrings.ReadString(23807);
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121881),
                            System.Data.OleDb.OleDbType.Double
                        ).Value = LookupFields[10];
                        // Frequency is bound twice because each positional placeholder needs its
                        // own parameter, even when two columns take the same value. LatitudeValue
                        // and the current UTC time below are doubled the same way.
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121898),
                            System.Data.OleDb.OleDbType.Double
                        ).Value = Frequency;
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121917),
                            System.Data.OleDb.OleDbType.Double
                        ).Value = Frequency;
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121942),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = CallSign;
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121961),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = LatitudeValue;
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(121980),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = LatitudeValue;
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(122005),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = NameBox.Text;
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(122032),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = CityBox.Text;
                        // The two UtcNow values are read separately, so they can differ by a few
                        // ticks.
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(122059),
                            System.Data.OleDb.OleDbType.Date
                        ).Value = System.DateTime.UtcNow;
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(122084),
                            System.Data.OleDb.OleDbType.Date
                        ).Value = System.DateTime.UtcNow;
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(122111),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = BandText;
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(122154),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = GridSquare;
                        command.Parameters.Add(
                            EmbeddedStrings.ReadString(122181),
                            System.Data.OleDb.OleDbType.VarChar
                        ).Value = CommandBuffer;

                        // The affected-row count is discarded. Success means only that the command
                        // ran without throwing, even if it changed no rows.
                        command.ExecuteNonQuery();
                        return true;
                    }

                    return false;
                } catch (System.Exception ex) {
                    // Concatenating the exception calls its ToString, so the message shows the
                    // full exception text including the stack trace.
                    System.Windows.Forms.MessageBox.Show(
                        string.Concat(EmbeddedStrings.ReadString(122206), ex)
                    );
                    // Closing here leaves the shared connection shut, so the state check above
                    // makes later saves return false without trying again.
                    DatabaseConnection.Close();
                    return false;
                }
            }
        }

        private bool SubmitToLogbook() {
            try {
                // Only the newest row of LogTable is used. With an empty table the index is -1,
                // and the indexer throws; that lands in the catch and returns false.
                System.Data.DataRow lastRow = LogTable.Rows[LogTable.Rows.Count - 1];

                // The record takes three form values, then eight columns of that row converted
                // with ToString, so a DBNull cell becomes an empty string. The last two arguments
                // are always empty. A column name missing from the table throws and is reported
                // like any other failure.
                LogbookDatabase.QsoRecord record = new LogbookDatabase.QsoRecord(
                    QueriedCallsign,
                    Frequency2,
                    CallSign,
                    lastRow[EmbeddedStrings.ReadString(48303)].ToString(),
                    lastRow[EmbeddedStrings.ReadString(48340)].ToString(),
                    lastRow[EmbeddedStrings.ReadString(48312)].ToString(),
                    lastRow[EmbeddedStrings.ReadString(119863)].ToString(),
                    lastRow[EmbeddedStrings.ReadString(122284)].ToString(),
                    lastRow[EmbeddedStrings.ReadString(119903)].ToString(),
                    lastRow[EmbeddedStrings.ReadString(122275)].ToString(),
                    lastRow[EmbeddedStrings.ReadString(15237)].ToString(),
                    "",
                    ""
                );

                // A failure the logbook reports in its result, as well as an exception, makes
                // this method report failure.
                return LogbookDatabase.SaveToHrdLogbook(record).Success;
            } catch (System.Exception ex) {
                System.Windows.Forms.MessageBox.Show(
                    string.Concat(EmbeddedStrings.ReadString(122206), ex)
                );
                // The OleDb connection is closed here too, although this path does not use it. A
                // failed logbook submit therefore also makes later database-path saves return
                // false until the connection is reopened.
                DatabaseConnection.Close();
                return false;
            }
        }

        /// <summary>
        /// Only SocketException is caught. A bad address or port string, a missing column, or a
        /// null BandText or GridSquare throws to the caller without a message box.
        /// </summary>
        private bool SendToDxKeeper() {
            try {
                // IPAddress.Parse accepts only a literal address, not a host name. Convert.ToInt32
                // must yield a port from 0 to 65535, or the IPEndPoint constructor throws
                // ArgumentOutOfRangeException.
                System.Net.IPEndPoint endPoint = new System.Net.IPEndPoint(
                    System.Net.IPAddress.Parse(ElmeLix.Properties.Settings.Default.DXKeeperIP),
                    System.Convert.ToInt32(ElmeLix.Properties.Settings.Default.DXKeeperPort)
                );
                // InterNetwork restricts this socket to IPv4, so an IPv6 address from settings
                // makes Connect fail.
                System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(
                    System.Net.Sockets.AddressFamily.InterNetwork,
                    System.Net.Sockets.SocketType.Stream,
                    System.Net.Sockets.ProtocolType.Tcp
                );

                // Connect blocks until the listener accepts or the attempt fails. A refused or
                // unreachable endpoint throws SocketException, which the catch turns into a
                // message and false.
                socket.Connect(endPoint);

                System.Text.StringBuilder builder = new System.Text.StringBuilder();

                System.Data.DataRow row = LogTable.Rows[LogTable.Rows.Count - 1];
                // Every field has the same shape: a tag from the string table, the value's length
                // in characters, a fixed separator, then the value. For the value ABC the length
                // part is 3. For ASCII text, that count equals the bytes sent for the value once
                // the message is encoded below.
                builder.Append(
                    EmbeddedStrings.ReadString(119775)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(15151)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(15151)
                    ].ToString()
                );
                builder.Append(
                    EmbeddedStrings.ReadString(119788)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(119801)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(119801)
                    ].ToString()
                );
                // As with every other field, the length sent here is the full length of the
                // value that is appended.
                builder.Append(
                    EmbeddedStrings.ReadString(119810)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(119829)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(119829)
                    ].ToString()
                );
                builder.Append(
                    EmbeddedStrings.ReadString(119844)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(119863)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(119863)
                    ].ToString()
                );
                builder.Append(
                    EmbeddedStrings.ReadString(119878)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(119903)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(119903)
                    ].ToString()
                );
                builder.Append(
                    EmbeddedStrings.ReadString(119960)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(48294)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(48294)
                    ].ToString()
                );
                builder.Append(
                    EmbeddedStrings.ReadString(119973)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(40204)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(40204)
                    ].ToString()
                );
                builder.Append(
                    EmbeddedStrings.ReadString(119986)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(48303)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(48303)
                    ].ToString()
                );
                builder.Append(
                    EmbeddedStrings.ReadString(119999)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(48312)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(48312)
                    ].ToString()
                );
                builder.Append(
                    EmbeddedStrings.ReadString(120020)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(48340)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(48340)
                    ].ToString()
                );
                // BandText and GridSquare come from form state rather than the row, and their
                // Length is read directly, so neither may be null.
                builder.Append(
                    EmbeddedStrings.ReadString(120041)
                    + System.Convert.ToString(BandText.Length)
                    + EmbeddedStrings.ReadString(17078)
                    + BandText
                );
                builder.Append(
                    EmbeddedStrings.ReadString(120078)
                    + System.Convert.ToString(GridSquare.Length)
                    + EmbeddedStrings.ReadString(17078)
                    + GridSquare
                );
                builder.Append(
                    EmbeddedStrings.ReadString(120118)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(48392)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(48392)
                    ].ToString()
                );
                // The same column is sent twice, under this tag and the next one, so both fields
                // carry an identical length and value.
                builder.Append(
                    EmbeddedStrings.ReadString(120139)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(48368)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(48368)
                    ].ToString()
                );
                builder.Append(
                    EmbeddedStrings.ReadString(120158)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(48368)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(48368)
                    ].ToString()
                );
                builder.Append(
                    EmbeddedStrings.ReadString(120099)
                    + System.Convert.ToString(row[EmbeddedStrings.ReadString(48418)].ToString().Length)
                    + EmbeddedStrings.ReadString(17078)
                    + row[
                        EmbeddedStrings.ReadString(48418)
                    ].ToString()
                );
                // The closing marker is part of the body, so it counts in the length taken next.
                builder.Append(
                    EmbeddedStrings.ReadString(120179)
                );

                // The length is measured before the header exists, so it covers every field and
                // the closing marker but not the header itself. For a 240-character body the
                // header is the prefix, 240 and the separator, and it is inserted in front of the
                // body.
                int length = builder.Length;
                string header = EmbeddedStrings.ReadString(122295)
                          + System.Convert.ToString(length)
                          + EmbeddedStrings.ReadString(17078);

                builder.Insert(0, header);

                // No reply is read. True means only that Send returned, not that the listener
                // accepted the record.
                socket.Send(System.Text.Encoding.ASCII.GetBytes(builder.ToString()));
                socket.Close();
                socket.Dispose();
                return true;
            } catch (System.Net.Sockets.SocketException) {
                System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(122348));
                return false;
            }
        }

        /// <summary>
        /// Only five columns of the newest LogTable row are sent here. No lengths or header are
        /// sent: each value sits between its own opening tag and a shared closing string, inserted
        /// as it is.
        /// </summary>
        private bool SendToN3fjpServer() {
            try {
                // The configured address is compared in upper case against one fixed value. On a
                // match the setting itself is replaced in Settings.Default by another fixed value,
                // so later reads of that setting in this run see the replacement. A null setting
                // throws here, and that exception is not caught.
                if (ElmeLix.Properties.Settings.Default.N3FJPIP.ToUpper() == EmbeddedStrings.ReadString(44966)) {
                    ElmeLix.Properties.Settings.Default.N3FJPIP = EmbeddedStrings.ReadString(44985);
                }

                // The address and port must satisfy the same parsing rules as in SendToDxKeeper,
                // and failures there also escape the catch below.
                System.Net.IPEndPoint endPoint = new System.Net.IPEndPoint(
                    System.Net.IPAddress.Parse(ElmeLix.Properties.Settings.Default.N3FJPIP),
                    System.Convert.ToInt32(ElmeLix.Properties.Settings.Default.N3FJPPort)
                );
                System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(
                    System.Net.Sockets.AddressFamily.InterNetwork,
                    System.Net.Sockets.SocketType.Stream,
                    System.Net.Sockets.ProtocolType.Tcp
                );

                socket.Connect(endPoint);

                System.Text.StringBuilder builder = new System.Text.StringBuilder();

                System.Data.DataRow row = LogTable.Rows[LogTable.Rows.Count - 1];
                // The opening tag differs per field while the closing string is shared. The row
                // values are taken with ToString, so a DBNull cell sends an empty value between
                // the markers.
                builder.Append(
                    EmbeddedStrings.ReadString(122478)
                    + row[EmbeddedStrings.ReadString(15151)].ToString()
                    + EmbeddedStrings.ReadString(122581)
                );
                builder.Append(
                    EmbeddedStrings.ReadString(122614)
                    + row[EmbeddedStrings.ReadString(119801)].ToString()
                    + EmbeddedStrings.ReadString(122581)
                );
                builder.Append(
                    EmbeddedStrings.ReadString(122719)
                    + row[EmbeddedStrings.ReadString(48340)].ToString()
                    + EmbeddedStrings.ReadString(122581)
                );
                builder.Append(
                    EmbeddedStrings.ReadString(122822)
                    + row[EmbeddedStrings.ReadString(48312)].ToString()
                    + EmbeddedStrings.ReadString(122581)
                );
                builder.Append(
                    EmbeddedStrings.ReadString(122925)
                    + row[EmbeddedStrings.ReadString(122284)].ToString()
                    + EmbeddedStrings.ReadString(122581)
                );
                // This final string closes the message. Nothing is counted or prefixed, so the
                // markers alone delimit the message.
                builder.Append(
                    EmbeddedStrings.ReadString(123030)
                );

                // As in SendToDxKeeper, true means only that Send returned. No acknowledgement is
                // read.
                socket.Send(System.Text.Encoding.ASCII.GetBytes(builder.ToString()));
                socket.Close();
                socket.Dispose();
                return true;
            } catch (System.Net.Sockets.SocketException) {
                // This path shows its own message text and, unlike the database paths, closes no
                // other connection.
                System.Windows.Forms.MessageBox.Show(
                    EmbeddedStrings.ReadString(123113)
                );
                return false;
            }
        }
    }
}

/*
 * Filters key input, checks a database connection, and exports the newest row of LogTable as an
 * ADIF record, either appended to a file or sent as one UDP datagram. CreateExportFile has to run
 * before AppendLogToFile: it picks the path, stores it in CallSign2 and writes the opening line,
 * and each later append reopens that same path. Both export methods read the last row of LogTable
 * plus the BandText and GridSquare fields, and write each value as a tag, its character count, a
 * separator and the value, closed by a fixed ending text. The UDP path always sends headerText,
 * rewrites one value before writing it, and waits up to three seconds for a reply. Apart from
 * CreateExportFile, failures are shown in a message box and reported through a false return rather
 * than thrown.
 */
namespace RadioControl
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Windows.Forms;
    using ElmeLix.Properties;

    public partial class TerminalForm : Form
    {
        /// <summary>
        /// Allows digits only, plus backspace, 'N', 'n' and 'T'
        /// </summary>
        private void FilterNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            // A digit leaves e.Handled false, so the character reaches the text box; the empty
            // block exists only to keep digits out of the else branch that rejects them.
            if (char.IsDigit(e.KeyChar))
            {

            }
            else if ((e.KeyChar == 8) || (e.KeyChar == 'N') || (e.KeyChar == 'n') || (e.KeyChar == 'T'))
            {
                // Character 8 is backspace, so editing still works. Only uppercase 'T' is let
                // through, while both cases of 'N' are.
                return;
            }
            else
            {
                // Setting Handled suppresses the character, so letters, punctuation and spaces
                // never appear in the control.
                e.Handled = true;
            }
        }

        private void FilterPositiveDigitKeyPress(object sender, KeyPressEventArgs e)
        {
            // allow digits except 0, plus backspace, 'N', 'n' and 'T'
            if (char.IsDigit(e.KeyChar))
            {
                // Zero is rejected even though it is a digit, so typing 1, 0, 5 leaves "15" in the
                // box. A zero can still arrive by pasting, because this filter only sees key
                // presses.
                if (e.KeyChar == '0')
                {
                    e.Handled = true;
                }
            }
            else if ((e.KeyChar == 8) || (e.KeyChar == 'N') || (e.KeyChar == 'n') || (e.KeyChar == 'T'))
            {
                return;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks if the HRD database can be opened, otherwise warns
        /// </summary>
        /// <returns>
        /// true when the database was opened or is not needed, false when it could not be opened
        /// </returns>
        private bool OpenHrdDatabase()
        {
            // The path is read from settings on each call, so a changed setting takes effect the
            // next time the check runs.
            string hrdPath = Settings.Default.HRDPath;

            // When the version flag is set, no connection is attempted and DatabaseConnection is
            // left as it was; the method still returns true.
            if (!Settings.Default.HRDVersion69)
            {
                // The path is placed between two fixed fragments to form the OLE DB connection
                // string, so a path containing connection-string syntax would change its meaning.
                string connectionString = EmbeddedStrings.ReadString(45533) + hrdPath + EmbeddedStrings.ReadString(45626);

                try
                {
                    // attempt to open a connection to check if the database is open
                    this.DatabaseConnection = new OleDbConnection(connectionString);
                    // The field is assigned before Open, so after a failed Open it still refers to
                    // the new, unopened connection object. On success the connection stays open in
                    // the field for later use by the form.
                    this.DatabaseConnection.Open();
                }
                catch (Exception)
                {
                    // Any failure, whether from a malformed connection string, a missing provider
                    // or a missing file, shows the same fixed message; the exception detail is
                    // discarded.
                    MessageBox.Show(EmbeddedStrings.ReadString(119360));
                    return false;
                }

                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Prompts the user for the export file and creates it
        /// </summary>
        /// <returns>
        /// true: a file was chosen and created,
        /// false: the user cancelled the dialog
        /// </returns>
        private bool CreateExportFile()
        {
            DialogResult dialogResult = DialogResult.None;
            // The default extension and filter are reset on each call because saveDialog is a
            // shared form field that may be configured elsewhere.
            this.saveDialog.DefaultExt = EmbeddedStrings.ReadString(44289);
            this.saveDialog.Filter = EmbeddedStrings.ReadString(44300);
            // ShowDialog blocks until the user closes the dialog; any result other than OK, such
            // as Cancel, takes the false branch.
            dialogResult = this.saveDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                // AppendLogToFile later appends to this stored path, so it must be set here before
                // any export call.
                this.CallSign2 = this.saveDialog.FileName;

                // create the file, overwriting any existing one
                var tempCreatingAdifForHRDIstream = new StreamWriter(CallSign2, false);
                // Passing false to the StreamWriter truncates an existing file, so choosing an old
                // export file discards its contents and starts again with this opening line. Write
                // errors are not caught here and reach the caller.
                tempCreatingAdifForHRDIstream.WriteLine(EmbeddedStrings.ReadString(68515));
                // Dispose flushes the buffered line and closes the file; before it runs, the
                // append in AppendLogToFile could not open the same file reliably.
                tempCreatingAdifForHRDIstream.Dispose();

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the form title according to the band
        /// </summary>
        private void ApplyWindowTitle(string band)
        {
            // The band is compared against six fixed values in order, and the first match sets the
            // title. A band that matches none leaves the current title unchanged.
            if (band == EmbeddedStrings.ReadString(44136))
            {
                this.Text = EmbeddedStrings.ReadString(119419);
            }
            else if (band == EmbeddedStrings.ReadString(44145))
            {
                this.Text = EmbeddedStrings.ReadString(119486);
            }
            else if (band == EmbeddedStrings.ReadString(44152))
            {
                this.Text = EmbeddedStrings.ReadString(119541);
            }
            else if (band == EmbeddedStrings.ReadString(44169))
            {
                this.Text = EmbeddedStrings.ReadString(119606);
            }
            else if (band == EmbeddedStrings.ReadString(44180))
            {
                this.Text = EmbeddedStrings.ReadString(119665);
            }
            else if (band == EmbeddedStrings.ReadString(44193))
            {
                this.Text = EmbeddedStrings.ReadString(119726);
            }
        }

        /// <summary>
        /// Writes the ADIF to a file
        /// </summary>
        /// <returns>returns true when successfully written, false when not</returns>
        private bool AppendLogToFile()
        {
            try
            {
                var cleanedString = new StringBuilder();

                // headerText is written ahead of the record only while an edit is pending, so
                // ordinary appends add just the record after the opening line written by
                // CreateExportFile.
                if (this.IsPendingEdit)
                {
                    cleanedString.Append(this.headerText);
                }

                // get the newest qso from the last log (the last row)
                DataRow newestLogFetched = this.LogTable.Rows[this.LogTable.Rows.Count - 1];

                // The length and the value appended both come from the 15151 column, so the stated
                // length matches the text that follows it.
                cleanedString.Append(EmbeddedStrings.ReadString(119775) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(15151)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(15151)].ToString());
                // Each field follows the same pattern: an opening tag, the value's character
                // count, a separator, then the value. For a value "14.074" the count written is 6,
                // so a reader knows exactly how many characters to consume.
                cleanedString.Append(EmbeddedStrings.ReadString(119788) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119801)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119801)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119810) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119829)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119829)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119844) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119863)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119863)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119878) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119903)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119903)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119924) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119935)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119935)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119942) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119953)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119953)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119960) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48294)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48294)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119973) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(40204)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(40204)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119986) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48303)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48303)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119999) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48312)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48312)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(120020) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48340)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48340)].ToString());
                // Band and grid come from form fields rather than the row, so they reflect the
                // form's current state at export time. A null field throws here and ends in the
                // catch below.
                cleanedString.Append(EmbeddedStrings.ReadString(120041) + Convert.ToString(this.BandText.Length) + EmbeddedStrings.ReadString(17078) + this.BandText);
                cleanedString.Append(EmbeddedStrings.ReadString(120078) + Convert.ToString(this.GridSquare.Length) + EmbeddedStrings.ReadString(17078) + this.GridSquare);
                cleanedString.Append(EmbeddedStrings.ReadString(120099) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48418)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48418)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(120118) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48392)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48392)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(120139) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48368)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48368)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(120158) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48368)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48368)].ToString());
                // The fixed ending text closes the record, so each call adds exactly one complete
                // record.
                cleanedString.Append(EmbeddedStrings.ReadString(120179));

                // Passing true opens the file in append mode. An empty or null CallSign2, such as
                // when CreateExportFile was never completed, throws and is reported by the catch.
                var streamToFillAdifFile = new StreamWriter(CallSign2, true);
                streamToFillAdifFile.WriteLine(cleanedString);
                cleanedString.Clear();
                streamToFillAdifFile.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // The catch also covers an empty LogTable, where Rows[Count - 1] becomes Rows[-1]
                // and throws; the message includes the full exception text.
                MessageBox.Show(EmbeddedStrings.ReadString(120194) + ex);
                return false;
            }
        }

        /// <summary>
        /// Sends the newest log entry as ADIF over UDP and checks the reply
        /// </summary>
        /// <returns>returns true when successfully sent, false when not</returns>
        private bool SendLogOverUdp()
        {
            try
            {
                var cleanedString = new StringBuilder();

                // Unlike the file export, the header is always sent, because each datagram must
                // stand alone without a file that already holds it.
                cleanedString.Append(this.headerText);

                // get the newest qso from the last log (the last row)
                DataRow newestLogFetched = this.LogTable.Rows[this.LogTable.Rows.Count - 1];

                // As in the file export, the length and the value are both taken from the 15151
                // column.
                cleanedString.Append(EmbeddedStrings.ReadString(119775) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(15151)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(15151)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119788) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119801)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119801)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119810) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119829)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119829)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119844) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119863)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119863)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119878) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119903)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119903)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119924) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119935)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119935)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119942) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(119953)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(119953)].ToString());

                // This value is rewritten before sending. Insert at Length - 6 places text just
                // before the last six characters, so "ABCDEFGH" gets the inserted text between
                // "AB" and "CDEFGH".
                string stringToEdit = newestLogFetched[EmbeddedStrings.ReadString(48294)].ToString();
                if (stringToEdit.Length < 6)
                {
                    // A value shorter than six characters first gets a fixed prefix. If the result
                    // is still shorter than six, Insert gets a negative index, throws
                    // ArgumentOutOfRangeException, and reaches the outer catch.
                    stringToEdit = EmbeddedStrings.ReadString(23807) + stringToEdit;
                    stringToEdit = stringToEdit.Insert(stringToEdit.Length - 6, EmbeddedStrings.ReadString(69174));
                }
                else
                {
                    // Values of six or more characters skip the prefix and receive a different
                    // inserted text at the same position.
                    stringToEdit = stringToEdit.Insert(stringToEdit.Length - 6, EmbeddedStrings.ReadString(17596));
                }

                // The stated length is the length of the edited value, so it covers the prefix and
                // the insert in either branch.
                cleanedString.Append(EmbeddedStrings.ReadString(119960) + Convert.ToString(stringToEdit.Length) + EmbeddedStrings.ReadString(17078) + stringToEdit);
                // The edited value is written a second time under another tag, with the same
                // length as the line above.
                cleanedString.Append(EmbeddedStrings.ReadString(120261) + Convert.ToString(stringToEdit.Length) + EmbeddedStrings.ReadString(17078) + stringToEdit);
                cleanedString.Append(EmbeddedStrings.ReadString(119973) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(40204)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(40204)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119986) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48303)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48303)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(119999) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48312)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48312)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(120020) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48340)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48340)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(120041) + Convert.ToString(this.BandText.Length) + EmbeddedStrings.ReadString(17078) + this.BandText);
                cleanedString.Append(EmbeddedStrings.ReadString(120078) + Convert.ToString(this.GridSquare.Length) + EmbeddedStrings.ReadString(17078) + this.GridSquare);
                cleanedString.Append(EmbeddedStrings.ReadString(120099) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48418)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48418)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(120118) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48392)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48392)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(120139) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48368)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48368)].ToString());
                cleanedString.Append(EmbeddedStrings.ReadString(120158) + Convert.ToString(newestLogFetched[EmbeddedStrings.ReadString(48368)].ToString().Length) + EmbeddedStrings.ReadString(17078) + newestLogFetched[EmbeddedStrings.ReadString(48368)].ToString());
                // The record is finished before any network work starts, so a formatting failure
                // shows the outer message, while a network failure shows the inner one.
                cleanedString.Append(EmbeddedStrings.ReadString(120179));

                try
                {
                    // A new client is created on every call and stored in the udpClient field.
                    this.udpClient = new UdpClient();
                    // The port and address come from settings as text. A non-numeric port or a
                    // malformed address throws here and is reported by the inner catch.
                    int port = Convert.ToInt32(Settings.Default.Log4OmPort);
                    IPAddress ip = IPAddress.Parse(Settings.Default.Log4OmIP);
                    // ReuseAddress is set before Connect so that it applies when the socket binds
                    // its local endpoint.
                    this.udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

                    // Without this timeout, Receive below would block the UI thread indefinitely
                    // if no reply arrives. With it, a silent peer causes a SocketException after
                    // 3000 ms.
                    this.udpClient.Client.ReceiveTimeout = 3000; // 3 seconds timeout

                    // Connect on UDP sends no packet. It fixes the default remote endpoint used by
                    // Send and filters Receive to datagrams from that endpoint.
                    this.udpClient.Connect(ip, port);
                    // ASCII encoding turns any non-ASCII character into '?', so the byte count
                    // equals the character count, which keeps it matching the stated field
                    // lengths.
                    Byte[] controlSentDatagramString = Encoding.ASCII.GetBytes(cleanedString.ToString());
                    this.udpClient.Send(controlSentDatagramString, controlSentDatagramString.Length);

                    // setup the receive thing
                    IPEndPoint remoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
                    // Receive fills remoteIpEndPoint with the sender's address and blocks until a
                    // datagram arrives or the timeout elapses.
                    Byte[] missionControlReceiveByte = this.udpClient.Receive(ref remoteIpEndPoint);
                    string missionControlResponse = Encoding.ASCII.GetString(missionControlReceiveByte, 0, missionControlReceiveByte.Length);

                    // check that the reply confirms the log has been processed
                    if (!missionControlResponse.Contains(EmbeddedStrings.ReadString(11184)))
                    {
                        // A reply that arrives but lacks the expected text counts as a failure;
                        // returning from inside the try skips the final return true.
                        MessageBox.Show(EmbeddedStrings.ReadString(120280));
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Parse errors, connection errors and timeouts all show the same fixed message
                    // here, with no exception detail.
                    MessageBox.Show(EmbeddedStrings.ReadString(120442));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The outer catch handles failures while building the record, such as an empty
                // LogTable or an absent column name, and shows the exception text.
                MessageBox.Show(EmbeddedStrings.ReadString(120672) + ex);
                return false;
            }
        }
    }
}

/*
 * Reads and writes contact records in SQLite logbook files. Two validators check that a given file
 * exists and holds an expected table, and report that table's row count. Two save methods validate
 * a QsoRecord, open the logbook whose path comes from application settings, insert one row stamped
 * with the current UTC date and time, and then overwrite a small status text file in the user's
 * documents folder. Every public method reports through OperationResult instead of throwing. All
 * methods share one static connection string, so ReadAllCallsigns reads whichever database was
 * last validated or written.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace RadioControl
{
    internal class LogbookDatabase
    {
        /// <summary>
        /// Each validator and save method rebuilds this before use, and nothing ever clears it.
        /// ReadAllCallsigns has no path of its own and relies on an earlier call having set it.
        /// </summary>
        private static string connectionString;

        // Check SQLite database
        public static OperationResult ValidateLogbookFile(string databasePath)
        {
            // Any exception from opening or querying, such as a file that is not a SQLite
            // database, is caught and returned as a failed result with the exception attached.
            try
            {
                string path = databasePath;
                // The existence check returns before any connection is made, so a missing file
                // gets its own message.
                if (!File.Exists(path))
                {
                    return new OperationResult(false, "Database file does not exist: " + path);
                }

                // Overwrites the shared connection string, so a later ReadAllCallsigns call
                // targets this file even when the table check below fails.
                connectionString = "Data Source=" + path + ";Version=3;";

                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();

                    // ExecuteScalar returns the first column of the first row, or null when
                    // sqlite_master lists no table by that name; that null is how a missing table
                    // is detected.
                    using (SQLiteCommand tableCommand = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name='STATIONS'", connection))
                    {
                        object tableName = tableCommand.ExecuteScalar();
                        if (tableName == null)
                        {
                            return new OperationResult(false, "STATIONS table not found in database");
                        }
                    }

                    using (SQLiteCommand countCommand = new SQLiteCommand("SELECT COUNT(*) FROM STATIONS", connection))
                    {
                        // COUNT(*) is formatted straight into the message. An empty table still
                        // passes, reporting 0 records.
                        object recordCount = countCommand.ExecuteScalar();
                        return new OperationResult(true, string.Format("SQLite database verified. Records: {0}", recordCount));
                    }
                }
            }
            catch (Exception ex)
            {
                return new OperationResult(false, "Database check error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Performs the same check as ValidateLogbookFile, but against the QSO data table that
        /// SaveToHrdLogbook and SaveContact insert into.
        /// </summary>
        public static OperationResult ValidateDatabaseFile(string databasePath)
        {
            try
            {
                string path = databasePath;
                if (!File.Exists(path))
                {
                    return new OperationResult(false, "Database file does not exist: " + path);
                }

                connectionString = "Data Source=" + databasePath + ";Version=3;";

                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();

                    using (SQLiteCommand tableCommand = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name='log4OM_QSO_DATA'", connection))
                    {
                        object tableName = tableCommand.ExecuteScalar();
                        if (tableName == null)
                        {
                            return new OperationResult(false, "log4OM_QSO_DATA table not found in database");
                        }
                    }

                    using (SQLiteCommand countCommand = new SQLiteCommand("SELECT COUNT(*) FROM log4OM_QSO_DATA", connection))
                    {
                        object recordCount = countCommand.ExecuteScalar();
                        return new OperationResult(true, string.Format("log4OM_QSO_DATA database verified. Records: {0}", recordCount));
                    }
                }
            }
            catch (Exception ex)
            {
                return new OperationResult(false, "Database check error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Inserts one contact into the database named in settings and gives it the next
        /// HistorySortOrderNumber. Two connections are used in turn: the first only computes the
        /// sort number and is disposed before the second opens for the insert.
        /// </summary>
        public static OperationResult SaveToHrdLogbook(QsoRecord record)
        {
            try
            {
                // Validation runs before the database is touched. A failing result is returned
                // unchanged and carries no exception.
                var validation = ValidateRecord(record);
                if (!validation.Success)
                {
                    return validation;
                }

                connectionString = "Data Source=" + ElmeLix.Properties.Settings.Default.HRDPath + ";Version=3;";

                SQLiteConnection connection = new SQLiteConnection(connectionString);
                connection.Open();

                long sortOrderNumber = 1; // default historySortOrderNumber
                // IFNULL covers an empty table, where MAX yields NULL: the first row gets 0 + 1 =
                // 1, and with an existing maximum of 41 the new row gets 42. The lower-case table
                // name still matches the mixed-case one checked by ValidateDatabaseFile, because
                // SQLite table names are not case-sensitive.
                string sortOrderQuery = "SELECT IFNULL(MAX(HistorySortOrderNumber), 0) + 1 FROM log4om_qso_data";
                using (SQLiteCommand sortOrderCommand = new SQLiteCommand(sortOrderQuery, connection))
                {
                    // The arithmetic result is an SQLite integer and comes back as a boxed long,
                    // so the direct cast holds. The default of 1 above is always replaced when
                    // this query succeeds.
                    sortOrderNumber = (long)sortOrderCommand.ExecuteScalar();
                }
                connection.Dispose();

                // Reassigns the same variable to a fresh connection. The using block disposes this
                // second connection on every exit, including the return inside it.
                using (connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    string insertQuery = @"INSERT INTO log4om_qso_data (
                            HistorySortOrderNumber, QsoCall, QsoFreq, QsoMod, QsoBand, QsoSend, QsoRec, QsoStart, QsoEnd, QsoResync,
                                QsoSear, QsoId, QsoX, DataSource, QslViaHrd, LotW_QSLRDATE, QsoRemarks
                        ) VALUES (
                            @HistorySortOrderNumber, @QsoCall, @QsoFreq, @QsoMod, @QsoBand, @QsoSend, @QsoRec, @QsoStart, @QsoEnd, @QsoResync,
                                @QsoSear, @QsoId, @QsoX, @DataSource, @QslViaHrd, @LotW_QSLRDATE, @QsoRemarks
                        )";

                    using (SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, connection))
                    {
                        // Date and time are formatted separately from UTC. The date goes into
                        // QsoStart and the time into QsoEnd.
                        string qsoDate = DateTime.UtcNow.ToString("yyyy-MM-dd");
                        string qsoTime = DateTime.UtcNow.ToString("HH:mm:ss");

                        // Comment can still be null because its setter is public; this maps null
                        // to an empty string, so remarks is never null.
                        string remarks = string.IsNullOrEmpty(record.Comment) ? "" : record.Comment;

                        insertCommand.Parameters.AddWithValue("@HistorySortOrderNumber", sortOrderNumber);
                        insertCommand.Parameters.AddWithValue("@QsoCall", record.Callsign);
                        insertCommand.Parameters.AddWithValue("@QsoFreq", record.Frequency);
                        insertCommand.Parameters.AddWithValue("@QsoMod", record.Mode);
                        insertCommand.Parameters.AddWithValue("@QsoBand", record.Band);
                        insertCommand.Parameters.AddWithValue("@QsoSend", record.Sent);
                        insertCommand.Parameters.AddWithValue("@QsoRec", record.Received);

                        insertCommand.Parameters.AddWithValue("@QsoStart", qsoDate);
                        insertCommand.Parameters.AddWithValue("@QsoEnd", qsoTime);
                        insertCommand.Parameters.AddWithValue("@QsoResync", ""); // QsoResync

                        insertCommand.Parameters.AddWithValue("@QsoSear", record.Country);
                        insertCommand.Parameters.AddWithValue("@QsoId", record.State);

                        insertCommand.Parameters.AddWithValue("@QsoX", record.Grid);
                        // DataSource gets a fixed value from EmbeddedStrings, the same call
                        // SaveContact makes.
                        insertCommand.Parameters.AddWithValue("@DataSource", EmbeddedStrings.ReadString(43799));

                        insertCommand.Parameters.AddWithValue("@QslViaHrd", record.EQSL);
                        insertCommand.Parameters.AddWithValue("@LotW_QSLRDATE", record.LOTW);
                        insertCommand.Parameters.AddWithValue("@QsoRemarks", remarks);

                        insertCommand.ExecuteNonQuery();
                    }

                    // Runs only after ExecuteNonQuery has succeeded, since a failed insert throws
                    // to the catch first. Any failure inside this call is swallowed, so it never
                    // changes the result returned here.
                    Write_qso_data_value();

                    return new OperationResult(true, "HRD QSO logged successfully: " + record.Callsign);
                }
            }
            catch (Exception ex)
            {
                return new OperationResult(false, "HRD logbook error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Lists the name of every table in the current database, one per line with a leading dash,
        /// after a header line. Which database is read depends on the last value another method in
        /// this class wrote to connectionString.
        /// </summary>
        public static OperationResult ReadAllCallsigns()
        {
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    string result = "DEBUG: STATIONS table contents:\n";

                    using (SQLiteCommand tablesCommand = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table'", connection))
                    using (SQLiteDataReader reader = tablesCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result += "- " + reader.GetString(0) + "\n";
                        }
                    }

                    return new OperationResult(true, result);
                }
            }
            catch (Exception ex)
            {
                return new OperationResult(false, "DEBUG error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Checks only that Callsign, Frequency and Mode hold non-whitespace text, in that order,
        /// and returns the first failure. All other fields may be empty. A null record throws here,
        /// and both save methods catch that and report it as a logbook error.
        /// </summary>
        public static OperationResult ValidateRecord(QsoRecord record)
        {
            if (string.IsNullOrWhiteSpace(record.Callsign)) return new OperationResult(false, "Callsign is required", null);
            if (string.IsNullOrWhiteSpace(record.Frequency)) return new OperationResult(false, "Frequency is required", null);
            if (string.IsNullOrWhiteSpace(record.Mode)) return new OperationResult(false, "Mode is required", null);

            return new OperationResult(true, "Validation passed", null);
        }

        /// <summary>
        /// Inserts one contact into the database named by a different setting. Unlike
        /// SaveToHrdLogbook, it sets no HistorySortOrderNumber and stores the record's Operator in
        /// Operator_AT_Creation. The rest of the column mapping and the success message are the
        /// same.
        /// </summary>
        public static OperationResult SaveContact(QsoRecord record)
        {
            try
            {
                var validation = ValidateRecord(record);
                if (!validation.Success) return validation;

                string logbookPath = ElmeLix.Properties.Settings.Default.Win4LogbookPath;
                // The shared connection string changes only after validation passes, so a rejected
                // record leaves it pointing at the previous database.
                connectionString = "Data Source=" + logbookPath + ";Version=3;";

                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    string insertQuery = @"INSERT INTO log4OM_QSO_DATA 
                            (QsoStart, QsoCall, QsoFreq, QsoMod, QsoBand, QsoSend, QsoRec, QsoEnd, QsoResync,
                                QsoSear, QsoId, QsoX, DataSource, QslViaHrd, LotW_QSLRDATE, QsoRemarks, Operator_AT_Creation)
                            VALUES
                            (@QsoStart, @QsoCall, @QsoFreq, @QsoMod, @QsoBand, @QsoSend, @QsoRec, @QsoEnd, @QsoResync,
                                @QsoSear, @QsoId, @QsoX, @DataSource, @QslViaHrd, @LotW_QSLRDATE, @QsoRemarks, @Operator_AT_Creation)";

                    using (SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, connection))
                    {
                        string qsoDate = DateTime.UtcNow.ToString("yyyy-MM-dd");
                        string qsoTime = DateTime.UtcNow.ToString("HH:mm:ss");

                        string remarks = string.IsNullOrEmpty(record.Comment) ? "" : record.Comment;

                        // Parameters are bound by name, so their order here need not follow the
                        // column list in the query.
                        insertCommand.Parameters.AddWithValue("@QsoCall", record.Callsign);
                        insertCommand.Parameters.AddWithValue("@QsoFreq", record.Frequency);
                        insertCommand.Parameters.AddWithValue("@QsoMod", record.Mode);
                        insertCommand.Parameters.AddWithValue("@QsoBand", record.Band);
                        insertCommand.Parameters.AddWithValue("@QsoSend", record.Sent);
                        insertCommand.Parameters.AddWithValue("@QsoRec", record.Received);
                        insertCommand.Parameters.AddWithValue("@QsoStart", qsoDate);
                        insertCommand.Parameters.AddWithValue("@QsoEnd", qsoTime);
                        insertCommand.Parameters.AddWithValue("@QsoResync", ""); // QsoResync

                        insertCommand.Parameters.AddWithValue("@QsoSear", record.Country);
                        insertCommand.Parameters.AddWithValue("@QsoId", record.State);

                        insertCommand.Parameters.AddWithValue("@QsoX", record.Grid);
                        insertCommand.Parameters.AddWithValue("@DataSource", EmbeddedStrings.ReadString(43799));

                        insertCommand.Parameters.AddWithValue("@QslViaHrd", record.EQSL);
                        insertCommand.Parameters.AddWithValue("@LotW_QSLRDATE", record.LOTW);
                        insertCommand.Parameters.AddWithValue("@QsoRemarks", remarks);
                        insertCommand.Parameters.AddWithValue("@Operator_AT_Creation", record.Operator);
                        insertCommand.ExecuteNonQuery();
                    }

                    Write_qso_data_value();

                    return new OperationResult(true, "HRD QSO logged successfully: " + record.Callsign);
                }
            }
            catch (Exception ex)
            {
                return new OperationResult(false, "HRD logbook error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Records that a contact was logged by overwriting logspot.txt in a subfolder of the
        /// user's documents folder, so the file holds only the latest entry. Every exception is
        /// swallowed, so a file problem never fails a save whose insert has already completed.
        /// </summary>
        private static void Write_qso_data_value()
        {
            try
            {
                string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // The subfolder name comes from EmbeddedStrings. CreateDirectory below runs only
                // when that subfolder is absent.
                string folderPath = Path.Combine(documentsPath, EmbeddedStrings.ReadString(44113));
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                string filePath = Path.Combine(folderPath, "logspot.txt");
                string content = string.Format("QSO logged: HRD logbook at {0:yyyy-MM-dd HH:mm:ss} UTC, HRD QSO Entry Popup", DateTime.Now);
                File.WriteAllText(filePath, content);
            }
            catch { }
        }

        /// <summary>
        /// Holds one contact's fields as strings. The constructor trims every value, turns null
        /// into an empty string and upper-cases the callsign, so " k1abc " becomes "K1ABC". Only
        /// callsign, frequency and mode are required arguments; the rest default to empty.
        /// </summary>
        public class QsoRecord
        {
            public QsoRecord(string callsign, string frequency, string mode, string band = "", string sent = "", string received = "", string country = "", string state = "", string grid = "", string eqsl = "", string lotw = "", string comment = "", string operatorCall = "")
            {
                Callsign = callsign?.Trim().ToUpper() ?? "";
                Frequency = frequency?.Trim() ?? "";
                Mode = mode?.Trim() ?? "";
                Band = band?.Trim() ?? "";
                Sent = sent?.Trim() ?? "";
                Received = received?.Trim() ?? "";
                Country = country?.Trim() ?? "";
                State = state?.Trim() ?? "";
                Grid = grid?.Trim() ?? "";
                EQSL = eqsl?.Trim() ?? "";
                LOTW = lotw?.Trim() ?? "";
                Comment = comment?.Trim() ?? "";
                Operator = operatorCall?.Trim() ?? "";
            }
            /// <summary>
            /// The setters are public, so values assigned after construction skip the trimming and
            /// null handling; this is why the save methods still guard Comment.
            /// </summary>
            public string Callsign { get; set; }
            public string Frequency { get; set; }
            public string Mode { get; set; }
            public string Band { get; set; }
            public string Sent { get; set; }
            public string Received { get; set; }
            public string Country { get; set; }
            public string State { get; set; }
            public string Grid { get; set; }
            public string EQSL { get; set; }
            public string LOTW { get; set; }
            public string Comment { get; set; }
            public string Operator { get; set; }
        }

        /// <summary>
        /// Outcome of a logbook operation: a Success flag and a readable Message, plus the caught
        /// exception when one caused the failure. Exception is null on success and on validation
        /// failures.
        /// </summary>
        public class OperationResult
        {
            public OperationResult(bool success, string message, Exception exception = null) { Success = success; Message = message; Exception = exception; }
            public bool Success { get; set; }
            public string Message { get; set; }
            public Exception Exception { get; set; }
        }
    }
}

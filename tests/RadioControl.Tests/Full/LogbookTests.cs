using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    public class LogbookTests : IDisposable
    {
        private readonly string logbook = Path.Combine(Path.GetTempPath(), "logbook-" + Guid.NewGuid().ToString("N") + ".db");

        public LogbookTests()
        {
            string schema = File.ReadAllText(Path.Combine(RepoRoot(), "stubs", "logbook", "schema.sql"));
            using (var connection = new SQLiteConnection("Data Source=" + logbook + ";Version=3;"))
            {
                connection.Open();
                new SQLiteCommand(schema, connection).ExecuteNonQuery();
            }
            Settings.Default.Win4LogbookPath = logbook;
            Settings.Default.HRDPath = logbook;
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            File.Delete(logbook);
        }

        [Fact]
        public void AContactIsLoggedAndReadBack()
        {
            var record = new LogbookDatabase.QsoRecord(" k1abc ", "14074000", "FT8", "20m", "-10", "-12", operatorCall: "W1AW");
            Assert.True(LogbookDatabase.SaveContact(record).Success);

            Assert.Equal("log4OM_QSO_DATA database verified. Records: 1", LogbookDatabase.ValidateDatabaseFile(logbook).Message);
            Assert.Equal("K1ABC|14074000|FT8|20m|W1AW", Query("SELECT QsoCall || '|' || QsoFreq || '|' || QsoMod || '|' || QsoBand || '|' || Operator_AT_Creation FROM log4OM_QSO_DATA"));
        }

        [Fact]
        public void AContactWithAnEmptyCallIsRejected()
        {
            var result = LogbookDatabase.SaveContact(new LogbookDatabase.QsoRecord("  ", "14074000", "FT8"));

            Assert.False(result.Success);
            Assert.Equal("Callsign is required", result.Message);
            Assert.Equal("0", Query("SELECT COUNT(*) FROM log4OM_QSO_DATA"));
            Assert.Equal("Frequency is required", LogbookDatabase.ValidateRecord(new LogbookDatabase.QsoRecord("K1ABC", "", "FT8")).Message);
            Assert.Equal("Mode is required", LogbookDatabase.ValidateRecord(new LogbookDatabase.QsoRecord("K1ABC", "14074000", null)).Message);
        }

        [Fact]
        public void TheHrdLogbookNumbersEachContactOnePastTheLast()
        {
            Assert.True(LogbookDatabase.SaveToHrdLogbook(new LogbookDatabase.QsoRecord("K1ABC", "14074000", "FT8")).Success);
            Assert.True(LogbookDatabase.SaveToHrdLogbook(new LogbookDatabase.QsoRecord("K2XYZ", "7074000", "FT8")).Success);

            Assert.Equal("K1ABC:1,K2XYZ:2", Query("SELECT group_concat(QsoCall || ':' || HistorySortOrderNumber) FROM (SELECT * FROM log4OM_QSO_DATA ORDER BY HistorySortOrderNumber)"));
        }

        [Fact]
        public void ALogbookIsCheckedForItsFileAndTables()
        {
            Assert.Equal("SQLite database verified. Records: 0", LogbookDatabase.ValidateLogbookFile(logbook).Message);

            var missing = LogbookDatabase.ValidateDatabaseFile(logbook + ".missing");
            Assert.False(missing.Success);
            Assert.StartsWith("Database file does not exist", missing.Message);

            using (var connection = new SQLiteConnection("Data Source=" + logbook + ";Version=3;"))
            {
                connection.Open();
                new SQLiteCommand("DROP TABLE STATIONS", connection).ExecuteNonQuery();
            }
            var noStations = LogbookDatabase.ValidateLogbookFile(logbook);
            Assert.False(noStations.Success);
            Assert.Equal("STATIONS table not found in database", noStations.Message);
        }

        [Fact]
        public void TheLogbookCheckReadsTheFileItIsGivenNotTheSavedOne()
        {
            // As on a first run: the user types a path and tests it before any is saved.
            Settings.Default.Win4LogbookPath = "";

            Assert.Equal("SQLite database verified. Records: 0", LogbookDatabase.ValidateLogbookFile(logbook).Message);
        }

        [Fact]
        public void ChoosingAdifOverTheLogbookLogsToAdif()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                var terminal = new TerminalForm(window);
                try
                {
                    using (var settings = new LogSettingsForm(terminal))
                    {
                        settings.Show();
                        Reflected.Field<CheckBox>(settings, "logbookCheckBox").Checked = true;
                        CheckBox adif = Reflected.Field<CheckBox>(settings, "adifCheckBox");
                        adif.Checked = true;
                        Reflected.Raise(adif, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                        Reflected.Field<Button>(settings, "saveButton").PerformClick();
                    }

                    Assert.True(terminal.IsContestMode);
                    Assert.False(terminal.IsOperatorMode);
                }
                finally
                {
                    terminal.Dispose();
                    window.IsActive = false;
                    window.Dispose();
                }
            }
        }

        private string Query(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + logbook + ";Version=3;"))
            {
                connection.Open();
                return Convert.ToString(new SQLiteCommand(sql, connection).ExecuteScalar());
            }
        }

        internal static string RepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "RadioControl.csproj")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}

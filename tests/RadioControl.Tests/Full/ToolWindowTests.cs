using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;
using static RadioControl.Tests.Reflected;

namespace RadioControl.Tests
{
    /// <summary>
    /// The settings and tool windows as the radio windows open them: the keypad and the schedule
    /// window hand a frequency to the radio window, which sends it through MainForm3.
    /// </summary>
    public class ToolWindowTests
    {
        /// <summary>
        /// The link to the stand-in radio; a read sent through it after a command returns only
        /// once the radio has taken that command in.
        /// </summary>

        [Fact]
        public void AFrequencyKeyedInOnTheKeypadGoesToTheRadio()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                using (var radio = new StandInRadio("0570"))
                using (MainForm3 link = radio.OpenLink())
                using (var radioWindow = new MainForm9(link))
                {
                    KeypadForm._keypadLabel = "VFO A";
                    using (var keypad = new KeypadForm(radioWindow))
                    {
                        keypad.Show();
                        foreach (string key in new[] { "KeyRow1Col1Button", "KeyRow2Col1Button", "DecimalPointButton", "KeyRow4Col2Button", "KeyRow3Col1Button", "KeyRow2Col1Button" })
                            Field<Button>(keypad, key).PerformClick();
                        Assert.Equal("14.074", Field<TextBox>(keypad, "FrequencyTextBox").Text);

                        Field<Button>(keypad, "EnterButton").PerformClick();
                        link.SendCommand("ID;", true);

                        Assert.Contains("000014074;", radio.Received());
                        Assert.Equal("", Field<TextBox>(keypad, "FrequencyTextBox").Text);
                    }
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TheKeypadTakesOneDecimalPointAndNoLetters()
        {
            KeypadForm._keypadLabel = "VFO A";
            using (var link = new MainForm3())
            using (var radioWindow = new MainForm9(link))
            using (var keypad = new KeypadForm(radioWindow))
            {
                keypad.Show();
                TextBox box = Field<TextBox>(keypad, "FrequencyTextBox");
                Field<Button>(keypad, "KeyRow1Col1Button").PerformClick();
                Field<Button>(keypad, "DecimalPointButton").PerformClick();
                Field<Button>(keypad, "DecimalPointButton").PerformClick();
                Assert.Equal("1.", box.Text);

                MethodInfo keyPress = typeof(KeypadForm).GetMethod("nudgeTextBox1_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                var point = new KeyPressEventArgs('.');
                var letter = new KeyPressEventArgs('x');
                var digit = new KeyPressEventArgs('7');
                keyPress.Invoke(keypad, new object[] { box, point });
                keyPress.Invoke(keypad, new object[] { box, letter });
                keyPress.Invoke(keypad, new object[] { box, digit });
                Assert.True(point.Handled);
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
            }
        }

        [Fact]
        public void ACommaTypedAsTheDecimalSeparatorUnderAPointCultureSendsTheSameFrequency()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                KeypadForm._keypadLabel = "VFO A";
                using (var radio = new StandInRadio("0570"))
                using (MainForm3 link = radio.OpenLink())
                using (var radioWindow = new MainForm9(link))
                using (var keypad = new KeypadForm(radioWindow))
                {
                    keypad.Show();
                    TextBox box = Field<TextBox>(keypad, "FrequencyTextBox");
                    MethodInfo keyPress = typeof(KeypadForm).GetMethod("nudgeTextBox1_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                    foreach (char key in "14,074")
                    {
                        var typed = new KeyPressEventArgs(key);
                        keyPress.Invoke(keypad, new object[] { box, typed });
                        Assert.False(typed.Handled);
                        box.AppendText(key.ToString());
                    }

                    keyPress.Invoke(keypad, new object[] { box, new KeyPressEventArgs((char)13) });
                    link.SendCommand("ID;", true);

                    Assert.Contains("000014074;", radio.Received());
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void EnterOnALonePointSendsNothingAndEmptiesTheBox()
        {
            KeypadForm._keypadLabel = "VFO A";
            using (var radio = new StandInRadio("0570"))
            using (MainForm3 link = radio.OpenLink())
            using (var radioWindow = new MainForm9(link))
            using (var keypad = new KeypadForm(radioWindow))
            {
                keypad.Show();
                string[] before = radio.ReceivedThrough(link);
                Field<Button>(keypad, "DecimalPointButton").PerformClick();
                Field<Button>(keypad, "EnterButton").PerformClick();

                Assert.Equal(before.Concat(new[] { "ID;" }), radio.ReceivedThrough(link));
                Assert.Equal("", Field<TextBox>(keypad, "FrequencyTextBox").Text);
            }
        }

        [Fact]
        public void ClickingAScheduleRowTunesTheRadio()
        {
            string[][] tables = WriteSchedule("7100;0000-2400;1;1;1\n");
            try
            {
                using (var radio = new StandInRadio("0570"))
                using (MainForm3 link = radio.OpenLink())
                using (var radioWindow = new MainForm9(link))
                using (var schedule = new FilterForm(radioWindow))
                {
                    schedule.Show();
                    Application.DoEvents();
                    DataGridView grid = Field<DataGridView>(schedule, "resultsGrid");
                    Assert.Equal(1, grid.Rows.Count);
                    typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                    link.SendCommand("ID;", true);

                    Assert.Contains("007100000;", radio.Received());
                }
            }
            finally
            {
                DeleteSchedule(tables);
            }
        }
        private static string[][] WriteSchedule(string areaRows, string languages = "ID,Name\n1,B\n", string locations = "ID,Name\n1,C\n")
        {
            var tables = new[]
            {
                new[] { "tblscheduleArea", "Frequency;Time;CountryID;Location;LanguageID\n" + areaRows },
                new[] { "tblscheduleCountry", "ID,Name\n1,A\n" },
                new[] { "tblscheduleLanguage", languages },
                new[] { "tblscheduleLocation", locations },
            };
            foreach (string[] table in tables)
                System.IO.File.WriteAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, table[0] + ".csv"), table[1]);
            return tables;
        }

        private static void DeleteSchedule(string[][] tables)
        {
            foreach (string[] table in tables)
                System.IO.File.Delete(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, table[0] + ".csv"));
        }

        [Fact]
        public void TheTimeFilterShowsTheBroadcastsOnTheAirNow()
        {
            int hour = DateTime.UtcNow.Hour;
            string offAir = string.Format("{0:00}00-{1:00}00", (hour + 2) % 24, (hour + 3) % 24);
            string[][] tables = WriteSchedule("7100;0000-2400;1;1;1\n9400;" + offAir + ";1;1;1\n");
            try
            {
                using (var watcher = new ModalWatcher())
                using (var link = new MainForm3())
                using (var radioWindow = new MainForm9(link))
                using (var schedule = new FilterForm(radioWindow))
                {
                    schedule.Show();
                    Application.DoEvents();
                    Field<Button>(schedule, "filterToggleButton").PerformClick();
                    DataGridView grid = Field<DataGridView>(schedule, "resultsGrid");

                    Assert.Empty(watcher.Messages);
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal(7100.0, grid.Rows[0].Cells[0].Value);
                }
            }
            finally
            {
                DeleteSchedule(tables);
            }
        }

        [Fact]
        public void AScheduleRowWithoutACountryLeavesTheOtherRowsLoaded()
        {
            string[][] tables = WriteSchedule("7100;0000-2400;;1;1\n9400;0000-2400;1;1;1\n");
            try
            {
                using (new ModalWatcher())
                using (var link = new MainForm3())
                using (var radioWindow = new MainForm9(link))
                using (var schedule = new FilterForm(radioWindow))
                {
                    schedule.Show();
                    Application.DoEvents();

                    Assert.Equal(2, Field<DataGridView>(schedule, "resultsGrid").Rows.Count);
                }
            }
            finally
            {
                DeleteSchedule(tables);
            }
        }

        [Fact]
        public void AScheduleRowShowsItsOwnPlaceAndLanguage()
        {
            string[][] tables = WriteSchedule("7100;0000-2400;1;2;1\n", "ID,Name\n1,English\n2,French\n", "ID,Name\n1,Moscow\n2,Kaliningrad\n");
            try
            {
                using (new ModalWatcher())
                using (var link = new MainForm3())
                using (var radioWindow = new MainForm9(link))
                using (var schedule = new FilterForm(radioWindow))
                {
                    schedule.Show();
                    Application.DoEvents();
                    DataGridViewRow row = Field<DataGridView>(schedule, "resultsGrid").Rows[0];

                    Assert.Equal("Kaliningrad", row.Cells[5].Value);
                    Assert.Equal("English", row.Cells[6].Value);
                }
            }
            finally
            {
                DeleteSchedule(tables);
            }
        }

        [Fact]
        public void BackFromTheSlidersShowsThePhaseStep()
        {
            using (var wizard = new CalibrationForm(null))
            {
                wizard.Show();
                typeof(CalibrationForm).GetField("v", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wizard, 3);
                Field<Panel>(wizard, "pnFilters").BringToFront();

                Raise(Field<Button>(wizard, "btBack"), "OnClick", EventArgs.Empty);

                Assert.Same(Field<Panel>(wizard, "pnSetPhase"), wizard.GetChildAtPoint(new System.Drawing.Point(300, 200)));
            }
        }

        /// <summary>
        /// The radio menu settings window as MainForm9 makes it for the IC-7300, whose menu table
        /// is FilterTable: the blank lists of a cell another list holds and of a cell no page
        /// loads store their cells.
        /// </summary>
        [Fact]
        public void TheSettingsWindowsBlankListsStoreTheirCells()
        {
            System.Data.DataTable saved = MainForm9.FilterTable;
            string savedMode = MainForm9.ActiveMode;
            var table = new System.Data.DataTable();
            table.Columns.Add("Menu");
            table.Columns.Add("Value");
            for (int i = 0; i < 141; i++)
                table.Rows.Add(Convert.ToString(i + 1), "3");
            MainForm9.FilterTable = table;
            MainForm9.ActiveMode = "~IC7300";
            try
            {
                using (var radio = new StandInRadio("0570"))
                using (MainForm3 link = radio.OpenLink())
                using (var radioWindow = new MainForm9(link))
                using (var settings = new ConfigForm(radioWindow))
                {
                    settings.Show();
                    Application.DoEvents();
                    Field<ComboBox>(settings, "comboBox119").SelectedIndex = 2;
                    Assert.Equal("2", table.Rows[68][1]);
                    Field<ComboBox>(settings, "comboBox124").SelectedIndex = 4;
                    Assert.Equal("4", table.Rows[90][1]);
                }
            }
            finally
            {
                MainForm9.FilterTable = saved;
                MainForm9.ActiveMode = savedMode;
            }
        }

        [Fact]
        public void TheTerminalsHelpOpensAgainAfterItIsClosed()
        {
            Settings.Default.TerminalMessageFileName = "";
            Settings.Default.WKConnected = false;
            Settings.Default.LogOpen = false;
            using (var link = new MainForm3())
            using (var radioWindow = new MainForm9(link))
            using (var terminal = new TerminalForm(radioWindow))
            {
                terminal.Show();
                ToolStripMenuItem help = Field<ToolStripMenuItem>(terminal, "aboutMenuItem");
                help.PerformClick();
                HelpPreviewForm first = Application.OpenForms.OfType<HelpPreviewForm>().Single();
                first.Close();
                help.PerformClick();

                Assert.Single(Application.OpenForms.OfType<HelpPreviewForm>());
                Assert.NotSame(first, Application.OpenForms.OfType<HelpPreviewForm>().Single());
                Application.OpenForms.OfType<HelpPreviewForm>().Single().Close();
            }
        }

        private static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        [Fact]
        public void AutoUpdateChoicesAreKeptAfterARestart()
        {
            Settings.Default.Aux2AutoBand = false;
            Settings.Default.Aux2AutoRate = 500;
            Settings.Default.Save();
            using (var setup = new MainForm7())
            using (var form = new AutoSettingsForm(setup))
            {
                form.Show();
                Application.DoEvents();
                form.Aux2AutoBand.Checked = false;
                Click(form.Aux2AutoBand);
                Field<NumericUpDown>(form, "aux2Rate").Value = 1500;
                form.SaveButton.PerformClick();
            }
            Settings.Default.Reload();

            Assert.True(Settings.Default.Aux2AutoBand);
            Assert.Equal(1500m, Settings.Default.Aux2AutoRate);
        }

        [Fact]
        public void TheInformationFeedExcludesTheOtherAutoUpdates()
        {
            using (var setup = new MainForm7())
            using (var form = new AutoSettingsForm(setup))
            {
                form.Show();
                Application.DoEvents();
                form.Aux3AutoInf.Checked = false;
                form.Aux3AutoVfoA.Checked = true;
                form.Aux3AutoBand.Checked = true;

                Click(form.Aux3AutoInf);
                Assert.True(form.Aux3AutoInf.Checked);
                Assert.False(form.Aux3AutoVfoA.Checked);
                Assert.False(form.Aux3AutoBand.Checked);

                Click(form.Aux3AutoVfoB);
                Assert.True(form.Aux3AutoVfoB.Checked);
                Assert.False(form.Aux3AutoInf.Checked);
            }
        }
    }
}

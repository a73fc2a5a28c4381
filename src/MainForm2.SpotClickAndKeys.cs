/*
 * Handles spot-grid clicks, function-key macros, a space-bar shortcut, the scan toggle, log reset,
 * help launch and the two preset buttons of the main form, mostly by sending short
 * semicolon-terminated command strings through configStore. A grid click imports the clicked
 * spot's cells into configStore and, if AutoTune is checked, picks a band table by frequency,
 * finds the narrowest range row that contains the frequency, and maps its mode text to a command
 * in DispatchCommand. The click handler uses smallestGap and pendingCommand as scratch state and
 * resets them to 8000 and empty after every dispatch, so each click starts from the same values.
 * Most handlers swallow exceptions, so bad input or a failed write simply ends the action with no
 * message.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace RadioControl
{
    public partial class MainForm2 : Form, ICommandEncoder
    {
        /// <summary>
        /// Reads column 3 as the frequency, column 0 and column 2 as the other spot fields, and
        /// passes all three to configStore.ImportRecord before any tuning step. Clicking a header
        /// row gives RowIndex -1, and an empty cell gives a null Value; either throws and is
        /// silently caught, so nothing is imported or sent.
        /// </summary>
        private void OnSpotGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            string text;
            string value;
            string text2;
            if (!(sender is DataGridView dataGridView))
            {
                return;
            }
            try
            {
                text = dataGridView.Rows[e.RowIndex].Cells[3].Value.ToString();
                value = dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                text2 = dataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                // Import happens whether or not AutoTune is checked, so every valid click records
                // the spot even when no mode command follows.
                this.configStore.ImportRecord(text, value, text2);
                if (this.AutoTune.Checked)
                {
                    double num = Convert.ToDouble(text);
                    // Only the listed ranges select a table. A frequency in a gap between them,
                    // such as 2500.0 or 11000.0, or anything below 1800.0 or at 148000.0 and
                    // above, matches no branch, so nothing is dispatched after the import.
                    if (num >= 1800.0)
                    {
                        if (num < 2000.0)
                        {
                            // Builds a DataTable filter that keeps rows whose
                            // Frequency..FrequencyTop span contains num, bounds included. For num
                            // 1840.0 the text is "1840 >= Frequency AND 1840 <= FrequencyTop".
                            string expression = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow in this.bandTable160.Select(expression))
                            {
                                // Span width is column 1 minus column 0; the narrowest containing
                                // row wins, and column 2 of that row becomes the mode text. A row
                                // is picked only if its width is below the current smallestGap, so
                                // widths of 8000 or more are never chosen.
                                double num3 = Convert.ToDouble(dataRow[1]) - Convert.ToDouble(dataRow[0]);
                                if (num3 < this.smallestGap)
                                {
                                    this.smallestGap = num3;
                                    this.pendingCommand = Convert.ToString(dataRow[2]);
                                }
                            }
                            // If no row matched, pendingCommand still holds the empty string from
                            // the last reset, which DispatchCommand ignores. Resetting both fields
                            // right after the call keeps one click's best match from affecting the
                            // next.
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 3500.0 && num < 4000.0)
                        {
                            string expression2 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow2 in this.bandMapTable.Select(expression2))
                            {
                                double num4 = Convert.ToDouble(dataRow2[1]) - Convert.ToDouble(dataRow2[0]);
                                if (num4 < this.smallestGap)
                                {
                                    this.smallestGap = num4;
                                    this.pendingCommand = Convert.ToString(dataRow2[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 5330.5 && num < 5403.5)
                        {
                            string expression3 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow3 in this.bandTable60.Select(expression3))
                            {
                                double num5 = Convert.ToDouble(dataRow3[1]) - Convert.ToDouble(dataRow3[0]);
                                if (num5 < this.smallestGap)
                                {
                                    this.smallestGap = num5;
                                    this.pendingCommand = Convert.ToString(dataRow3[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 7000.0 && num < 7300.0)
                        {
                            string expression4 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow4 in this.alarmsTable.Select(expression4))
                            {
                                double num6 = Convert.ToDouble(dataRow4[1]) - Convert.ToDouble(dataRow4[0]);
                                if (num6 < this.smallestGap)
                                {
                                    this.smallestGap = num6;
                                    this.pendingCommand = Convert.ToString(dataRow4[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 10100.0 && num < 10150.0)
                        {
                            string expression5 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow5 in this.bandTable30.Select(expression5))
                            {
                                double num7 = Convert.ToDouble(dataRow5[1]) - Convert.ToDouble(dataRow5[0]);
                                if (num7 < this.smallestGap)
                                {
                                    this.smallestGap = num7;
                                    this.pendingCommand = Convert.ToString(dataRow5[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 14000.0 && num < 14350.0)
                        {
                            // Worked example: num 14074.0 selects bandTable20. Given rows
                            // 14000–14350 (width 350) and 14070–14095 (width 25), both contain
                            // 14074, the second is narrower, so its column 2 value is dispatched.
                            string expression6 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow6 in this.bandTable20.Select(expression6))
                            {
                                double num8 = Convert.ToDouble(dataRow6[1]) - Convert.ToDouble(dataRow6[0]);
                                if (num8 < this.smallestGap)
                                {
                                    this.smallestGap = num8;
                                    this.pendingCommand = Convert.ToString(dataRow6[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 18068.0 && num < 18168.0)
                        {
                            string expression7 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow7 in this.bandTable17.Select(expression7))
                            {
                                double num9 = Convert.ToDouble(dataRow7[1]) - Convert.ToDouble(dataRow7[0]);
                                if (num9 < this.smallestGap)
                                {
                                    this.smallestGap = num9;
                                    this.pendingCommand = Convert.ToString(dataRow7[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 21000.0 && num < 21450.0)
                        {
                            string expression8 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow8 in this.bandTable15.Select(expression8))
                            {
                                double num10 = Convert.ToDouble(dataRow8[1]) - Convert.ToDouble(dataRow8[0]);
                                if (num10 < this.smallestGap)
                                {
                                    this.smallestGap = num10;
                                    this.pendingCommand = Convert.ToString(dataRow8[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 24890.0 && num < 24990.0)
                        {
                            string expression9 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow9 in this.bandTable12.Select(expression9))
                            {
                                double num11 = Convert.ToDouble(dataRow9[1]) - Convert.ToDouble(dataRow9[0]);
                                if (num11 < this.smallestGap)
                                {
                                    this.smallestGap = num11;
                                    this.pendingCommand = Convert.ToString(dataRow9[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 28000.0 && num < 29700.0)
                        {
                            string expression10 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow10 in this.bandTable10.Select(expression10))
                            {
                                double num12 = Convert.ToDouble(dataRow10[1]) - Convert.ToDouble(dataRow10[0]);
                                if (num12 < this.smallestGap)
                                {
                                    this.smallestGap = num12;
                                    this.pendingCommand = Convert.ToString(dataRow10[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 50000.0 && num < 54000.0)
                        {
                            string expression11 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow11 in this.bandTable6.Select(expression11))
                            {
                                double num13 = Convert.ToDouble(dataRow11[1]) - Convert.ToDouble(dataRow11[0]);
                                if (num13 < this.smallestGap)
                                {
                                    this.smallestGap = num13;
                                    this.pendingCommand = Convert.ToString(dataRow11[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                        else if (num >= 144000.0 && num < 148000.0)
                        {
                            string expression12 = num + " >= Frequency AND " + num + " <= FrequencyTop";
                            foreach (DataRow dataRow12 in this.bandTable2.Select(expression12))
                            {
                                double num14 = Convert.ToDouble(dataRow12[1]) - Convert.ToDouble(dataRow12[0]);
                                if (num14 < this.smallestGap)
                                {
                                    this.smallestGap = num14;
                                    this.pendingCommand = Convert.ToString(dataRow12[2]);
                                }
                            }
                            this.DispatchCommand(this.pendingCommand);
                            this.pendingCommand = "";
                            this.smallestGap = 8000.0;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a mode string from a band-table row to a fixed command string and sends it through
        /// configStore.ApplyFilter. Matching is exact and case-sensitive, including the trailing
        /// "*" in two cases. Any other value, including the empty string, falls through and sends
        /// nothing.
        /// </summary>
        private void DispatchCommand(string mode)
        {
            string text = mode;
            switch (text)
            {
                case "2NFM":
                    this.configStore.ApplyFilter("ZI07A;");
                    return;
                case "UNFM":
                    this.configStore.ApplyFilter("ZI05A;");
                    return;
                case "WNFM":
                    this.configStore.ApplyFilter("ZI00A;");
                    return;
                case "UUSB":
                    this.configStore.ApplyFilter("ZI03A;");
                    return;
                case "ALSB":
                    this.configStore.ApplyFilter("AD02A;");
                    return;
                case "2USB":
                    this.configStore.ApplyFilter("ZI09A;");
                    return;
                case "ANFM*":
                    this.configStore.ApplyFilter("AD12A;");
                    return;
                case "ALSB*":
                    this.configStore.ApplyFilter("AD06A;");
                    return;
            }
        }

        /// <summary>
        /// Satisfies ICommandEncoder by returning the constant "true" for any input; the argument
        /// is never read.
        /// </summary>
        public string Encode(string command)
        {
            return "true";
        }

        /// <summary>
        /// Starts the default handler for an http URL built from ClientName. If Process.Start
        /// throws, for example when no handler is registered, a message box is shown instead; its
        /// result is not used.
        /// </summary>
        private void OpenHelp(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://" + this.ClientName);
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Cannot launch the Elecraft Play Station Web App. Ensure your browser is installed on your device.");
            }
        }

        /// <summary>
        /// IsPaused is true while refreshTimer runs and the button reads "Scanning ...", and false
        /// once the timer is stopped. Each click flips the flag, restyles clearButton with
        /// SelectedColor or idleColor, and starts or stops the timer to match.
        /// </summary>
        private void ToggleScan(object sender, EventArgs e)
        {
            if (this.IsPaused)
            {
                this.IsPaused = false;
                this.clearButton.ForeColor = this.idleColor;
                this.clearButton.FlatStyle = FlatStyle.Popup;
                this.clearButton.Text = "Scan Stopped";
                this.refreshTimer.Stop();
                return;
            }
            this.IsPaused = true;
            this.clearButton.ForeColor = this.SelectedColor;
            this.clearButton.FlatStyle = FlatStyle.Standard;
            this.clearButton.Text = "Scanning ...";
            this.refreshTimer.Start();
        }

        /// <summary>
        /// Sends the ASCII bytes of "FA;" to clusterStream, then clears every row of the shared
        /// static LogTable. The order matters: if the write throws, the catch skips the clear, so
        /// the log is only emptied after a successful write.
        /// </summary>
        private void ResetLog(object sender, EventArgs e)
        {
            try
            {
                byte[] bytes = Encoding.ASCII.GetBytes("FA;");
                this.clusterStream.Write(bytes, 0, bytes.Length);
                MainForm2.LogTable.Rows.Clear();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// F1 through F8 each read their own macro string from application settings and pass it to
        /// configStore.SetFormat, without marking the key as handled. Space sends "TX;" only when
        /// the SpaceBarTransmit setting is on; other keys do nothing here.
        /// </summary>
        private void OnMacroKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                try
                {
                    string f1Macro = ElmeLix.Properties.Settings.Default.F1Macro;
                    // A macro is sent only when its last character is ";". An empty macro makes
                    // Substring(-1, 1) throw and a null macro throws on Length; both are caught,
                    // so an unset key sends nothing.
                    if (f1Macro.Substring(f1Macro.Length - 1, 1) == ";")
                    {
                        this.configStore.SetFormat(f1Macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                try
                {
                    string f2Macro = ElmeLix.Properties.Settings.Default.F2Macro;
                    // Same rule as F1: F2's macro is sent only if it ends with ";", and an empty
                    // or null value is caught and skipped.
                    if (f2Macro.Substring(f2Macro.Length - 1, 1) == ";")
                    {
                        this.configStore.SetFormat(f2Macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                try
                {
                    string f3Macro = ElmeLix.Properties.Settings.Default.F3Macro;
                    // F3 follows the same check; a value like "XY" without a trailing ";" is
                    // ignored.
                    if (f3Macro.Substring(f3Macro.Length - 1, 1) == ";")
                    {
                        this.configStore.SetFormat(f3Macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                try
                {
                    string f4Macro = ElmeLix.Properties.Settings.Default.F4Macro;
                    // F4 follows the same trailing-";" check before SetFormat.
                    if (f4Macro.Substring(f4Macro.Length - 1, 1) == ";")
                    {
                        this.configStore.SetFormat(f4Macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                try
                {
                    string f5Macro = ElmeLix.Properties.Settings.Default.F5Macro;
                    // F5 follows the same trailing-";" check before SetFormat.
                    if (f5Macro.Substring(f5Macro.Length - 1, 1) == ";")
                    {
                        this.configStore.SetFormat(f5Macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F6)
            {
                try
                {
                    string f6Macro = ElmeLix.Properties.Settings.Default.F6Macro;
                    // F6 follows the same trailing-";" check before SetFormat.
                    if (f6Macro.Substring(f6Macro.Length - 1, 1) == ";")
                    {
                        this.configStore.SetFormat(f6Macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F7)
            {
                try
                {
                    string f7Macro = ElmeLix.Properties.Settings.Default.F7Macro;
                    // F7 follows the same trailing-";" check before SetFormat.
                    if (f7Macro.Substring(f7Macro.Length - 1, 1) == ";")
                    {
                        this.configStore.SetFormat(f7Macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F8)
            {
                try
                {
                    string f8Macro = ElmeLix.Properties.Settings.Default.F8Macro;
                    // F8 follows the same trailing-";" check before SetFormat.
                    if (f8Macro.Substring(f8Macro.Length - 1, 1) == ";")
                    {
                        this.configStore.SetFormat(f8Macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit && e.KeyCode == Keys.Space)
            {
                // Unlike the macro keys, this goes through ApplyFilter rather than SetFormat.
                this.configStore.ApplyFilter("TX;");
                // Setting Handled keeps the focused control from also acting on the space, such as
                // typing a space into a text box or clicking a focused button.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves the "PRNFM" preset, then marks bandP1Button as selected and bandP2Button as idle,
        /// so exactly one of the two shows SelectedColor after the click.
        /// </summary>
        private void SelectVfoA(object sender, EventArgs e)
        {
            this.SavePreset("PRNFM");
            this.bandP1Button.ForeColor = this.SelectedColor;
            this.bandP1Button.FlatStyle = FlatStyle.Standard;
            this.bandP2Button.ForeColor = this.idleColor;
            this.bandP2Button.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Mirror of SelectVfoA: saves "PRLSB" and highlights bandP2Button while returning
        /// bandP1Button to the idle look.
        /// </summary>
        private void SelectVfoB(object sender, EventArgs e)
        {
            this.SavePreset("PRLSB");
            this.bandP2Button.ForeColor = this.SelectedColor;
            this.bandP2Button.FlatStyle = FlatStyle.Standard;
            this.bandP1Button.ForeColor = this.idleColor;
            this.bandP1Button.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Returns both preset buttons to idleColor and Popup style without saving any preset,
        /// leaving neither shown as selected.
        /// </summary>
        private void ResetVfoColors()
        {
            this.bandP1Button.ForeColor = this.idleColor;
            this.bandP1Button.FlatStyle = FlatStyle.Popup;
            this.bandP2Button.ForeColor = this.idleColor;
            this.bandP2Button.FlatStyle = FlatStyle.Popup;
        }
    }
}

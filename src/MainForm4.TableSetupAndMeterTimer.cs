/*
 * Builds two-column or ten-column DataTables from string-array rows, polls the radio over a timer,
 * and scales meter readings onto progress bars. BuildSummaryTable and BuildDetailTable fill the
 * shared FilterTable and DetailTable fields rather than creating new tables. OnPollTimerElapsed
 * sends six fixed commands through radioLink while isConnected is set. UpdateProgressBars reads a
 * bar selector and a three-digit level from each message, then applies per-bar scale factors that
 * depend on CurrentMode and isConnected.
 */
namespace RadioControl
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using Mitov.InstrumentLab;
    using System.IO.Ports;
    using System.Speech.Synthesis;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Adds two columns to the shared FilterTable and appends each array as one row, with
        /// values filling columns left to right; FilterTable must not already hold columns with
        /// these names, and each array may have at most two values.
        /// </summary>
        private System.Data.DataTable BuildSummaryTable(List<string[]> rows)
        {
            DataColumn dc_id = FilterTable.Columns.Add(EmbeddedStrings.ReadString(67579));
            DataColumn dc_description = FilterTable.Columns.Add(EmbeddedStrings.ReadString(67598));

            // A string[] passes to Rows.Add as its params object[] through array covariance, so
            // each element maps to one column; an empty list returns a table with headers and no
            // rows.
            foreach (String[] s in rows)
            {
                FilterTable.Rows.Add(s);
            }
            return (FilterTable);
        }

        /// <summary>
        /// Picks the column layout from isConnected: two columns when connected and ten otherwise,
        /// so callers must build their row arrays for the layout that matches the current
        /// connection state.
        /// </summary>
        private System.Data.DataTable BuildDetailTable(List<string[]> rows)
        {
            if (this.isConnected)
            {
                DataColumn dc_id = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67579));

                // The header read from 67598 is the second column here but the fourth column in
                // the disconnected layout, so the same data goes to a different position in each
                // case.
                DataColumn dc_description = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67598));

                foreach (String[] s in rows)
                {
                    DetailTable.Rows.Add(s);
                }
            }
            else
            {
                DataColumn dc_id = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67579));

                DataColumn dc_description = DetailTable.Columns.Add(EmbeddedStrings.ReadString(595));

                DataColumn dc_connectiontype = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67609));

                DataColumn dc_manufacturer = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67598));

                DataColumn dc_control = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67632));

                DataColumn dc_enabled = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67641));

                DataColumn dc_capabilities = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67648));
                DataColumn dc_transverter = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67655));
                DataColumn dc_attributes = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67666));
                DataColumn dc_model = DetailTable.Columns.Add(EmbeddedStrings.ReadString(67679));

                // Each array fills the ten columns in the order they were added just above, so
                // reordering these Add calls changes which value lands under which header.
                foreach (String[] s in rows)
                {
                    DetailTable.Rows.Add(s);
                }
            }

            return (DetailTable);
        }

        /// <summary>
        /// On each tick while connected, sends six commands in a fixed order, passing true to every
        /// call; the replies are held only in locals within this method.
        /// </summary>
        public void OnPollTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Nothing is sent while disconnected, so ticks that arrive before a connection is
                // made, or after it ends, do nothing.
                if (this.isConnected)
                {
                    string response1 = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), (true));
                    string response2 = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), (true));
                    string response3 = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), (true));
                    string response4 = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), (true));
                    string response5 = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), (true));
                    string response6 = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), (true));
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Expects a message of at least six characters. The character at index 2 picks the bar,
        /// and indexes 3 to 5 hold a decimal level. A shorter or non-numeric message throws here,
        /// since nothing in this method catches it.
        /// </summary>
        private void UpdateProgressBars(string message)
        {
            if (this.InvokeRequired)
            {
                // Re-enters on the UI thread because the bars are controls. The else-if chain
                // ensures the calling thread does nothing more after Invoke returns.
                this.Invoke(new Action<string>(this.UpdateProgressBars), new object[] { message });
            }
            else if (MainForm4.CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                double level = System.Convert.ToDouble(message.Substring(3, 3));
                double rawLevel = level;
                message = message.Substring(2, 1);

                if (message == EmbeddedStrings.ReadString(17651))
                {
                    // Most bars map a 0 to 255 reading onto a 0 to 24 scale and then trim it; for
                    // example, a level of 128 becomes 128 × 24 / 255 × 0.95 ≈ 11.45.
                    level = level * 24.0 / 255.0 * 0.95;
                    this.channel3Bar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(23819))
                {
                    level = level * 24.0 / 255.0 * 0.95;
                    this.alternateBar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(23813))
                {
                    // The channel2 reading is scaled against 224 with a factor chosen by range:
                    // below 69, 69 to 111, 112 to 159, and 160 up. For example, 100 falls in the
                    // second band, giving 100 × 24 / 224 × 0.8 ≈ 8.57.
                    if (level < 69)
                    {
                        level = level * 24.0 / 224.0 * 0.85;
                        this.channel2Bar.Value = level;
                    }
                    else if (level >= 69 && level < 112)
                    {
                        level = level * 24.0 / 224.0 * 0.8;
                        this.channel2Bar.Value = level;
                    }
                    else if (level >= 112 && level < 160)
                    {
                        level = level * 24.0 / 224.0 * 0.75;
                        this.channel2Bar.Value = level;
                    }
                    else
                    {
                        level = level * 24.0 / 224.0 * 0.8;
                        this.channel2Bar.Value = level;
                    }
                }
                else if (message == EmbeddedStrings.ReadString(23810))
                {
                    // Only in this mode is channel1 multiplied by 4.4, so a reading of 50 becomes
                    // 220; the other two branches pass the raw level through.
                    this.channel1Bar.Value = level * 4.4;
                }
                else if (message == EmbeddedStrings.ReadString(17680))
                {
                    level = level * 24.0 / 255.0 * 0.95;
                    this.channel6Bar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(23816))
                {
                    level = level * 24.0 / 255.0 * 1.1;
                    this.channel4Bar.Value = level;
                }
            }
            else if (this.isConnected && MainForm4.CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                double level = System.Convert.ToDouble(message.Substring(3, 3));
                double rawLevel = level;
                message = message.Substring(2, 1);

                if (message == EmbeddedStrings.ReadString(17651))
                {
                    level = level * 24.0 / 255.0 * 0.95;
                    this.channel3Bar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(23819))
                {
                    level = level * 24.0 / 255.0 * 0.95;
                    this.alternateBar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(23813))
                {
                    if (level < 69)
                    {
                        level = level * 24.0 / 224.0 * 0.7;
                        this.channel2Bar.Value = level;
                    }
                    else if (level >= 69 && level < 112)
                    {
                        level = level * 24.0 / 224.0 * 0.75;
                        this.channel2Bar.Value = level;
                    }
                    else if (level >= 112 && level < 160)
                    {
                        level = level * 24.0 / 224.0 * 0.7;
                        this.channel2Bar.Value = level;
                    }
                    else
                    {
                        level = level * 24.0 / 224.0 * 0.8;
                        this.channel2Bar.Value = level;
                    }
                }
                else if (message == EmbeddedStrings.ReadString(23810))
                {
                    this.channel1Bar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(17680))
                {
                    level = level * 24.0 / 255.0 * 0.95;
                    this.channel6Bar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(23816))
                {
                    level = level * 24.0 / 255.0 * 0.95;
                    this.channel4Bar.Value = level;
                }
            }
            else if (MainForm4.CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                double level = System.Convert.ToDouble(message.Substring(3, 3));
                double rawLevel = level;
                message = message.Substring(2, 1);

                if (message == EmbeddedStrings.ReadString(17651))
                {
                    level = level * 24.0 / 255.0 * 0.95;
                    this.channel3Bar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(23819))
                {
                    level = level * 24.0 / 255.0 * 0.95;
                    this.alternateBar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(23813))
                {
                    if (level < 69)
                    {
                        level = level * 24.0 / 224.0 * 0.85;
                        this.channel2Bar.Value = level;
                    }
                    else if (level >= 69 && level < 112)
                    {
                        level = level * 24.0 / 224.0 * 0.8;
                        this.channel2Bar.Value = level;
                    }
                    else if (level >= 112 && level < 160)
                    {
                        level = level * 24.0 / 224.0 * 0.8;
                        this.channel2Bar.Value = level;
                    }
                    else
                    {
                        level = level * 24.0 / 224.0 * 0.9;
                        this.channel2Bar.Value = level;
                    }
                }
                else if (message == EmbeddedStrings.ReadString(23810))
                {
                    this.channel1Bar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(17680))
                {
                    level = level * 24.0 / 255.0 * 0.95;
                    this.channel6Bar.Value = level;
                }
                else if (message == EmbeddedStrings.ReadString(23816))
                {
                    // Channel4 gets its largest factor in this mode. A level of 200 becomes 200 ×
                    // 24 / 255 × 1.25 ≈ 23.53, close to the top of the 24 scale.
                    level = level * 24.0 / 255.0 * 1.25;
                    this.channel4Bar.Value = level;
                }
            }
        }
    }
}

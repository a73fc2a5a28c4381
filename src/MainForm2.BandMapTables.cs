/*
 * Runs when the main form loads. It puts the window back at the position saved in the settings,
 * using fixed positions instead when the saved spot is the minimized marker or is judged off
 * screen, and then restores the saved size. It makes sure two folders exist under the user's
 * Documents folder and tries to fill the shared dataSet from an XML file there, pointing the
 * twelve band, band map and alarms table fields at the loaded tables. If that read throws for any
 * reason, the same fields each get three columns and a fixed set of default rows, are attached to
 * dataSet and are written back to the same file, so the next load can read them. Finally it
 * restores the AutoTune checkbox from the settings and starts pollTimer, which calls
 * OnPurgeTimerElapsed once a minute.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm2 : Form, ICommandEncoder
    {
        /// <summary>
        /// All steps run in order on the UI thread; only the timer started at the end runs code
        /// later. Every table field must already hold a DataTable instance when the XML read fails,
        /// because the catch branch adds columns to those fields directly, and a null field would
        /// throw out of this handler.
        /// </summary>
        private void OnFormLoad2(object sender, EventArgs e)
        {
            // Pumps the pending window messages before any layout work, so queued messages, and
            // any handlers they trigger, run before the position and size below are set.
            Application.DoEvents();
            // Set windows position to previous value
            int X = Settings.Default.clFormXPosition;
            int Y = Settings.Default.clFormYPosition;

            // The single | evaluates both comparisons, and either coordinate alone being the
            // marker resets both; for example, a saved (-32000, 300) becomes (20, 20).
            if (X == -32000 | Y == -32000) // check for minimized window coordinates
            {
                X = 20;
                Y = 20;
            }

            var point = new Point(X, Y); // create new Point ( -32000, -32000 is minimized)
           
            // The result of IsPointOnScreen decides whether the point is used, and the reset (20,
            // 20) point from the check above goes through this test as well.
            var onScreen = IsPointOnScreen(point);

            if (onScreen)
            {
                Location = point;
            }
            else
            {
                // When the point is judged off screen, the window goes to a fixed (120, 120) and
                // the saved coordinates are dropped.
                X = 120;
                Y = 120;
                point = new Point(X, Y); // create new Point ( -32000, -32000 is minimized)
                Location = point;
            }

            // The size is restored from the settings whichever position branch ran, and it is not
            // checked against the screen here.
            Width = Settings.Default.clFormWidth;
            Height = Settings.Default.clFormHeight;
            #region  Open DataTable
            // Both folders sit under Environment.SpecialFolder.Personal, the user's Documents
            // folder on Windows. Directory.CreateDirectory creates any missing parent folders and
            // does nothing when the folder already exists. An exception from it, such as an
            // invalid path or denied access, is not caught here and stops the rest of the load.
            var strPathName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                              EmbeddedStrings.ReadString(14618);
            // Create the directory if it doesn't already exist
            DirectoryInfo di = Directory.CreateDirectory(strPathName);
            strPathName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                          EmbeddedStrings.ReadString(14649);
            // Create the directory if it doesn't already exist
            DirectoryInfo di2 = Directory.CreateDirectory(strPathName);
            // Try to open existing dataset

            string str = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                         EmbeddedStrings.ReadString(14678);

            // Any exception from the read, whether a missing file, a missing folder or malformed
            // XML, sends control to the catch branch, which rebuilds every table from scratch; the
            // branch does not tell these causes apart.
            try
            {
                // Open XML file

                XmlReadMode xmlReadMode = dataSet.ReadXml(str);
                // After a successful read, each of the twelve fields is repointed at the table
                // stored in dataSet under the looked-up name, replacing the instance it held
                // before, so later code works on the loaded rows.
                bandTable160 = dataSet.Tables[EmbeddedStrings.ReadString(6899)];
                bandMapTable = dataSet.Tables[EmbeddedStrings.ReadString(6912)];
                bandTable60 = dataSet.Tables[EmbeddedStrings.ReadString(6923)];
                alarmsTable = dataSet.Tables[EmbeddedStrings.ReadString(6934)];
                bandTable30 = dataSet.Tables[EmbeddedStrings.ReadString(6945)];
                bandTable20 = dataSet.Tables[EmbeddedStrings.ReadString(6956)];
                bandTable17 = dataSet.Tables[EmbeddedStrings.ReadString(6967)];
                bandTable15 = dataSet.Tables[EmbeddedStrings.ReadString(6978)];
                bandTable12 = dataSet.Tables[EmbeddedStrings.ReadString(6989)];
                bandTable10 = dataSet.Tables[EmbeddedStrings.ReadString(7000)];
                bandTable6 = dataSet.Tables[EmbeddedStrings.ReadString(7011)];
                bandTable2 = dataSet.Tables[EmbeddedStrings.ReadString(7020)];
            }
            catch (Exception)
            {
                // Xml file couldn't be read. Create new tables and dataset.
                // Set up band tables

                bandTable160.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(double));
                // bandTable160 is the only table whose first two columns are typed double; its
                // third column and every column of the other tables are strings. All tables use
                // the same three column names, and the rows below index cells by these same names,
                // so a renamed column has to change in both places.
                bandTable160.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(double));
                bandTable160.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                // Here and for every later table, all three columns hold text, so values that look
                // numeric are stored as strings and are not checked.
                bandMapTable.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                bandMapTable.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                bandMapTable.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                bandTable60.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                bandTable60.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                bandTable60.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                alarmsTable.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                alarmsTable.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                alarmsTable.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                bandTable30.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                bandTable30.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                bandTable30.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                bandTable20.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                bandTable20.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                bandTable20.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                bandTable17.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                bandTable17.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                bandTable17.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                bandTable15.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                bandTable15.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                bandTable15.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                bandTable12.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                bandTable12.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                bandTable12.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                bandTable10.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                bandTable10.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                bandTable10.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                bandTable6.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                bandTable6.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                bandTable6.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                bandTable2.Columns.Add(EmbeddedStrings.ReadString(7094), typeof(string));
                bandTable2.Columns.Add(EmbeddedStrings.ReadString(7105), typeof(string));
                bandTable2.Columns.Add(EmbeddedStrings.ReadString(7116), typeof(string));

                // Add data

                DataRow drBand = bandTable160.NewRow();
                // Rows are added table by table inside one try. The first exception ends all row
                // building, rows already added stay, and the tables are still attached and saved
                // below with whatever rows they reached.
                try
                {
                    // The int literals go into double columns and are stored as 1800.0 and 2000.0.
                    drBand[EmbeddedStrings.ReadString(7094)] = 1800;
                    drBand[EmbeddedStrings.ReadString(7105)] = 2000;
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7125);
                    bandTable160.Rows.Add(drBand);

                    drBand = bandTable160.NewRow();
                    // From this row on, bandTable160's double columns receive strings. DataRow
                    // converts each one to double on assignment and throws if the string cannot be
                    // converted; that throw lands in the catch below and skips every later row.
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7132);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7141);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    bandTable160.Rows.Add(drBand);

                    drBand = bandTable160.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7155);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7164);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14729);
                    bandTable160.Rows.Add(drBand);

                    drBand = bandTable160.NewRow();
                    // The first and second cells here reuse strings 7141 and 7155 from the two
                    // rows above, so changing either index changes more than one row.
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7141);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7155);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14736);
                    bandTable160.Rows.Add(drBand);

                    // bandMapTable gets four rows in the same three-cell pattern. Its first two
                    // rows share a first-cell string, and like every four-row table its last two
                    // rows carry the third-cell strings 14729 and 14736.
                    drBand = bandMapTable.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7195);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7204);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7125);
                    bandMapTable.Rows.Add(drBand);

                    drBand = bandMapTable.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7195);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7213);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    bandMapTable.Rows.Add(drBand);

                    drBand = bandMapTable.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7222);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7231);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14729);
                    bandMapTable.Rows.Add(drBand);

                    drBand = bandMapTable.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7231);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7240);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14736);
                    bandMapTable.Rows.Add(drBand);

                    // bandTable60 gets a single row, as does bandTable30 below, so the default
                    // tables hold between one and four rows each.
                    drBand = bandTable60.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7249);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7258);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7125);
                    bandTable60.Rows.Add(drBand);

                    // alarmsTable is filled with the same column names and the same four
                    // third-cell strings as bandTable160 and bandMapTable.
                    drBand = alarmsTable.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7267);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7276);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7125);
                    alarmsTable.Rows.Add(drBand);

                    drBand = alarmsTable.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7267);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7285);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    alarmsTable.Rows.Add(drBand);

                    drBand = alarmsTable.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7294);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7303);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14729);
                    alarmsTable.Rows.Add(drBand);

                    drBand = alarmsTable.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7303);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7312);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14736);
                    alarmsTable.Rows.Add(drBand);

                    drBand = bandTable30.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7321);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7332);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    bandTable30.Rows.Add(drBand);

                    // From here on, each table's first row carries third-cell string 7365 instead
                    // of 7125. bandTable20 through bandTable10 get four rows each, and bandTable6
                    // and bandTable2 get two each.
                    drBand = bandTable20.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7343);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7354);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7365);
                    bandTable20.Rows.Add(drBand);

                    drBand = bandTable20.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7343);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7372);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    bandTable20.Rows.Add(drBand);

                    drBand = bandTable20.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7383);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7394);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14729);
                    bandTable20.Rows.Add(drBand);

                    drBand = bandTable20.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7405);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7372);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14736);
                    bandTable20.Rows.Add(drBand);

                    drBand = bandTable17.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7416);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7427);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7365);
                    bandTable17.Rows.Add(drBand);

                    drBand = bandTable17.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7416);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7438);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    bandTable17.Rows.Add(drBand);

                    drBand = bandTable17.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7449);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7460);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14729);
                    bandTable17.Rows.Add(drBand);

                    drBand = bandTable17.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7460);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7438);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14736);
                    bandTable17.Rows.Add(drBand);

                    drBand = bandTable15.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7471);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7482);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7365);
                    bandTable15.Rows.Add(drBand);

                    drBand = bandTable15.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7471);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7493);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    bandTable15.Rows.Add(drBand);

                    drBand = bandTable15.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7504);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7515);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14729);
                    bandTable15.Rows.Add(drBand);

                    drBand = bandTable15.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7515);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7493);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14736);
                    bandTable15.Rows.Add(drBand);

                    drBand = bandTable12.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7526);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7537);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7365);
                    bandTable12.Rows.Add(drBand);

                    drBand = bandTable12.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7526);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7548);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    bandTable12.Rows.Add(drBand);

                    drBand = bandTable12.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7559);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7570);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14729);
                    bandTable12.Rows.Add(drBand);

                    drBand = bandTable12.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7570);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7548);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14736);
                    bandTable12.Rows.Add(drBand);

                    drBand = bandTable10.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7581);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7592);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7365);
                    bandTable10.Rows.Add(drBand);

                    drBand = bandTable10.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7581);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7603);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    bandTable10.Rows.Add(drBand);

                    drBand = bandTable10.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7614);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7625);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14729);
                    bandTable10.Rows.Add(drBand);

                    drBand = bandTable10.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7625);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7636);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(14736);
                    bandTable10.Rows.Add(drBand);

                    drBand = bandTable6.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7647);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7658);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7365);
                    bandTable6.Rows.Add(drBand);

                    drBand = bandTable6.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7647);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7669);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    bandTable6.Rows.Add(drBand);

                    // bandTable2 is the last table filled; when every row above succeeds, the
                    // twelve tables hold 38 rows in all.
                    drBand = bandTable2.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7680);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7693);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7365);
                    bandTable2.Rows.Add(drBand);

                    drBand = bandTable2.NewRow();
                    drBand[EmbeddedStrings.ReadString(7094)] = EmbeddedStrings.ReadString(7680);
                    drBand[EmbeddedStrings.ReadString(7105)] = EmbeddedStrings.ReadString(7706);
                    drBand[EmbeddedStrings.ReadString(7116)] = EmbeddedStrings.ReadString(7150);
                    bandTable2.Rows.Add(drBand);
                }
                catch (Exception ex)
                {
                    // The message box shows a fixed prefix followed by the full exception text,
                    // and it blocks until the user closes it, before the tables are attached.
                    DialogResult dialogResult = MessageBox.Show(EmbeddedStrings.ReadString(7719) + ex);
                }

                // Tables are attached only in this branch and only after their rows are filled.
                // DataTableCollection.Add throws if a table already belongs to a DataSet or if its
                // name is already used in this one, and such an exception is not caught here.
                dataSet.Tables.Add(bandTable160);
                dataSet.Tables.Add(bandMapTable);
                dataSet.Tables.Add(bandTable60);
                dataSet.Tables.Add(alarmsTable);
                dataSet.Tables.Add(bandTable30);
                dataSet.Tables.Add(bandTable20);
                dataSet.Tables.Add(bandTable17);
                dataSet.Tables.Add(bandTable15);
                dataSet.Tables.Add(bandTable12);
                dataSet.Tables.Add(bandTable10);
                dataSet.Tables.Add(bandTable6);
                dataSet.Tables.Add(bandTable2);
                // Now save it
                try
                {
                    // The file is written to the same Documents path and file name that the try
                    // block read from, so the next load finds it and takes the read branch.
                    var path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // WriteXml with only a path writes the data without an inline schema, so the
                    // next ReadXml infers the columns from the XML, and the double typing of
                    // bandTable160's first two columns is not carried through the file.
                    dataSet.WriteXml(path + EmbeddedStrings.ReadString(14678));
                }
                catch (Exception dsx)
                {
                    // A failed save is only reported, and the tables stay in dataSet in memory.
                    // Unless a readable file was left behind, the next start rebuilds the defaults
                    // again.
                    MessageBox.Show(EmbeddedStrings.ReadString(7732) + dsx);
                }
            }
            #endregion

            #region Checkboxes and Intervals

            // Restore the use of band maps from the settings
            AutoTune.Checked = Settings.Default.UseBandMapsForSpots;

            #endregion
            #region Create timer that fires every minute
            // System.Timers.Timer takes its interval in milliseconds, so 60000 is one minute, and
            // the first Elapsed comes a full minute after loading, not at once.
            pollTimer = new System.Timers.Timer(60000); // 60 seconds

            // With AutoReset set to true, the timer keeps firing every interval until it is
            // stopped or disposed, instead of firing once.
            pollTimer.AutoReset = true; // repeat on interval basis
            // The handler is attached before Start. No SynchronizingObject is set here, so
            // System.Timers.Timer raises Elapsed on a thread-pool thread and OnPurgeTimerElapsed
            // runs off the UI thread.
            pollTimer.Elapsed += OnPurgeTimerElapsed;
            pollTimer.Start();

            #endregion
        }
    }
}

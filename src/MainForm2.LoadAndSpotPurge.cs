/*
 * Loads the main form's saved settings and keeps the spot table current. On load it may run a
 * first-run setup, then builds the spot table and grid and starts a background cluster worker. A
 * System.Timers callback periodically deletes spots older than the configured age and refreshes
 * the grid. Methods called from background threads re-enter themselves through Invoke, so grid and
 * dialog work always runs on the UI thread. LogTable is shared by the load, purge and refresh
 * paths and must be built in OnFormLoad before the first purge can find rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm2 : Form, ICommandEncoder
    {
        /// <summary>
        /// Runs on a thread-pool thread, so it only forwards to PurgeExpiredSpots, which marshals
        /// itself onto the UI thread. The empty string is just the unused argument.
        /// </summary>
        public void OnPurgeTimerElapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            PurgeExpiredSpots("");
        }
        private void PurgeExpiredSpots(string value)
        {
            // Invoke blocks the timer thread until the purge finishes on the UI thread. Then it
            // returns without running the else branch twice.
            if (InvokeRequired)
            {
                var result = Invoke((Action<string>)PurgeExpiredSpots, value);
            }
            else
            {
                try
                {
                    // SpotAge is added as minutes below. With SpotAge 30, a spot stamped 12:00 is
                    // deleted on the first tick at or after 12:30 UTC.
                    retryIntervalMs = Convert.ToDouble(ElmeLix.Properties.Settings.Default.SpotAge);
                    // Committing first makes every row Unchanged, so Delete below only marks rows
                    // and the row count stays fixed during the loop.
                    LogTable.AcceptChanges();
                    DateTime spotTime;
                    int rowCount = LogTable.Rows.Count;
                    // Walking from the last index down keeps the remaining indices valid even if a
                    // deletion removes a row at once.
                    for (int i = rowCount - 1; i >= 0; i--)
                    {
                        var currentRow = LogTable.Rows[i];
                        // The timestamp column is parsed with an exact, culture-invariant pattern.
                        // The result is compared with DateTime.UtcNow, so stored times are treated
                        // as UTC. A value that does not match the pattern throws and ends the
                        // whole pass.
                        spotTime = DateTime.ParseExact((Convert.ToString(currentRow[EmbeddedStrings.ReadString(14745)])),
                               EmbeddedStrings.ReadString(14754), System.Globalization.CultureInfo.InvariantCulture);
                        if (spotTime.AddMinutes(retryIntervalMs) <= DateTime.UtcNow)
                        {
                            currentRow.Delete();
                        }
                    }
                    // The second commit removes all rows marked Deleted in one step, before the
                    // grid is redrawn.
                    LogTable.AcceptChanges();
                    RefreshSpotsGrid("");
                }
                catch (Exception)
                {
                }
            }
        }
        private void RefreshSpotsGrid(string value)
        {
            // Marshals to the UI thread the same way as PurgeExpiredSpots, because it is also
            // called from the purge path.
            if (InvokeRequired)
            {
                var result = Invoke((Action<string>)RefreshSpotsGrid, value);
            }
            else
            {
                try
                {
                    dataGrid.Update();
                    dataGrid.Refresh();
                    // Scrolls back to the first row after each refresh. Any exception from these
                    // grid calls is ignored.
                    dataGrid.FirstDisplayedScrollingRowIndex = 0;
                }
                catch
                {

                }
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // If the returned text contains the embedded marker string, the message is shown and
            // none of the setup below runs. That leaves no table, timer or worker for this
            // session.
            string updateResult = callsignLookup.UpdateDatabase();
            if (updateResult.Contains(EmbeddedStrings.ReadString(14341)))
            {
                DialogResult messageResult = MessageBox.Show(EmbeddedStrings.ReadString(14795) + updateResult);
            }
            else
            {
                Color[] skinColors = new Color[4];
                // The four-element array is replaced by whatever GetSkinColors returns. Only its
                // first two entries are used.
                skinColors = SkinPalette.GetSkinColors(colorPanel);
                SelectedColor = skinColors[0]; // getting the dark color
                idleColor = skinColors[1]; // getting thw light color

                // Button state is recorded in its ForeColor. Later checks compare against
                // SelectedColor, so SelectedColor and idleColor must differ for those checks to
                // work.
                bandAllButton.ForeColor = SelectedColor;
                bandAllButton.FlatStyle = FlatStyle.Standard;

                // AutoReconnect takes the clFirstRun setting. Further down, a true value triggers
                // the info and settings dialogs before connecting.
                AutoReconnect = ElmeLix.Properties.Settings.Default.clFirstRun;
                ClientName = ElmeLix.Properties.Settings.Default.clUserid;
                Password = ElmeLix.Properties.Settings.Default.clPassword;
                DeviceId = ElmeLix.Properties.Settings.Default.clEmail;
                EnableAlertsCheckBox.ForeColor = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clNewSpotColor);
                ShowLogCheckBox.ForeColor = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clWorkedSpotColor);
                ConfirmedCheckBox.ForeColor = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clConfirmedSpotColor);
                AutoConnectCheckBox.ForeColor = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clVerifiedSpotColor);
                LastUpdated = Convert.ToDateTime(ElmeLix.Properties.Settings.Default.clLastEntityUpdate);
                
                ClusterHost = ElmeLix.Properties.Settings.Default.clClusterNode;
                Callsign = ElmeLix.Properties.Settings.Default.clClusterCallSign;
                Comment = ElmeLix.Properties.Settings.Default.clCustomClusterAddress;
                CustomClusterPort = ElmeLix.Properties.Settings.Default.clCustumClusterPort;
                
                // set band filter buttons appropriately
                bandAllButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilterAll ? SelectedColor : idleColor);
                // The All filter picks one of two embedded connectionTemplate strings. Only when
                // All is off are the preset or per-band settings applied.
                if (bandAllButton.ForeColor == SelectedColor)
                {
                    connectionTemplate = EmbeddedStrings.ReadString(15125);
                    bandAllButton.FlatStyle = FlatStyle.Standard;
                }
                else
                {
                    bandAllButton.FlatStyle = FlatStyle.Popup;
                    connectionTemplate = EmbeddedStrings.ReadString(15132);
                    if (ElmeLix.Properties.Settings.Default.BandFilterP1Selected || ElmeLix.Properties.Settings.Default.BandFilterP2Selected)
                    {
                        // If both preset flags are set, P1 takes priority and P2 is shown as idle.
                        if (ElmeLix.Properties.Settings.Default.BandFilterP1Selected)
                        {
                            ApplyPreset(EmbeddedStrings.ReadString(15143));
                            bandP1Button.ForeColor = SelectedColor;
                            bandP1Button.FlatStyle = FlatStyle.Standard;
                            bandP2Button.ForeColor = idleColor;
                            bandP2Button.FlatStyle = FlatStyle.Popup;
                        }
                        else
                        {
                            ApplyPreset(EmbeddedStrings.ReadString(15146));
                            bandP2Button.ForeColor = SelectedColor;
                            bandP2Button.FlatStyle = FlatStyle.Standard;
                            bandP1Button.ForeColor = idleColor;
                            bandP1Button.FlatStyle = FlatStyle.Popup;
                        }
                    }

                    else
                    {
                        // Each band button gets the selected color and Standard style when its
                        // setting is on. Buttons that are off get only idleColor and keep whatever
                        // FlatStyle they already had.
                        band160mButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter160 ? SelectedColor : idleColor);
                        if (band160mButton.ForeColor == SelectedColor)
                        {
                            band160mButton.FlatStyle = FlatStyle.Standard;
                        }
                        band80mButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter80 ? SelectedColor : idleColor);
                        if (band80mButton.ForeColor == SelectedColor)
                        {
                            band80mButton.FlatStyle = FlatStyle.Standard;
                        }
                        band60mButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter60 ? SelectedColor : idleColor);
                        if (band60mButton.ForeColor == SelectedColor)
                        {
                            band60mButton.FlatStyle = FlatStyle.Standard;
                        }
                        band40mButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter40 ? SelectedColor : idleColor);
                        if (band40mButton.ForeColor == SelectedColor)
                        {
                            band40mButton.FlatStyle = FlatStyle.Standard;
                        }
                        band30mButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter30 ? SelectedColor : idleColor);
                        if (band30mButton.ForeColor == SelectedColor)
                        {
                            band30mButton.FlatStyle = FlatStyle.Standard;
                        }
                        band20mButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter20 ? SelectedColor : idleColor);
                        if (band20mButton.ForeColor == SelectedColor)
                        {
                            band20mButton.FlatStyle = FlatStyle.Standard;
                        }
                        // addButton takes its state from the clFilter17 setting.
                        addButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter17 ? SelectedColor : idleColor);
                        if (addButton.ForeColor == SelectedColor)
                        {
                            addButton.FlatStyle = FlatStyle.Standard;
                        }
                        band15mButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter15 ? SelectedColor : idleColor);
                        if (band15mButton.ForeColor == SelectedColor)
                        {
                            band15mButton.FlatStyle = FlatStyle.Standard;
                        }
                        band12mButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter12 ? SelectedColor : idleColor);
                        if (band12mButton.ForeColor == SelectedColor)
                        {
                            band12mButton.FlatStyle = FlatStyle.Standard;
                        }
                        band10mButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter10 ? SelectedColor : idleColor);
                        if (band10mButton.ForeColor == SelectedColor)
                        {
                            band10mButton.FlatStyle = FlatStyle.Standard;
                        }
                        band6mButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilter6 ? SelectedColor : idleColor);
                        if (band6mButton.ForeColor == SelectedColor)
                        {
                            band6mButton.FlatStyle = FlatStyle.Standard;
                        }
                        bandVhfButton.ForeColor = (ElmeLix.Properties.Settings.Default.clFilterVHF ? SelectedColor : idleColor);
                        if (bandVhfButton.ForeColor == SelectedColor)
                        {
                            bandVhfButton.FlatStyle = FlatStyle.Standard;
                        }
                    }
                }

                // The four spot-type check boxes were colored above. Here they get their checked
                // state from the matching filter settings.
                EnableAlertsCheckBox.Checked = ElmeLix.Properties.Settings.Default.clFilterNew;
                ShowLogCheckBox.Checked = ElmeLix.Properties.Settings.Default.clFilterWorked;
                ConfirmedCheckBox.Checked = ElmeLix.Properties.Settings.Default.clFilterConfirmed;
                AutoConnectCheckBox.Checked = ElmeLix.Properties.Settings.Default.clFilterVerified;

                // set up the DataGridView
                LogTable = new DataTable(); // clear data source
                // The table is bound before its nine string columns are added. The grid therefore
                // picks up the columns as they are created.
                dataGrid.DataSource = LogTable;
                dataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                var column1 = LogTable.Columns.Add(EmbeddedStrings.ReadString(15151), typeof(string));
                var column2 = LogTable.Columns.Add(EmbeddedStrings.ReadString(15160), typeof(string));
                var column3 = LogTable.Columns.Add(EmbeddedStrings.ReadString(15175), typeof(string));
                var column4 = LogTable.Columns.Add(EmbeddedStrings.ReadString(15190), typeof(string));
                var column5 = LogTable.Columns.Add(EmbeddedStrings.ReadString(15199), typeof(string));
                var column6 = LogTable.Columns.Add(EmbeddedStrings.ReadString(15206), typeof(string));
                LogTable.Columns.Add(EmbeddedStrings.ReadString(15215), typeof(string));
                var column8 = LogTable.Columns.Add(EmbeddedStrings.ReadString(15224), typeof(string));
                LogTable.Columns.Add(EmbeddedStrings.ReadString(15237), typeof(string));
                // Sorts descending on the seventh column, the one added without a variable.
                // Because every column holds strings, the order is by text, not by time or number.
                dataGrid.Sort(dataGrid.Columns[6], ListSortDirection.Descending);

                // The timer is created with an 80 second interval but is not started here. The
                // tick handler fires only after some other code starts it.
                refreshTimer = new System.Windows.Forms.Timer();
                refreshTimer.Tick += new EventHandler(OnRefreshTimerTick);
                refreshTimer.Interval = 80000;

                // check if it's the first run
                if (AutoReconnect)
                {
                    DialogResult infoResult = DialogResult.None;
                    InfoDialog infoDialog = new InfoDialog(this);
                    infoDialog.StartPosition = FormStartPosition.CenterParent;
                    // Cancelling the info dialog closes the form. OK leads on to the settings
                    // dialog.
                    infoResult = infoDialog.ShowDialog(this);
                    if (infoResult == DialogResult.OK)
                    {
                        DialogResult settingsResult = DialogResult.None;
                        SettingsForm settingsForm = new SettingsForm(this);
                        settingsForm.StartPosition = FormStartPosition.CenterParent;
                        settingsResult = settingsForm.ShowDialog(this);
                        // CloseWhenDone is read after the settings dialog returns, so that dialog
                        // can request that the whole form close.
                        if (CloseWhenDone)
                        {
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        Close();
                        return;
                    }
                    // Both branches decide whether to connect from IsReady, whether or not the
                    // first-run dialogs were shown.
                    credentialsValid = IsReady();
                }
                else credentialsValid = IsReady();
                
                if (credentialsValid)
                {
                    // The first-run flag is cleared in memory only. It is saved elsewhere, if at
                    // all, unlike the failure branch, which saves it explicitly.
                    ElmeLix.Properties.Settings.Default.clFirstRun = false;
                    // CancelAsync only requests a stop, so closing clusterClient is what unblocks
                    // a running worker. Errors from Close are ignored.
                    if (worker != null && worker.IsBusy)
                    {
                        worker.CancelAsync();
                        try { clusterClient.Close(); } catch { }
                    }
                    // A fresh worker runs RunClusterWorker with cancellation support, so a later
                    // reload can stop it the same way.
                    worker = new BackgroundWorker();
                    worker.WorkerSupportsCancellation = true;
                    worker.DoWork += new DoWorkEventHandler(RunClusterWorker);
                    worker.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(15246));
                    // Resetting and saving the first-run flag makes the next start show the setup
                    // dialogs again before the form closes.
                    ElmeLix.Properties.Settings.Default.clFirstRun = true;
                    ElmeLix.Properties.Settings.Default.Save();
                    Close();
                }
            }
        }

        // this event handler starts the reconnect process
        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot. Each reconnect attempt needs the timer
            // restarted.
            refreshTimer.Stop();
            // The button is clicked only while its caption equals the embedded string. With any
            // other caption the tick does nothing beyond stopping the timer.
            if (clearButton.Text == EmbeddedStrings.ReadString(15382))
            {
                clearButton.PerformClick();
            }
        }
        private void ShowMessage(string message)
        {
            // Lets background code show a message box. Invoke blocks the calling thread until the
            // user dismisses it.
            if (InvokeRequired)
            {
                var result = Invoke((Action<string>)ShowMessage, message);
            }
            else
                MessageBox.Show(message);
        }
    }
}

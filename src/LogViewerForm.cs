/*
 * A single shared monitoring window that polls the static NetworkMonitor and shows what it
 * returns. The channel list holds one row per channel, and the log list grows by appending
 * entries. The Load handler starts the monitor, loads the whole log, fills the channel rows and
 * starts a 500 ms timer. Each tick then refreshes the channel rows and appends only log entries
 * newer than the lastLogSequence cursor. Per-row rates are recomputed at most once a second from
 * the rate fields. Toolbar and checkbox handlers forward their actions straight to NetworkMonitor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RadioControl
{
    public class LogViewerForm : Form
    {
        #region Colors

        /// <summary>
        /// Row backgrounds shared by the channel list (status) and the log list (entry level).
        /// </summary>
        private static readonly Color OkColor = Color.Honeydew;
        private static readonly Color WarnColor = Color.LightYellow;
        private static readonly Color ErrorColor = Color.MistyRose;

        #endregion

        #region Singleton / Lifecycle

        /// <summary>
        /// The open form, if any; a null or disposed reference means ShowOrActivate must build a
        /// new one, and OnFormClosed clears it.
        /// </summary>
        private static LogViewerForm instance;

        /// <summary>
        /// Show the single shared instance of this form, creating it if needed.
        /// </summary>
        public static void ShowOrActivate(IWin32Window owner)
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new LogViewerForm();
                if (owner != null)
                    instance.Show(owner);
                else
                    instance.Show();
            }
            else
            {
                // Restore a minimized window first so the activated form is shown at normal size
                // rather than staying in the taskbar.
                if (instance.WindowState == FormWindowState.Minimized)
                    instance.WindowState = FormWindowState.Normal;
                instance.Activate();
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Time of the last rate sample on the NetworkMonitor.ElapsedMs clock; -1 means no sample
        /// yet, which makes the next RefreshChannels sample at once with zero elapsed time and show
        /// the placeholder rate.
        /// </summary>
        private long lastRateSampleMs = -1;
        /// <summary>
        /// SampleCount of each channel row at the last rate sample; its four slots line up by index
        /// with ChannelNames and rateTexts.
        /// </summary>
        private readonly long[] lastRateCounts = new long[4];
        /// <summary>
        /// Rate text cached between samples, so the rate column changes at most once a second even
        /// though the timer refreshes twice as often.
        /// </summary>
        private readonly string[] rateTexts = new string[]
        {
            EmbeddedStrings.ReadString(23513),
            EmbeddedStrings.ReadString(23513),
            EmbeddedStrings.ReadString(23513),
            EmbeddedStrings.ReadString(23513)
        };
        /// <summary>
        /// Id of the newest log entry already consumed; 0 asks GetLogEntriesSince for the whole
        /// log.
        /// </summary>
        private long lastLogSequence = 0;

        #endregion

        #region Constructor

        public LogViewerForm()
        {
            InitializeComponent();
            // Both lists are rewritten on every timer tick, so they get the flag that
            // EnableDoubleBuffering sets.
            EnableDoubleBuffering(channelListView);
            EnableDoubleBuffering(logListView);

            // Rows are created once in ChannelNames order; RefreshChannels relies on row i
            // matching entry i of SnapshotChannels.
            foreach (var channelName in ChannelNames)
            {
                var item = new ListViewItem(channelName);
                // Pre-create an empty subitem for every remaining column so SetSubItemText can
                // index columns 1 to 12 directly.
                for (int column = 1; column < channelListView.Columns.Count; column++)
                    item.SubItems.Add("");
                channelListView.Items.Add(item);
            }
        }

        private static readonly string[] ChannelNames = new string[]
        {
            EmbeddedStrings.ReadString(99240),
            EmbeddedStrings.ReadString(99255),
            EmbeddedStrings.ReadString(99262),
            EmbeddedStrings.ReadString(99273)
        };

        #endregion

        #region Timer refresh

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "VSTHRD100:Avoid async void methods", Justification = "WinForms event handler.")]
        private async void OnPingClick(object sender, EventArgs args)
        {
            pingButton.Enabled = false;
            try
            {
                await NetworkMonitor.RunPingsAsync(4, EmbeddedStrings.ReadString(306945));
            }
            finally
            {
                if (!IsDisposed)
                    pingButton.Enabled = true;
            }
        }

        /// <summary>
        /// The monitor is started before anything reads from it, and the timer is started last so
        /// the first tick finds the view already populated.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs args)
        {
            NetworkMonitor.Start();
            // Setting Checked raises OnAutoRecoverChanged, which only writes the same value back
            // to the monitor.
            autoRecoverCheckBox.Checked = NetworkMonitor.autoRecoverEnabled;
            ReloadLog();
            RefreshChannels();
            refreshTimer.Start();
        }

        /// <summary>
        /// Stopping the timer keeps ticks from touching a closed form; instance is cleared only if
        /// it still points at this form.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs args)
        {
            refreshTimer.Stop();
            if (instance == this)
                instance = null;
        }

        private void OnRefreshTick(object sender, EventArgs args)
        {
            RefreshChannels();
            AppendNewLogEntries();
        }

        /// <summary>
        /// Updates every channel row, then the summary label and status strip, from one pair of
        /// snapshots taken at the start of the call.
        /// </summary>
        private void RefreshChannels()
        {
            var channels = NetworkMonitor.SnapshotChannels();
            var snapshot = NetworkMonitor.CaptureSnapshot();
            long nowMs = NetworkMonitor.ElapsedMs;

            // Example: last sample at 5000 ms. A tick at 5500 keeps the old rate text. A tick at
            // 6200 samples with 1.2 s elapsed, and a count that rose from 300 to 360 gives 60 /
            // 1.2 = 50 per second.
            bool takeRateSample = lastRateSampleMs < 0
                || (nowMs - lastRateSampleMs) >= 1000;
            double elapsedSeconds = lastRateSampleMs < 0
                ? 0 : (nowMs - lastRateSampleMs) / 1000.0;

            channelListView.BeginUpdate();
            try
            {
                // Bounded by both lengths so a snapshot with more or fewer channels than rows
                // never indexes out of range.
                for (int i = 0; i < channels.Length && i < channelListView.Items.Count; i++)
                {
                    var channel = channels[i];
                    var item = channelListView.Items[i];
                    // Only the third row shows the missed, burst and repeat columns; the fourth
                    // row leaves the sent column blank.
                    bool showDetail = i == 2;
                    bool showSent = i != 3;

                    if (takeRateSample)
                    {
                        // Math.Max clamps a negative rate when a count drops below the stored one,
                        // as after a stats reset. With zero elapsed time, the placeholder text is
                        // used instead.
                        rateTexts[i] = elapsedSeconds > 0
                            ? Math.Max(0, (channel.SampleCount - lastRateCounts[i]) / elapsedSeconds).ToString(EmbeddedStrings.ReadString(23807))
                            : EmbeddedStrings.ReadString(23513);
                        lastRateCounts[i] = channel.SampleCount;
                    }

                    string statusText;
                    Color rowColor;
                    // The first matching case wins. A stopped monitor gives a neutral row. A retry
                    // delay or a connection in progress gives an error row; for example, 2500 ms
                    // shows 2 through integer division. A never-seen channel or any error, miss,
                    // stall or reconnect count gives a warning row. Only a clean channel is green.
                    if (!snapshot.IsRunning)
                    {
                        statusText = EmbeddedStrings.ReadString(23513);
                        rowColor = SystemColors.Window;
                    }
                    else if (channel.RetryDelayMs > 0)
                    {
                        statusText = EmbeddedStrings.ReadString(97218) + (channel.RetryDelayMs / 1000) + EmbeddedStrings.ReadString(97257);
                        rowColor = ErrorColor;
                    }
                    else if (channel.IsConnecting)
                    {
                        statusText = EmbeddedStrings.ReadString(97262);
                        rowColor = ErrorColor;
                    }
                    else if (channel.LastSeenTick < 0)
                    {
                        statusText = EmbeddedStrings.ReadString(97277);
                        rowColor = WarnColor;
                    }
                    else if (channel.ErrorCount > 0 || channel.MissedSamples > 0 || channel.StallCount > 0 || channel.ReconnectCount > 0)
                    {
                        statusText = EmbeddedStrings.ReadString(97310);
                        rowColor = WarnColor;
                    }
                    else
                    {
                        statusText = EmbeddedStrings.ReadString(11184);
                        rowColor = OkColor;
                    }

                    SetSubItemText(item, 1, channel.SampleCount.ToString(EmbeddedStrings.ReadString(97345)));
                    SetSubItemText(item, 2, showSent ? channel.SendCount.ToString(EmbeddedStrings.ReadString(97345)) : "");
                    SetSubItemText(item, 3, rateTexts[i]);
                    // A negative LastSeenTick means the channel has never been seen; otherwise the
                    // age is the current monitor time minus that tick.
                    SetSubItemText(item, 4, channel.LastSeenTick < 0 ? EmbeddedStrings.ReadString(97350) : FormatAge(nowMs - channel.LastSeenTick));
                    SetSubItemText(item, 5, showDetail ? channel.MissedSamples.ToString(EmbeddedStrings.ReadString(97345)) : "");
                    SetSubItemText(item, 6, showDetail ? channel.BurstCount.ToString(EmbeddedStrings.ReadString(97345)) : "");
                    SetSubItemText(item, 7, showDetail ? channel.RepeatCount.ToString(EmbeddedStrings.ReadString(97345)) : "");
                    SetSubItemText(item, 8, channel.ReconnectCount.ToString(EmbeddedStrings.ReadString(97345)));
                    SetSubItemText(item, 9, channel.StallCount.ToString(EmbeddedStrings.ReadString(97345)));
                    SetSubItemText(item, 10, channel.AgeMs > 0 ? channel.AgeMs + EmbeddedStrings.ReadString(97361) : "");
                    SetSubItemText(item, 11, channel.ErrorCount.ToString(EmbeddedStrings.ReadString(97345)));
                    SetSubItemText(item, 12, statusText);

                    // Assigning only on change avoids repainting rows whose colour is unchanged.
                    if (item.BackColor != rowColor)
                        item.BackColor = rowColor;
                }

                // Recorded after the loop so all rows share the same sample time and interval.
                if (takeRateSample)
                    lastRateSampleMs = nowMs;
            }
            finally
            {
                channelListView.EndUpdate();
            }

            // Rebuilt on every refresh from the snapshot and from NetworkMonitor's static
            // settings.
            summaryLabel.Text = EmbeddedStrings.ReadString(97368) + snapshot.AdapterName
                                        + EmbeddedStrings.ReadString(97417) + snapshot.SuccessRate.ToString(EmbeddedStrings.ReadString(69167))
                                        + EmbeddedStrings.ReadString(97506) + snapshot.PingCount
                                        + EmbeddedStrings.ReadString(97525) + NetworkMonitor.slowIntervalMs
                                        + EmbeddedStrings.ReadString(97560) + snapshot.SlowCount
                                        + Environment.NewLine
                                        + EmbeddedStrings.ReadString(97571) + snapshot.LastError
                                        + EmbeddedStrings.ReadString(97616) + snapshot.RecoveryCount
                                        + EmbeddedStrings.ReadString(97623) + snapshot.StatusText
                                        + EmbeddedStrings.ReadString(97662) + NetworkMonitor.logFilePath;
            monitorStatusLabel.Text = snapshot.IsRunning
                ? EmbeddedStrings.ReadString(97722) + snapshot.TargetAddress
                  + EmbeddedStrings.ReadString(97749) + snapshot.LossPercent.ToString(EmbeddedStrings.ReadString(97770)) + EmbeddedStrings.ReadString(97775)
                : EmbeddedStrings.ReadString(97695);
            uptimeLabel.Text = EmbeddedStrings.ReadString(97778) + NetworkMonitor.FormatDuration(snapshot.UptimeMs);
            lastEventLabel.Text = EmbeddedStrings.ReadString(97785) + snapshot.LastReport;
        }

        #endregion

        #region Log

        /// <summary>
        /// Clears the view and rewinds the cursor to 0, so every entry is fetched again and passes
        /// through the current Info filter.
        /// </summary>
        private void ReloadLog()
        {
            logListView.Items.Clear();
            lastLogSequence = 0;
            AppendNewLogEntries();
        }

        private void AppendNewLogEntries()
        {
            // Early return keeps an idle tick from doing any list updates or scrolling.
            var entries = NetworkMonitor.GetLogEntriesSince(lastLogSequence);
            if (entries.Count == 0)
                return;

            logListView.BeginUpdate();
            try
            {
                foreach (var entry in entries)
                {
                    // The cursor advances even for hidden Info entries so they are not fetched
                    // again; showing them later needs a full ReloadLog.
                    lastLogSequence = entry.Id;
                    if (hideInfoCheckBox.Checked && entry.Level == LogLevel.Info)
                        continue;
                    logListView.Items.Add(CreateLogItem(entry));
                }

                // Cap the log so the list doesn't grow without bound.
                while (logListView.Items.Count > NetworkMonitor.maxLogEntries)
                    logListView.Items.RemoveAt(0);
            }
            finally
            {
                logListView.EndUpdate();
            }

            // The count check avoids calling EnsureVisible with index -1 on an empty list.
            if (autoScrollCheckBox.Checked && logListView.Items.Count > 0)
                logListView.EnsureVisible(logListView.Items.Count - 1);
        }

        /// <summary>
        /// Builds one log row with time, level, channel and message columns. The full message also
        /// goes into the tooltip, since the list shows item tooltips. Errors get dark red text on
        /// the error colour, warnings the warning colour, and other levels the default colours.
        /// </summary>
        private static ListViewItem CreateLogItem(LogEntry entry)
        {
            var item = new ListViewItem(entry.Timestamp.ToString(EmbeddedStrings.ReadString(97808)));
            item.SubItems.Add(entry.Level.ToString());
            var sourceItem = item.SubItems.Add(entry.Channel);
            var messageItem = item.SubItems.Add(entry.Message2);
            item.ToolTipText = entry.Message2;

            if (entry.Level == LogLevel.Error)
            {
                item.BackColor = ErrorColor;
                item.ForeColor = Color.DarkRed;
            }
            else if (entry.Level == LogLevel.Warning)
            {
                item.BackColor = WarnColor;
            }

            return item;
        }

        #endregion

        #region Toolbar handlers

        /// <summary>
        /// Resetting lastRateSampleMs makes the refresh treat this as a first sample. The rate
        /// shows the placeholder and lastRateCounts takes the new counts, instead of dividing
        /// against pre-reset counts.
        /// </summary>
        private void OnResetClick(object sender, EventArgs args)
        {
            NetworkMonitor.ResetStats();

            lastRateSampleMs = -1;
            RefreshChannels();
        }

        /// <summary>
        /// Clears the monitor's log through ClearLog and empties the displayed list; the
        /// lastLogSequence cursor is left as it is.
        /// </summary>
        private void OnClearLogClick(object sender, EventArgs args)
        {
            NetworkMonitor.ClearLog();
            logListView.Items.Clear();
        }

        /// <summary>
        /// Clipboard failures are caught and shown in a message box so they do not escape the event
        /// handler.
        /// </summary>
        private void OnCopyClick(object sender, EventArgs args)
        {
            try
            {
                Clipboard.SetText(NetworkMonitor.BuildReport());
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, EmbeddedStrings.ReadString(97833) + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The suggested file name is a fixed prefix, the current local time and a suffix; a
        /// cancelled dialog writes nothing, and write errors are reported in a message box.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs args)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = EmbeddedStrings.ReadString(97922);
                dialog.FileName = EmbeddedStrings.ReadString(98011) + DateTime.Now.ToString(EmbeddedStrings.ReadString(98034)) + EmbeddedStrings.ReadString(98065);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    File.WriteAllText(dialog.FileName, NetworkMonitor.BuildReport());
                }
                catch (Exception ex)
                {
                    DialogResult result = MessageBox.Show(this, EmbeddedStrings.ReadString(98074) + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// If the log file exists, a process is started with the file path in its arguments.
        /// Otherwise the file's directory is created (Directory.CreateDirectory leaves an existing
        /// one alone) and that directory is passed instead. Any failure is shown in a message box.
        /// </summary>
        private void OnOpenLogClick(object sender, EventArgs args)
        {
            var logPath = NetworkMonitor.logFilePath;
            try
            {
                if (File.Exists(logPath))
                {
                    var process = System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(98129), EmbeddedStrings.ReadString(98154) + logPath + EmbeddedStrings.ReadString(98173));
                }
                else
                {
                    string directory = Path.GetDirectoryName(logPath);
                    DirectoryInfo directoryInfo = Directory.CreateDirectory(directory);
                    var process = System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(98129), EmbeddedStrings.ReadString(98173) + directory + EmbeddedStrings.ReadString(98173));
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(this, EmbeddedStrings.ReadString(98176) + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region Options

        /// <summary>
        /// The monitor reads this flag directly, so the change takes effect without any other call.
        /// </summary>
        private void OnAutoRecoverChanged(object sender, EventArgs args)
        {
            NetworkMonitor.autoRecoverEnabled = autoRecoverCheckBox.Checked;
        }

        #endregion

        #region Misc handlers

        /// <summary>
        /// Info entries already skipped are not in the list, so the log is rebuilt from the monitor
        /// to add or drop them.
        /// </summary>
        private void OnHideInfoChanged(object sender, EventArgs args)
        {
            ReloadLog();
        }

        /// <summary>
        /// Toggles whether the form stays above other windows.
        /// </summary>
        private void OnTopMostChanged(object sender, EventArgs args)
        {
            TopMost = topMostCheckBox.Checked;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Writing only when the text differs avoids redrawing cells that repeat the same value
        /// every tick.
        /// </summary>
        private static void SetSubItemText(ListViewItem item, int index, string text)
        {
            if (item.SubItems[index].Text != text)
                item.SubItems[index].Text = text;
        }

        /// <summary>
        /// Under one second the raw milliseconds are shown with a suffix (850 gives 850 plus the
        /// suffix). Under a minute, seconds are shown as a fraction (12345 gives 12.345 in the
        /// embedded format). Anything longer goes to NetworkMonitor.FormatDuration.
        /// </summary>
        private static string FormatAge(long elapsedMs)
        {
            if (elapsedMs < 1000)
                return elapsedMs + EmbeddedStrings.ReadString(97361);
            if (elapsedMs < 60000)
                return (elapsedMs / 1000.0).ToString(EmbeddedStrings.ReadString(69167)) + EmbeddedStrings.ReadString(97257);
            return NetworkMonitor.FormatDuration(elapsedMs);
        }

        /// <summary>
        /// Switch on a protected property of the control through reflection.
        /// </summary>
        private static void EnableDoubleBuffering(Control control)
        {
            // Searches only non-public instance properties of Control; if no property of that name
            // is found, the control is left unchanged.
            var property = typeof(Control).GetProperty(EmbeddedStrings.ReadString(19728),
                BindingFlags.Instance | BindingFlags.NonPublic);
            if (property != null)
                property.SetValue(control, true, null);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the refresh timer, so disposing the form disposes the timer too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel toolbarPanel;
        private System.Windows.Forms.Button pingButton;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Button clearLogButton;
        private System.Windows.Forms.Button copyButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button openLogButton;
        private System.Windows.Forms.CheckBox autoRecoverCheckBox;
        private System.Windows.Forms.CheckBox hideInfoCheckBox;
        private System.Windows.Forms.CheckBox autoScrollCheckBox;
        private System.Windows.Forms.CheckBox topMostCheckBox;
        private System.Windows.Forms.ListView channelListView;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader countColumn;
        private System.Windows.Forms.ColumnHeader sentColumn;
        private System.Windows.Forms.ColumnHeader rateColumn;
        private System.Windows.Forms.ColumnHeader lastColumn;
        private System.Windows.Forms.ColumnHeader dropsColumn;
        private System.Windows.Forms.ColumnHeader gapsColumn;
        private System.Windows.Forms.ColumnHeader duplicatesColumn;
        private System.Windows.Forms.ColumnHeader reconnectsColumn;
        private System.Windows.Forms.ColumnHeader timeoutsColumn;
        private System.Windows.Forms.ColumnHeader latencyColumn;
        private System.Windows.Forms.ColumnHeader errorsColumn;
        private System.Windows.Forms.ColumnHeader statusColumn;
        private System.Windows.Forms.Label summaryLabel;
        private System.Windows.Forms.ListView logListView;
        private System.Windows.Forms.ColumnHeader timeColumn;
        private System.Windows.Forms.ColumnHeader levelColumn;
        private System.Windows.Forms.ColumnHeader sourceColumn;
        private System.Windows.Forms.ColumnHeader messageColumn;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel monitorStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel uptimeLabel;
        private System.Windows.Forms.ToolStripStatusLabel lastEventLabel;
        private System.Windows.Forms.Timer refreshTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and wires every control. The fill-docked log list is added to Controls first so
        /// that the top-docked toolbar, channel list and summary label claim their space before it
        /// fills the rest. The timer's 500 ms interval gives two refreshes a second. The
        /// auto-scroll box has no handler; AppendNewLogEntries reads it on each call.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            
            toolbarPanel = new System.Windows.Forms.Panel();
            
            topMostCheckBox = new System.Windows.Forms.CheckBox();
            autoScrollCheckBox = new System.Windows.Forms.CheckBox();
            hideInfoCheckBox = new System.Windows.Forms.CheckBox();
            autoRecoverCheckBox = new System.Windows.Forms.CheckBox();
            openLogButton = new System.Windows.Forms.Button();
            saveButton = new System.Windows.Forms.Button();
            copyButton = new System.Windows.Forms.Button();
            clearLogButton = new System.Windows.Forms.Button();
            resetButton = new System.Windows.Forms.Button();
            pingButton = new System.Windows.Forms.Button();
            
            channelListView = new System.Windows.Forms.ListView();
            nameColumn = new System.Windows.Forms.ColumnHeader();
            countColumn = new System.Windows.Forms.ColumnHeader();
            sentColumn = new System.Windows.Forms.ColumnHeader();
            rateColumn = new System.Windows.Forms.ColumnHeader();
            lastColumn = new System.Windows.Forms.ColumnHeader();
            dropsColumn = new System.Windows.Forms.ColumnHeader();
            gapsColumn = new System.Windows.Forms.ColumnHeader();
            duplicatesColumn = new System.Windows.Forms.ColumnHeader();
            reconnectsColumn = new System.Windows.Forms.ColumnHeader();
            timeoutsColumn = new System.Windows.Forms.ColumnHeader();
            latencyColumn = new System.Windows.Forms.ColumnHeader();
            errorsColumn = new System.Windows.Forms.ColumnHeader();
            statusColumn = new System.Windows.Forms.ColumnHeader();
            
            summaryLabel = new System.Windows.Forms.Label();
            
            logListView = new System.Windows.Forms.ListView();
            timeColumn = new System.Windows.Forms.ColumnHeader();
            levelColumn = new System.Windows.Forms.ColumnHeader();
            sourceColumn = new System.Windows.Forms.ColumnHeader();
            messageColumn = new System.Windows.Forms.ColumnHeader();
            
            statusStrip = new System.Windows.Forms.StatusStrip();
            monitorStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            uptimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            lastEventLabel = new System.Windows.Forms.ToolStripStatusLabel();
            
            refreshTimer = new System.Windows.Forms.Timer(this.components);
            
            toolbarPanel.SuspendLayout();
            statusStrip.SuspendLayout();
            this.SuspendLayout();
            
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.Controls.Add(this.topMostCheckBox);
            this.toolbarPanel.Controls.Add(this.autoScrollCheckBox);
            this.toolbarPanel.Controls.Add(this.hideInfoCheckBox);
            this.toolbarPanel.Controls.Add(this.autoRecoverCheckBox);
            this.toolbarPanel.Controls.Add(this.openLogButton);
            this.toolbarPanel.Controls.Add(this.saveButton);
            this.toolbarPanel.Controls.Add(this.copyButton);
            this.toolbarPanel.Controls.Add(this.clearLogButton);
            this.toolbarPanel.Controls.Add(this.resetButton);
            this.toolbarPanel.Controls.Add(this.pingButton);
            this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarPanel.Location = new System.Drawing.Point(0, 0);
            this.toolbarPanel.Name = EmbeddedStrings.ReadString(98239);
            this.toolbarPanel.Size = new System.Drawing.Size(944, 62);
            this.toolbarPanel.TabIndex = 0;
            
            // 
            // topMostCheckBox
            // 
            this.topMostCheckBox.AutoSize = true;
            this.topMostCheckBox.Location = new System.Drawing.Point(420, 38);
            this.topMostCheckBox.Name = EmbeddedStrings.ReadString(98256);
            this.topMostCheckBox.Size = new System.Drawing.Size(92, 17);
            this.topMostCheckBox.TabIndex = 9;
            this.topMostCheckBox.Text = EmbeddedStrings.ReadString(98277);
            this.topMostCheckBox.UseVisualStyleBackColor = true;
            this.topMostCheckBox.CheckedChanged += new System.EventHandler(this.OnTopMostChanged);
            
            // 
            // autoScrollCheckBox
            // 
            this.autoScrollCheckBox.AutoSize = true;
            this.autoScrollCheckBox.Checked = true;
            this.autoScrollCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoScrollCheckBox.Location = new System.Drawing.Point(320, 38);
            this.autoScrollCheckBox.Name = EmbeddedStrings.ReadString(98304);
            this.autoScrollCheckBox.Size = new System.Drawing.Size(77, 17);
            this.autoScrollCheckBox.TabIndex = 8;
            this.autoScrollCheckBox.Text = EmbeddedStrings.ReadString(98331);
            this.autoScrollCheckBox.UseVisualStyleBackColor = true;
            
            // 
            // hideInfoCheckBox
            // 
            this.hideInfoCheckBox.AutoSize = true;
            this.hideInfoCheckBox.Location = new System.Drawing.Point(155, 38);
            this.hideInfoCheckBox.Name = EmbeddedStrings.ReadString(98354);
            this.hideInfoCheckBox.Size = new System.Drawing.Size(145, 17);
            this.hideInfoCheckBox.TabIndex = 7;
            this.hideInfoCheckBox.Text = EmbeddedStrings.ReadString(98377);
            this.hideInfoCheckBox.UseVisualStyleBackColor = true;
            this.hideInfoCheckBox.CheckedChanged += new System.EventHandler(this.OnHideInfoChanged);
            
            // 
            // autoRecoverCheckBox
            // 
            this.autoRecoverCheckBox.AutoSize = true;
            this.autoRecoverCheckBox.Location = new System.Drawing.Point(10, 38);
            this.autoRecoverCheckBox.Name = EmbeddedStrings.ReadString(98428);
            this.autoRecoverCheckBox.Size = new System.Drawing.Size(125, 17);
            this.autoRecoverCheckBox.TabIndex = 6;
            this.autoRecoverCheckBox.Text = EmbeddedStrings.ReadString(98451);
            this.autoRecoverCheckBox.UseVisualStyleBackColor = true;
            this.autoRecoverCheckBox.CheckedChanged += new System.EventHandler(this.OnAutoRecoverChanged);
            
            // 
            // openLogButton
            // 
            this.openLogButton.Location = new System.Drawing.Point(488, 6);
            this.openLogButton.Name = EmbeddedStrings.ReadString(98494);
            this.openLogButton.Size = new System.Drawing.Size(105, 25);
            this.openLogButton.TabIndex = 5;
            this.openLogButton.Text = EmbeddedStrings.ReadString(98521);
            this.openLogButton.UseVisualStyleBackColor = true;
            this.openLogButton.Click += new EventHandler(this.OnOpenLogClick);
            
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(392, 6);
            this.saveButton.Name = EmbeddedStrings.ReadString(98552);
            this.saveButton.Size = new System.Drawing.Size(90, 25);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = EmbeddedStrings.ReadString(98567);
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.OnSaveClick);
            
            // 
            // copyButton
            // 
            this.copyButton.Location = new System.Drawing.Point(296, 6);
            this.copyButton.Name = EmbeddedStrings.ReadString(98596);
            this.copyButton.Size = new System.Drawing.Size(90, 25);
            this.copyButton.TabIndex = 3;
            this.copyButton.Text = EmbeddedStrings.ReadString(98611);
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new EventHandler(this.OnCopyClick);
            
            // 
            // clearLogButton
            // 
            this.clearLogButton.Location = new System.Drawing.Point(210, 6);
            this.clearLogButton.Name = EmbeddedStrings.ReadString(98634);
            this.clearLogButton.Size = new System.Drawing.Size(80, 25);
            this.clearLogButton.TabIndex = 2;
            this.clearLogButton.Text = EmbeddedStrings.ReadString(98657);
            this.clearLogButton.UseVisualStyleBackColor = true;
            this.clearLogButton.Click += new EventHandler(this.OnClearLogClick);
            
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(104, 6);
            this.resetButton.Name = EmbeddedStrings.ReadString(98676);
            this.resetButton.Size = new System.Drawing.Size(100, 25);
            this.resetButton.TabIndex = 1;
            this.resetButton.Text = EmbeddedStrings.ReadString(98709);
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new EventHandler(this.OnResetClick);
            
            // 
            // pingButton
            // 
            this.pingButton.Location = new System.Drawing.Point(8, 6);
            this.pingButton.Name = EmbeddedStrings.ReadString(98738);
            this.pingButton.Size = new System.Drawing.Size(90, 25);
            this.pingButton.TabIndex = 0;
            this.pingButton.Text = EmbeddedStrings.ReadString(98753);
            this.pingButton.UseVisualStyleBackColor = true;
            this.pingButton.Click += new EventHandler(this.OnPingClick);
            
            // 
            // channelListView
            // 
            this.channelListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.nameColumn, this.countColumn, this.sentColumn, this.rateColumn, this.lastColumn, this.dropsColumn, this.gapsColumn, this.duplicatesColumn, this.reconnectsColumn, this.timeoutsColumn, this.latencyColumn, this.errorsColumn, this.statusColumn });
            this.channelListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.channelListView.FullRowSelect = true;
            this.channelListView.GridLines = true;
            this.channelListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.channelListView.HideSelection = false;
            this.channelListView.Location = new System.Drawing.Point(0, 62);
            this.channelListView.MultiSelect = false;
            this.channelListView.Name = EmbeddedStrings.ReadString(98774);
            this.channelListView.Size = new System.Drawing.Size(944, 104);
            this.channelListView.TabIndex = 1;
            this.channelListView.UseCompatibleStateImageBehavior = false;
            this.channelListView.View = System.Windows.Forms.View.Details;
            
            // 
            // nameColumn
            // 
            this.nameColumn.Text = EmbeddedStrings.ReadString(98789);
            this.nameColumn.Width = 65;
            
            // 
            // countColumn
            // 
            this.countColumn.Text = EmbeddedStrings.ReadString(98802);
            this.countColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.countColumn.Width = 80;
            
            // 
            // sentColumn
            // 
            this.sentColumn.Text = EmbeddedStrings.ReadString(98817);
            this.sentColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sentColumn.Width = 80;
            
            // 
            // rateColumn
            // 
            this.rateColumn.Text = EmbeddedStrings.ReadString(98832);
            this.rateColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rateColumn.Width = 50;
            
            // 
            // lastColumn
            // 
            this.lastColumn.Text = EmbeddedStrings.ReadString(98841);
            this.lastColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lastColumn.Width = 70;
            
            // 
            // dropsColumn
            // 
            this.dropsColumn.Text = EmbeddedStrings.ReadString(98856);
            this.dropsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dropsColumn.Width = 55;
            
            // 
            // gapsColumn
            // 
            this.gapsColumn.Text = EmbeddedStrings.ReadString(98865);
            this.gapsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.gapsColumn.Width = 70;
            
            // 
            // duplicatesColumn
            // 
            this.duplicatesColumn.Text = EmbeddedStrings.ReadString(98872);
            this.duplicatesColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.duplicatesColumn.Width = 50;
            
            // 
            // reconnectsColumn
            // 
            this.reconnectsColumn.Text = EmbeddedStrings.ReadString(98881);
            this.reconnectsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.reconnectsColumn.Width = 45;
            
            // 
            // timeoutsColumn
            // 
            this.timeoutsColumn.Text = EmbeddedStrings.ReadString(98888);
            this.timeoutsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.timeoutsColumn.Width = 50;
            
            // 
            // latencyColumn
            // 
            this.latencyColumn.Text = EmbeddedStrings.ReadString(98901);
            this.latencyColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.latencyColumn.Width = 70;
            
            // 
            // errorsColumn
            // 
            this.errorsColumn.Text = EmbeddedStrings.ReadString(98916);
            this.errorsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.errorsColumn.Width = 45;
            
            // 
            // statusColumn
            // 
            this.statusColumn.Text = EmbeddedStrings.ReadString(15224);
            this.statusColumn.Width = 150;
            
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoEllipsis = true;
            this.summaryLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.summaryLabel.Location = new System.Drawing.Point(0, 166);
            this.summaryLabel.Name = EmbeddedStrings.ReadString(98929);
            this.summaryLabel.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.summaryLabel.Size = new System.Drawing.Size(944, 36);
            this.summaryLabel.TabIndex = 2;
            this.summaryLabel.Text = EmbeddedStrings.ReadString(98948);
            this.summaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            // 
            // logListView
            // 
            this.logListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.timeColumn, this.levelColumn, this.sourceColumn, this.messageColumn });
            this.logListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logListView.FullRowSelect = true;
            this.logListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.logListView.HideSelection = false;
            this.logListView.Location = new System.Drawing.Point(0, 202);
            this.logListView.Name = EmbeddedStrings.ReadString(99009);
            this.logListView.ShowItemToolTips = true;
            this.logListView.Size = new System.Drawing.Size(944, 355);
            this.logListView.TabIndex = 3;
            this.logListView.UseCompatibleStateImageBehavior = false;
            this.logListView.View = System.Windows.Forms.View.Details;
            
            // 
            // timeColumn
            // 
            this.timeColumn.Text = EmbeddedStrings.ReadString(48383);
            this.timeColumn.Width = 85;
            
            // 
            // levelColumn
            // 
            this.levelColumn.Text = EmbeddedStrings.ReadString(99026);
            this.levelColumn.Width = 60;
            
            // 
            // sourceColumn
            // 
            this.sourceColumn.Text = EmbeddedStrings.ReadString(99037);
            this.sourceColumn.Width = 70;
            
            // 
            // messageColumn
            // 
            this.messageColumn.Text = EmbeddedStrings.ReadString(50442);
            this.messageColumn.Width = 1200;
            
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.monitorStatusLabel, this.uptimeLabel, this.lastEventLabel });
            this.statusStrip.Location = new System.Drawing.Point(0, 557);
            this.statusStrip.Name = EmbeddedStrings.ReadString(99050);
            this.statusStrip.Size = new System.Drawing.Size(944, 22);
            this.statusStrip.TabIndex = 4;
            
            // 
            // monitorStatusLabel
            // 
            this.monitorStatusLabel.Name = EmbeddedStrings.ReadString(99075);
            this.monitorStatusLabel.Size = new System.Drawing.Size(86, 17);
            this.monitorStatusLabel.Text = EmbeddedStrings.ReadString(97695);
            
            // 
            // uptimeLabel
            // 
            this.uptimeLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.uptimeLabel.Name = EmbeddedStrings.ReadString(99090);
            this.uptimeLabel.Size = new System.Drawing.Size(80, 17);
            this.uptimeLabel.Text = EmbeddedStrings.ReadString(99107);
            
            // 
            // lastEventLabel
            // 
            this.lastEventLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lastEventLabel.Name = EmbeddedStrings.ReadString(99130);
            this.lastEventLabel.Size = new System.Drawing.Size(763, 17);
            this.lastEventLabel.Spring = true;
            this.lastEventLabel.Text = EmbeddedStrings.ReadString(99143);
            this.lastEventLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new EventHandler(this.OnRefreshTick);
            
            // 
            // LogViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 579);
            this.Controls.Add(this.logListView);
            this.Controls.Add(this.summaryLabel);
            this.Controls.Add(this.channelListView);
            this.Controls.Add(this.toolbarPanel);
            this.Controls.Add(this.statusStrip);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = EmbeddedStrings.ReadString(99168);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = EmbeddedStrings.ReadString(99197);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.Load += new EventHandler(this.OnFormLoad);
            
            toolbarPanel.ResumeLayout(false);
            toolbarPanel.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

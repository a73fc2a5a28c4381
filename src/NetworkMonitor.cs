/*
 * Gathers per-channel counters and timing from hot-path hooks, finds stalls on a 250 ms timer, and
 * keeps a capped in-memory log plus a batched log file. Start runs once; BeginMonitoring calls it,
 * then resets the session state. Most hooks update shared state under the single sync lock, then
 * log after releasing it through AddLog or AddLogThrottled. AddLog appends to logEntries and
 * queues a text line for the background file writer. OnTimerTick compares ElapsedMs against each
 * channel's last-seen tick and raises stall errors. A stall also runs TriggerDiagnostics, which
 * allows one runtime dump and ping run per 15 s.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace RadioControl
{
    /// <summary>
    /// Holds only static state, so the counters and the log are shared by the whole process.
    /// </summary>
    public static class NetworkMonitor
    {
        // ===== しきい値 =====
        public static int PrimaryStallMs = 1000;
        /// <summary>
        /// Stall limits in ms used by OnTimerTick: PrimaryStallMs applies to Option2,
        /// TertiaryStallMs to Option3 and QuaternaryStallMs to Option0. A channel is flagged once
        /// now minus its LastSeenTick exceeds its limit.
        /// </summary>
        public static int TertiaryStallMs = 3000;
        public static int QuaternaryStallMs = 7000;
        /// <summary>
        /// For Option1 this is measured from secondaryPendingSince, the first unanswered request,
        /// not from the last sample.
        /// </summary>
        public static int SecondaryStallMs = 5000;
        /// <summary>
        /// CompleteInFlight logs an operation that took at least resetGraceMs. staleAfterMs raises
        /// that log to Error and is also the age at which CheckInFlight and SnapshotChannels treat
        /// an in-flight operation as stuck.
        /// </summary>
        public static int resetGraceMs = 50;
        public static int staleAfterMs = 1000;
        /// <summary>
        /// TrackDispatchGap counts an interval as slow when it is at least this many ms.
        /// </summary>
        public static int slowIntervalMs = 50;
        /// <summary>
        /// AddLog trims only once the count exceeds maxLogEntries + 500, and then cuts back to
        /// maxLogEntries. With 3000, the trim happens at 3501 entries and removes the 501 oldest,
        /// so removal cost is spread over many appends.
        /// </summary>
        public static int maxLogEntries = 3000;
        /// <summary>
        /// When true, OnTimerTick starts a quiet single ping every recoverIntervalMs.
        /// </summary>
        public static bool autoRecoverEnabled = false;
        public static int recoverIntervalMs = 30000;
        /// <summary>
        /// Gates both the per-entry file lines in AddLog and the once-a-minute counter line in
        /// OnTimerTick.
        /// </summary>
        public static bool fileLoggingEnabled = true;

        /// <summary>
        /// FileWriterLoop reads this path again for each batch, so assigning a new path takes
        /// effect from the next write.
        /// </summary>
        public static string logFilePath = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), EmbeddedStrings.ReadString(222), EmbeddedStrings.ReadString(105168));

        // 比較に使う単調ミリ秒
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        /// <summary>
        /// Stopwatch time is monotonic, so every tick comparison in this class ignores wall-clock
        /// changes. Only log timestamps use DateTime.Now.
        /// </summary>
        public static long ElapsedMs => clock.ElapsedMilliseconds;

        // ===== 内部共有状態 =====
        private static readonly object sync = new object();
        /// <summary>
        /// Indexed by (int)FilterMode, so channel values must map to 0–3. BeginMonitoring replaces
        /// these objects, while ResetStats zeroes them in place.
        /// </summary>
        private static readonly CounterEntry[] channels = new CounterEntry[4]
        {
            new CounterEntry(), new CounterEntry(), new CounterEntry(), new CounterEntry()
        };
        /// <summary>
        /// Zero means no operation is in flight. It is read and written only through Interlocked,
        /// outside sync, and MarkInFlight never stores 0 for a running operation.
        /// </summary>
        private static readonly long[] inFlightSince = new long[4];
        /// <summary>
        /// Makes the "never received" warning fire at most once per channel per monitoring session.
        /// </summary>
        private static readonly bool[] neverSeenReported = new bool[4];
        /// <summary>
        /// Volatile because the timer thread and the hooks read it without taking sync.
        /// </summary>
        private static volatile bool isMonitoring;
        private static IPAddress targetAddress;
        private static uint targetPort;
        private static long startTick;
        /// <summary>
        /// Keys pack the channel index above bit 16 and the code in the low 16 bits. Channel 2 with
        /// code 0x0182 gives 0x20182.
        /// </summary>
        private static readonly HashSet<int> seenCodes = new HashSet<int>();
        /// <summary>
        /// Counts consecutive sequence numbers that land behind lastSequence. TrackSequence
        /// resynchronizes once this passes 50.
        /// </summary>
        private static int backwardStreak;
        private static readonly string[] channelNames = new[] { EmbeddedStrings.ReadString(99240), EmbeddedStrings.ReadString(99255), EmbeddedStrings.ReadString(99262), EmbeddedStrings.ReadString(99273) };
        private static readonly string[] operationNames = new[] { EmbeddedStrings.ReadString(105197), EmbeddedStrings.ReadString(105216), EmbeddedStrings.ReadString(105247), EmbeddedStrings.ReadString(105282) };
        private static readonly List<LogEntry> logEntries = new List<LogEntry>();
        private static long nextLogId = 1;
        /// <summary>
        /// Maps a throttle key to a two-slot array: [0] is the tick of the last emitted entry and
        /// [1] is the number of calls suppressed since then.
        /// </summary>
        private static readonly Dictionary<string, long[]> throttle = new Dictionary<string, long[]>();
        /// <summary>
        /// -1 means no sequence seen yet in this session. The first one only seeds the value.
        /// </summary>
        private static int lastSequence = -1;
        /// <summary>
        /// -1 means no status reported yet, which makes SetStatus log the first report at Info.
        /// </summary>
        private static int lastStatusKey = -1;
        private static string statusText = EmbeddedStrings.ReadString(23513);
        private static long reorderCount;
        private static long zeroCodeCount;
        /// <summary>
        /// -1 means TrackTimerLag has not run yet, so no interval or stall can be measured.
        /// lastMeterTick below follows the same rule for TrackDispatchGap.
        /// </summary>
        private static long lastTxTick = -1;
        private static long maxTxGapMs;
        private static bool txStallReported;
        private static long lastMeterTick = -1;
        private static long meterCount;
        private static long meterIntervalSum;
        private static long meterIntervalMax;
        private static long meterSlowCount;
        private static bool meterStallReported;
        /// <summary>
        /// -1 means nothing is pending. MarkSecondaryPending sets it, and an Option1 data sample in
        /// RecordSample clears it.
        /// </summary>
        private static long secondaryPendingSince = -1;
        /// <summary>
        /// Starts far in the past so the first TriggerDiagnostics passes its 15 s check. At
        /// ElapsedMs 0 the difference is 100000.
        /// </summary>
        private static long lastDiagnosticTick = -100000;
        private static long lastTimerTick = -1;
        private static string lastPingReport = EmbeddedStrings.ReadString(23513);
        /// <summary>
        /// Bounded to 10000 lines. Producers use TryAdd with no timeout, so a full queue drops
        /// lines instead of blocking a hot path.
        /// </summary>
        private static readonly BlockingCollection<string> fileQueue = new BlockingCollection<string>(10000);
        private static long lastRecoverTick;
        private static long lastPeriodicLogTick;
        /// <summary>
        /// pingBusy, timerBusy and started are 0/1 flags swapped with Interlocked.Exchange as
        /// non-blocking guards against overlapping runs.
        /// </summary>
        private static int pingBusy;
        private static int timerBusy;
        private static int started;
        /// <summary>
        /// Held in a static field so the timer stays referenced while it runs.
        /// </summary>
        private static Timer watchdogTimer;

        // ===== 初期化 =====
        public static void Start()
        {
            // idempotent
            if (Interlocked.Exchange(ref started, 1) == 1) return;

            // A background thread, so it does not keep the process alive. It blocks on fileQueue
            // for the life of the process.
            var writer = new Thread(NetworkMonitor.FileWriterLoop) { IsBackground = true, Name = EmbeddedStrings.ReadString(99331) };
            writer.Start();

            // Fires first after 250 ms and then every 250 ms. OnTimerTick skips a tick while the
            // previous one is still running.
            watchdogTimer = new Timer(NetworkMonitor.OnTimerTick, null, 250, 250);

            // Losing the network is logged as Error only while a session is active; otherwise it
            // is a Warning.
            NetworkChange.NetworkAvailabilityChanged += (sender, e) =>
                NetworkMonitor.AddLog(e.IsAvailable ? LogLevel.Info : (NetworkMonitor.isMonitoring ? LogLevel.Error : LogLevel.Warning), EmbeddedStrings.ReadString(306958),
                    e.IsAvailable ? EmbeddedStrings.ReadString(307127) : EmbeddedStrings.ReadString(306973));
            // Each address change logs the current adapter list from DescribeInterfaces.
            NetworkChange.NetworkAddressChanged += (sender, e) =>
                NetworkMonitor.AddLog(NetworkMonitor.isMonitoring ? LogLevel.Warning : LogLevel.Info, EmbeddedStrings.ReadString(306958), EmbeddedStrings.ReadString(307176) + NetworkMonitor.DescribeInterfaces());
            // Subscribing to SystemEvents can throw in some hosts. The exception is swallowed so
            // Start still finishes, and only power logging is lost.
            try
            {
                // A suspend during an active session is logged as Error, because the timing gaps
                // it causes will look like stalls.
                Microsoft.Win32.SystemEvents.PowerModeChanged += (sender, e) =>
                    NetworkMonitor.AddLog(e.Mode == Microsoft.Win32.PowerModes.Suspend && NetworkMonitor.isMonitoring ? LogLevel.Error : LogLevel.Info, EmbeddedStrings.ReadString(307346),
                        EmbeddedStrings.ReadString(307357) + e.Mode);
            }
            catch { }

            // Runs once, after the handlers are attached, and records where the file log goes.
            AddLog(LogLevel.Info, EmbeddedStrings.ReadString(99374), EmbeddedStrings.ReadString(99383) + logFilePath);
        }

        /// <summary>
        /// The success flag picks both the log level and the suffix text.
        /// </summary>
        public static void ReportStatus(string message, bool success)
            => AddLog(success ? LogLevel.Info : LogLevel.Error, EmbeddedStrings.ReadString(99446), message + (success ? EmbeddedStrings.ReadString(99504) : EmbeddedStrings.ReadString(99461)));

        /// <summary>
        /// Clears isMonitoring directly without the summary lines that StopMonitoring writes. A
        /// later StopMonitoring then returns early.
        /// </summary>
        public static void ReportFailure(string message) { isMonitoring = false;
            AddLog(LogLevel.Error, EmbeddedStrings.ReadString(99446), EmbeddedStrings.ReadString(99511) + message); }

        /// <summary>
        /// Starts a new session. Start is idempotent, so calling this repeatedly only resets state.
        /// </summary>
        public static void BeginMonitoring(IPAddress address, uint port)
        {
            Start();
            long now = ElapsedMs;
            lock (sync)
            {
                // Fresh CounterEntry objects, cleared in-flight markers and cleared never-seen
                // flags let each session report from a clean slate.
                for (int i = 0; i < 4; i++) { channels[i] = new CounterEntry(); inFlightSince[i] = 0; neverSeenReported[i] = false; }
                seenCodes.Clear();
                throttle.Clear();
                // Also clears throttle and seenCodes above, so suppression counts and the "new
                // code" logs restart per session.
                lastSequence = -1; backwardStreak = 0; lastStatusKey = -1; statusText = EmbeddedStrings.ReadString(23513);
                reorderCount = zeroCodeCount = 0; lastTxTick = -1; maxTxGapMs = 0; txStallReported = false;
                lastMeterTick = -1; meterCount = meterIntervalSum = meterIntervalMax = meterSlowCount = 0; meterStallReported = false;
                secondaryPendingSince = -1;
                targetAddress = address; targetPort = port;
                // Uptime, auto-recover pings and periodic file lines are all measured from this
                // tick.
                startTick = lastPeriodicLogTick = lastRecoverTick = now;
            }
            // Set after the reset lock is released, so the timer starts checking only once state
            // has been cleared.
            isMonitoring = true;
            AddLog(LogLevel.Info, EmbeddedStrings.ReadString(99544), EmbeddedStrings.ReadString(99559) + address + EmbeddedStrings.ReadString(99598) + port.ToString(EmbeddedStrings.ReadString(97770)) + EmbeddedStrings.ReadString(99619));
            // Also starts a two-ping reachability check in the background without awaiting it.
            AddLog(LogLevel.Info, EmbeddedStrings.ReadString(99544), NetworkMonitor.DescribeInterfaces());_ = Task.Run(() => NetworkMonitor.RunPingsAsync(2, EmbeddedStrings.ReadString(307414)));
        }

        /// <summary>
        /// Logs once per session; a second call while stopped does nothing. Counters are left
        /// intact for later snapshots.
        /// </summary>
        public static void StopMonitoring(string reason)
        {
            // This check and the store below are not atomic, so two racing callers could both log
            // the summary.
            if (!isMonitoring) return;
            isMonitoring = false;
            AddLog(LogLevel.Info, EmbeddedStrings.ReadString(99544), EmbeddedStrings.ReadString(99632) + FormatCounters());
            AddLog(LogLevel.Info, EmbeddedStrings.ReadString(99544), EmbeddedStrings.ReadString(99665) + reason + EmbeddedStrings.ReadString(99706) + FormatDuration(ElapsedMs - startTick) + EmbeddedStrings.ReadString(99619));
        }

        // ===== ホットパスフック =====
        public static void RecordSample(FilterMode channel, ushort code, int size, bool isData)
        {
            // The enum value indexes the four-slot arrays directly; anything outside 0–3 throws.
            int idx = (int)channel;
            long now = ElapsedMs;
            long recoveredGap = 0;
            bool isNewCode;
            lock (sync)
            {
                // Only data samples update the timing through Touch. Non-data samples still
                // register their code below.
                if (isData)
                {
                    recoveredGap = Touch(channels[idx], now);
                    // An Option1 data sample counts as the answer to a pending secondary request
                    // and ends that pending period.
                    if (channel == FilterMode.Option1) secondaryPendingSince = -1;
                }
                // HashSet.Add returns true only the first time a key is seen in this session.
                isNewCode = seenCodes.Add(((idx << 16) | code));
            }
            // Logging runs after the lock is released. AddLog takes sync again, and this keeps the
            // hot-path critical section short.
            if (recoveredGap > 0) NetworkMonitor.LogRecovered(idx, recoveredGap);
            if (isNewCode) NetworkMonitor.LogNewCode(idx, code, size);
        }

        /// <summary>
        /// Always updates channel index 2 and uses the same seenCodes key as RecordSample for that
        /// channel, since 1 &lt;&lt; 17 equals 2 &lt;&lt; 16.
        /// </summary>
        public static void TrackSequence(ushort code, int sequence, int size)
        {
            long now = ElapsedMs;
            long recoveredGap; int missing = 0, previous = -1; bool isNewCode, jumped = false, resynced = false, wrapped = false;
            lock (sync)
            {
                var entry = NetworkMonitor.channels[2];
                recoveredGap = NetworkMonitor.Touch(entry, now);
                isNewCode = seenCodes.Add((1 << 17) | code);
                // The first sequence of a session only seeds lastSequence, with no gap or
                // duplicate checks.
                if (lastSequence < 0) lastSequence = sequence;
                else
                {
                    previous = lastSequence;
                    // The 16-bit modular difference sorts each sample. 0 is a repeat; below 0x8000
                    // is forward; 0x8000 or more is backward and counts as a burst. Example:
                    // previous 65534 and sequence 2 give 4, which is forward, wrapped, and 3
                    // missing. Previous 10 and sequence 8 give 65534, which is backward. After
                    // more than 50 backward samples in a row, lastSequence is resynced to the
                    // current value.
                    int delta = (sequence - previous) & 0xFFFF;
                    if (delta == 0) entry.RepeatCount++;
                    else if (delta < 0x8000)
                    {
                        backwardStreak = 0;
                        // A forward step to a smaller raw value means the counter wrapped past
                        // 0xFFFF. It is counted in reorderCount and logged as a wrap.
                        if (sequence < previous) { NetworkMonitor.reorderCount++; wrapped = true; }
                        // Gaps above 1000 are treated as jumps and not added to MissedSamples.
                        // From 2 to 1000, delta - 1 samples are counted missing, so previous 100
                        // and sequence 105 give 4.
                        if (delta > 1000) jumped = true; else if (delta > 1) { missing = delta - 1; entry.MissedSamples += missing; }
                        lastSequence = sequence;
                    }
                    else { entry.BurstCount++; if (++backwardStreak > 50) { resynced = true; lastSequence = sequence; backwardStreak = 0; } }
                }
            }
            if (recoveredGap > 0) LogRecovered(2, recoveredGap);
            if (isNewCode) LogNewCode(2, code, size);
            // Missing-sample warnings are throttled to one per second under a shared key, and the
            // entry that is written reports how many were suppressed.
            if (missing > 0) NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(99723), 1000, LogLevel.Warning, EmbeddedStrings.ReadString(99262), missing + EmbeddedStrings.ReadString(99742) + previous + EmbeddedStrings.ReadString(99837) + sequence + EmbeddedStrings.ReadString(97775));
            if (jumped) NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(99846), 2000, LogLevel.Warning, EmbeddedStrings.ReadString(99262), EmbeddedStrings.ReadString(99865) + previous + EmbeddedStrings.ReadString(99837) + sequence + EmbeddedStrings.ReadString(99910));
            if (resynced) NetworkMonitor.AddLog(LogLevel.Warning, EmbeddedStrings.ReadString(99262), EmbeddedStrings.ReadString(99971) + sequence + EmbeddedStrings.ReadString(100038));
            if (wrapped) NetworkMonitor.AddLog(LogLevel.Info, EmbeddedStrings.ReadString(99262), EmbeddedStrings.ReadString(100105));
        }

        public static void SetStatus(int mode, int major, int minor)
        {
            // Packs mode, major and minor into one key with shifts and XOR so only real changes
            // are logged. Mode 1, major 2, minor 3 give 0x12000003.
            int key = mode << 28 ^ major << 24 ^ minor;
            if (key == lastStatusKey) return;
            // The first status of a session is informational, and later changes are Warnings.
            bool isFirst = lastStatusKey == -1;
            lastStatusKey = key;
            // Modes 1–3 have fixed names; any other value falls to the default text followed by
            // the number.
            string modeName = mode switch { 1 => EmbeddedStrings.ReadString(100235), 2 => EmbeddedStrings.ReadString(100224), 3 => EmbeddedStrings.ReadString(100211), _ => EmbeddedStrings.ReadString(100196) + mode };
            NetworkMonitor.statusText = modeName + EmbeddedStrings.ReadString(100246) + major + EmbeddedStrings.ReadString(100251) + minor + EmbeddedStrings.ReadString(100262);
            AddLog(isFirst ? LogLevel.Info : LogLevel.Warning, EmbeddedStrings.ReadString(99262), (isFirst ? EmbeddedStrings.ReadString(100332) : EmbeddedStrings.ReadString(100269)) + NetworkMonitor.statusText);
        }

        /// <summary>
        /// Counts each result as a request on channel 2 and also tracks how many results carry code
        /// 0.
        /// </summary>
        public static void RecordResult(ushort code)
        {
            bool isZero = code == 0;
            lock (sync) { channels[2].RequestCount++; if (isZero) zeroCodeCount++; }
            // Zero codes are logged on every occurrence without throttling.
            if (isZero)
                NetworkMonitor.AddLog(LogLevel.Info, EmbeddedStrings.ReadString(100373), EmbeddedStrings.ReadString(100388));
        }

        /// <summary>
        /// Measures the time between successive calls. The first call only records the tick.
        /// </summary>
        public static void TrackDispatchGap()
        {
            long now = ElapsedMs;
            long interval = -1;
            lock (sync)
            {
                if (lastMeterTick >= 0) { interval = now - lastMeterTick; meterCount++; meterIntervalSum += interval; if (interval > meterIntervalMax) meterIntervalMax = interval; if (interval >= slowIntervalMs) meterSlowCount++; }
                lastMeterTick = now;
                // Clearing this lets CheckTxAndMeter report a new stall once calls stop again.
                meterStallReported = false;
            }
            // Slow intervals are throttled to one log per 5 s. Under 200 ms they are Info and
            // above that Warning; with slowIntervalMs 50, 120 ms is Info and 250 ms is a Warning.
            if (interval >= slowIntervalMs) NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(100479), 5000, interval < 200 ? LogLevel.Info : LogLevel.Warning, EmbeddedStrings.ReadString(100373), EmbeddedStrings.ReadString(100496) + interval + EmbeddedStrings.ReadString(100541));
        }

        /// <summary>
        /// Counts channel 0 requests and tracks the longest gap between calls. Clearing
        /// txStallReported re-arms the stall check in CheckTxAndMeter.
        /// </summary>
        public static void TrackTimerLag()
        {
            long now = ElapsedMs;
            long interval = -1;
            lock (sync)
            {
                channels[0].RequestCount++;
                if (lastTxTick >= 0)
                {
                    interval = now - lastTxTick;
                    if (interval > maxTxGapMs) maxTxGapMs = interval;
                }
                lastTxTick = now;
                txStallReported = false;
            }
            // A late call with a gap over 3500 ms is logged right away. CheckTxAndMeter separately
            // reports gaps over 5000 ms while no call arrives.
            if (interval > 3500) NetworkMonitor.AddLog(LogLevel.Warning, EmbeddedStrings.ReadString(99240), EmbeddedStrings.ReadString(100723) + interval + EmbeddedStrings.ReadString(100766));
        }

        public static void CountProbe(FilterMode channel)
        {
            bool isFirst;
            // Post-increment compares the old value, so only the first send on a channel makes
            // isFirst true.
            lock (sync) { isFirst = channels[(int)channel].SendCount++ == 0; }
            if (isFirst) NetworkMonitor.AddLog(LogLevel.Info, channelNames[(int)channel], EmbeddedStrings.ReadString(100857) + channelNames[(int)channel] + EmbeddedStrings.ReadString(100924));
        }

        public static void MarkSecondaryPending()
        {
            long now = ElapsedMs;
            // Keeps the earliest pending time, so repeated requests before an answer do not push
            // the stall deadline forward.
            lock (sync) { channels[1].RequestCount++; if (secondaryPendingSince < 0) secondaryPendingSince = now; }
        }

        public static void ReportChannelLag(FilterMode channel, int count, string detail)
        {
            lock (sync) { channels[(int)channel].FailureCount++; }
            // The throttle key includes the channel number, so each channel is limited to one lag
            // warning per 2 s on its own.
            AddLogThrottled(EmbeddedStrings.ReadString(100935) + (int)channel, 2000, LogLevel.Warning, channelNames[(int)channel], EmbeddedStrings.ReadString(100942) + channelNames[(int)channel] + EmbeddedStrings.ReadString(100967) + count + EmbeddedStrings.ReadString(100984) + detail);
        }

        public static void ReportSocketError(FilterMode channel, SocketException ex)
        {
            lock (sync) { channels[(int)channel].SocketErrorCount++; }
            // A connection reset gets an extra hint appended to the message.
            string resetHint = ex.SocketErrorCode == SocketError.ConnectionReset ? EmbeddedStrings.ReadString(101003) : "";
            NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(101205) + (int)channel, 1000, LogLevel.Warning,
                channelNames[(int)channel], channelNames[(int)channel] + EmbeddedStrings.ReadString(101216) + (int)ex.SocketErrorCode + EmbeddedStrings.ReadString(101261) + ex.SocketErrorCode + EmbeddedStrings.ReadString(101266) + ex.Message + resetHint);
        }

        public static void ReportSocketFailure(ushort source, SocketException ex)
         {
             // Maps source values 1, 2 and 6 to Option1, Option2 and Option3. Any other value is
             // charged to Option0.
             var channel = source switch { 1 => FilterMode.Option1, 2 => FilterMode.Option2, 6 => FilterMode.Option3, _ => FilterMode.Option0 };
             lock (sync) { NetworkMonitor.channels[(int)channel].SocketErrorCount++; }
            // Buffer exhaustion and would-block errors get an extra hint.
            string bufferHint = ex.SocketErrorCode == SocketError.NoBufferSpaceAvailable || ex.SocketErrorCode == SocketError.WouldBlock ? EmbeddedStrings.ReadString(101273) : "";
            NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(101312) + (int)channel, 2000, LogLevel.Warning, NetworkMonitor.channelNames[(int)channel],
                NetworkMonitor.channelNames[(int)channel] + EmbeddedStrings.ReadString(101323) + (int)ex.SocketErrorCode + EmbeddedStrings.ReadString(101261) + ex.SocketErrorCode + EmbeddedStrings.ReadString(101266) + ex.Message + bufferHint);
        }

        /// <summary>
        /// The key joins channel and context, so different contexts are throttled separately, each
        /// at most once per 5 s.
        /// </summary>
        public static void ReportException(string channel, string context, Exception ex)
            => NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(101350) + channel + context, 5000, LogLevel.Warning, channel, context + EmbeddedStrings.ReadString(101359) + ex.GetType().Name + EmbeddedStrings.ReadString(101359) + ex.Message);

        /// <summary>
        /// Returns the start tick that the caller must pass back to CompleteInFlight.
        /// </summary>
        public static long MarkInFlight(FilterMode channel)
        {
            long now = ElapsedMs;
            // Stores 1 instead of 0 because 0 means idle. A call at ElapsedMs 0 still marks the
            // channel busy.
            Interlocked.Exchange(ref inFlightSince[(int)channel], now != 0 ? now : 1);
            return now;
        }

        public static void CompleteInFlight(FilterMode channel, long startedAt)
        {
            // Clears the marker before logging so CheckInFlight stops reporting this operation.
            Interlocked.Exchange(ref inFlightSince[(int)channel], 0);
            long elapsed = ElapsedMs - startedAt;
            // Logs a Warning from resetGraceMs and an Error from staleAfterMs. With 50 and 1000,
            // an elapsed time of 300 ms is a Warning, and under 50 ms nothing is logged.
            if (elapsed >= resetGraceMs) NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(101364) + (int)channel, 5000, elapsed >= staleAfterMs ? LogLevel.Error : LogLevel.Warning, NetworkMonitor.channelNames[(int)channel], operationNames[(int)channel] + EmbeddedStrings.ReadString(101373) + elapsed + EmbeddedStrings.ReadString(101408));
        }

        public static void ReportChannelFault(FilterMode channel, Exception ex)
        {
            lock (sync) { channels[(int)channel].SocketErrorCount++; }
            // Only the first three stack lines are kept, each trimmed, to keep the log entry
            // short.
            string stack = ex.StackTrace != null ? EmbeddedStrings.ReadString(101517) + string.Join(EmbeddedStrings.ReadString(101524), ex.StackTrace.Split('\n').Take(3).Select(line => line.Trim())) : "";
            NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(101531) + (int)channel, 5000, LogLevel.Error, NetworkMonitor.channelNames[(int)channel], EmbeddedStrings.ReadString(101540) + NetworkMonitor.operationNames[(int)channel] + EmbeddedStrings.ReadString(101585) + ex.GetType().Name + EmbeddedStrings.ReadString(101359) + ex.Message + stack);
        }

        /// <summary>
        /// An expected failure, or one while not monitoring, is logged as Info. Otherwise it is an
        /// Error and also starts diagnostics.
        /// </summary>
        public static void ReportOperation(string operation, bool expected, Exception ex)
        {
            if (expected || !isMonitoring)
                AddLog(LogLevel.Info, EmbeddedStrings.ReadString(101612), operation + EmbeddedStrings.ReadString(101621) + (ex != null ? EmbeddedStrings.ReadString(101261) + ex.GetType().Name + EmbeddedStrings.ReadString(101359) + ex.Message + EmbeddedStrings.ReadString(97775) : ""));
            else
            {
                // A null exception still gets a placeholder reason.
                string reason = ex != null ? ex.GetType().Name + EmbeddedStrings.ReadString(101359) + ex.Message : EmbeddedStrings.ReadString(101644);
                AddLog(LogLevel.Error, EmbeddedStrings.ReadString(101612), operation + EmbeddedStrings.ReadString(101679) + reason + EmbeddedStrings.ReadString(101756));
                NetworkMonitor.TriggerDiagnostics(operation + EmbeddedStrings.ReadString(101851));
            }
        }

        // ===== 状態ダンプ =====
        public static CounterEntry[] SnapshotChannels()
        {
            // Counters are cloned under the lock. AgeMs is then filled from inFlightSince with
            // Interlocked reads, outside the lock.
            long now = ElapsedMs;
            var result = new CounterEntry[4];
            lock (sync)
                for (int i = 0; i < 4; i++) result[i] = channels[i].Clone();
            for (int i = 0; i < 4; i++)
            {
                long since = Interlocked.Read(ref inFlightSince[i]);
                // AgeMs is nonzero only for an operation stuck longer than staleAfterMs. Start
                // 1000 at now 2500 gives 1500; at now 1800 it gives 0.
                result[i].AgeMs = since > 0 && now - since > staleAfterMs ? now - since : 0;
            }
            return result;
        }

        /// <summary>
        /// Copies the scalar state under one lock, so the fields come from the same instant.
        /// </summary>
        public static SummarySnapshot CaptureSnapshot()
        {
            long now = ElapsedMs;
            lock (sync) return new SummarySnapshot
            {
                IsRunning = isMonitoring,
                TargetAddress = targetAddress?.ToString() ?? EmbeddedStrings.ReadString(23513),
                Port2 = targetPort,
                UptimeMs = isMonitoring ? now - startTick : 0,
                MaxGapMs = maxTxGapMs,
                PeakIntervalMs = meterIntervalMax,
                AverageIntervalMs = meterCount > 0 ? (double)meterIntervalSum / meterCount : 0,
                SlowCount = meterSlowCount,
                ZeroCodeCount = zeroCodeCount,
                ReorderCount = reorderCount,
                StatusText = statusText,
                LastReport = lastPingReport,
            };
        }

        /// <summary>
        /// Ids grow in append order and trimming removes only the oldest entries, so a backward
        /// scan from the end finds the first entry with Id &gt; afterId. With Ids 5..9 and afterId
        /// 7 it returns 8 and 9. Passing 0 returns every retained entry.
        /// </summary>
        public static List<LogEntry> GetLogEntriesSince(long afterId)
        {
            lock (sync)
            {
                int start = logEntries.Count;
                while (start > 0 && logEntries[start - 1].Id > afterId) start--;
                // GetRange copies the entries, so later trimming does not change the caller's
                // list.
                return logEntries.GetRange(start, logEntries.Count - start);
            }
        }

        /// <summary>
        /// Zeroes counters in place but leaves LastSeenTick and StallFlagged unchanged, so stall
        /// detection carries on across a reset.
        /// </summary>
        public static void ResetStats()
        {
            lock (sync)
            {
                foreach (var entry in channels)
                { entry.SampleCount = entry.RequestCount = entry.MissedSamples = entry.RepeatCount = entry.BurstCount = entry.FailureCount = entry.SocketErrorCount = entry.StallCount = entry.MaxGapMs = 0; }
                maxTxGapMs = meterCount = meterIntervalSum = meterIntervalMax = meterSlowCount = reorderCount = zeroCodeCount = 0;
            }
            AddLog(LogLevel.Info, EmbeddedStrings.ReadString(99374), EmbeddedStrings.ReadString(101878));
        }

        /// <summary>
        /// Ids keep counting from nextLogId, so readers polling GetLogEntriesSince still get only
        /// newer entries. The file log is not touched.
        /// </summary>
        public static void ClearLog() { lock (sync) logEntries.Clear(); }

        /// <summary>
        /// Builds a text report: environment and session details, interfaces, counters and runtime,
        /// a 110-dash separator, then the full retained log.
        /// </summary>
        public static string BuildReport()
        {
            var snapshot = CaptureSnapshot();
            var report = new StringBuilder();
            report.AppendLine(EmbeddedStrings.ReadString(101923) + DateTime.Now.ToString(EmbeddedStrings.ReadString(101984)));
            report.AppendLine(EmbeddedStrings.ReadString(102023) + Environment.OSVersion + (Environment.Is64BitProcess ? EmbeddedStrings.ReadString(102049) : EmbeddedStrings.ReadString(102032)) + EmbeddedStrings.ReadString(102066) + Environment.Version);
            report.AppendLine(EmbeddedStrings.ReadString(102095) + snapshot.IsRunning + EmbeddedStrings.ReadString(102118) + snapshot.TargetAddress + EmbeddedStrings.ReadString(102139) + snapshot.Port2.ToString(EmbeddedStrings.ReadString(97770)) + EmbeddedStrings.ReadString(102164) + FormatDuration(snapshot.UptimeMs));
            report.AppendLine(EmbeddedStrings.ReadString(102187) + snapshot.StatusText + EmbeddedStrings.ReadString(102216) + snapshot.LastReport);
            report.AppendLine(NetworkMonitor.DescribeInterfaces());
            report.AppendLine(EmbeddedStrings.ReadString(102245) + NetworkMonitor.FormatCounters());
            report.AppendLine(EmbeddedStrings.ReadString(102266) + NetworkMonitor.FormatRuntime());
            report.AppendLine(new string('-', 110));
            foreach (var entry in NetworkMonitor.GetLogEntriesSince(0))
                report.AppendLine(entry.ToString());
            return report.ToString();
        }

        /// <summary>
        /// A null host means quiet mode, which is used by auto-recover and logs only on loss or a
        /// slow reply. A non-null host is used only as a label in the result text.
        /// </summary>
        public static async Task RunPingsAsync(int pingCount, string host)
        {
            // The target is read once, so a session change during the pings does not switch
            // addresses halfway through.
            var address = targetAddress;
            bool quiet = host == null;
            if (address == null)
            {
                if (!quiet) AddLog(LogLevel.Warning, EmbeddedStrings.ReadString(307453), EmbeddedStrings.ReadString(307462));
                return;
            }
            // Only one ping run at a time; a second caller returns at once and is logged only when
            // not quiet.
            if (Interlocked.Exchange(ref pingBusy, 1) == 1)
            {
                if (!quiet) AddLog(LogLevel.Info, EmbeddedStrings.ReadString(307453), EmbeddedStrings.ReadString(307555));
                return;
            }
            try
            {
                int received = 0;
                long totalRtt = 0, maxRtt = 0;
                string lastError = null;
                var ping = new System.Net.NetworkInformation.Ping();
                try
                {
                    for (int i = 0; i < pingCount; i++)
                    {
                        // Each ping has a 1000 ms timeout. Exceptions are recorded as the last
                        // error, using the inner message where there is one.
                        try { var reply = await ping.SendPingAsync(address, 1000).ConfigureAwait(false);
                            if (reply.Status == IPStatus.Success) { received++; totalRtt += reply.RoundtripTime; if (reply.RoundtripTime > maxRtt) maxRtt = reply.RoundtripTime; }
                            else lastError = reply.Status.ToString(); }
                        catch (Exception ex) { lastError = (ex.InnerException ?? ex).Message; }
                        // Waits 300 ms between pings but not after the last one.
                        if (i < pingCount - 1) await Task.Delay(300).ConfigureAwait(false);
                    }
                }
                finally { ping.Dispose(); }
                // The average uses integer division, so RTTs of 10 and 15 ms give 12.
                string summary = address + EmbeddedStrings.ReadString(101359) + received + EmbeddedStrings.ReadString(304586) + pingCount + EmbeddedStrings.ReadString(307606) + (received > 0 ? EmbeddedStrings.ReadString(307623) + totalRtt / received + EmbeddedStrings.ReadString(97506) + maxRtt + EmbeddedStrings.ReadString(97361) : "") + (lastError != null ? EmbeddedStrings.ReadString(307636) + lastError : "");
                // The summary is stored for CaptureSnapshot even in quiet mode.
                NetworkMonitor.lastPingReport = System.DateTime.Now.ToString(EmbeddedStrings.ReadString(93715)) + EmbeddedStrings.ReadString(17588) + summary;
                if (quiet)
                {
                    // In quiet mode, total loss is an Error and partial loss a Warning. Full
                    // success with a max RTT over 200 ms is also a Warning; otherwise nothing is
                    // logged.
                    if (received < pingCount) NetworkMonitor.AddLog(received == 0 ? LogLevel.Error : LogLevel.Warning, EmbeddedStrings.ReadString(307453), EmbeddedStrings.ReadString(307659) + summary);
                    else if (maxRtt > 200) NetworkMonitor.AddLog(LogLevel.Warning, EmbeddedStrings.ReadString(307453), EmbeddedStrings.ReadString(307680) + summary);
                }
                else NetworkMonitor.AddLog(received == pingCount ? LogLevel.Info : (received == 0 ? LogLevel.Error : LogLevel.Warning), EmbeddedStrings.ReadString(307453),
                    EmbeddedStrings.ReadString(307713) + host + EmbeddedStrings.ReadString(307726) + summary);
            }
            finally { Interlocked.Exchange(ref pingBusy, 0); }
        }

        public static string FormatDuration(long ms)
        {
            // Negative input is clamped to 0. Hours come from TotalHours, so they can exceed 24:
            // 90061000 ms gives 25 h, 1 min, 1 s.
            var span = TimeSpan.FromMilliseconds(Math.Max(0, ms));
            return ((int)span.TotalHours).ToString(EmbeddedStrings.ReadString(53300)) + EmbeddedStrings.ReadString(11169) + span.Minutes.ToString(EmbeddedStrings.ReadString(53300)) + EmbeddedStrings.ReadString(11169) + span.Seconds.ToString(EmbeddedStrings.ReadString(53300));
        }

        private static void OnTimerTick(object state)
        {
            // Skips the tick if the previous one is still running.
            if (Interlocked.Exchange(ref timerBusy, 1) == 1) return;
            try
            {
                long now = NetworkMonitor.ElapsedMs;
                long previousTick = lastTimerTick;
                // Updated before the monitoring check so the gap test compares consecutive ticks,
                // including ones taken while idle.
                lastTimerTick = now;
                if (!isMonitoring) return;
                // Ticks are 250 ms apart, so over 2000 ms between them means the process or the
                // thread pool was stalled. This is throttled to one log per 10 s.
                if (previousTick >= 0 && now - previousTick > 2000)
                    NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(102287), 10000, LogLevel.Warning, EmbeddedStrings.ReadString(99374), EmbeddedStrings.ReadString(102300) + (now - previousTick) + EmbeddedStrings.ReadString(102351));
                long uptime = now - startTick;

                // Option1 is absent from these checks because CheckSecondaryStall times it from
                // its pending request.
                CheckChannelStall(FilterMode.Option2, PrimaryStallMs, now, uptime);
                CheckChannelStall(FilterMode.Option3, TertiaryStallMs, now, uptime);
                CheckChannelStall(FilterMode.Option0, QuaternaryStallMs, now, uptime);

                CheckSecondaryStall(now);
                CheckInFlight(now);
                CheckTxAndMeter(now);

                // Updating lastRecoverTick before starting the ping keeps the next tick from
                // launching another run.
                if (NetworkMonitor.autoRecoverEnabled && now - lastRecoverTick >= NetworkMonitor.recoverIntervalMs)
                { lastRecoverTick = now; _ = Task.Run(() => NetworkMonitor.RunPingsAsync(1, null)); }

                // The periodic counter line goes straight to the file queue and not to the
                // in-memory log.
                if (NetworkMonitor.fileLoggingEnabled && now - lastPeriodicLogTick >= 60000)
                { lastPeriodicLogTick = now; NetworkMonitor.fileQueue.TryAdd(System.DateTime.Now.ToString(EmbeddedStrings.ReadString(99284)) + EmbeddedStrings.ReadString(102478) + NetworkMonitor.FormatCounters()); }
            }
            catch (Exception ex)
            {
                // Exceptions are logged, throttled, rather than rethrown, so later ticks still
                // run.
                NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(102501), 10000, LogLevel.Warning, EmbeddedStrings.ReadString(99374), EmbeddedStrings.ReadString(102512) + ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the early return when not monitoring, so the
                // guard is always released.
                Interlocked.Exchange(ref NetworkMonitor.timerBusy, 0);
            }
        }

        /// <summary>
        /// Reports each stall once: StallFlagged blocks repeats until Touch sees data again and
        /// logs the recovery. With a 1000 ms limit, a last sample at 4000 and a tick at 5100, the
        /// 1100 ms gap is a stall.
        /// </summary>
        private static void CheckChannelStall(FilterMode channel, int thresholdMs, long now, long uptime)
        {
            int idx = (int)channel;
            bool stalled = false, neverSeen = false;
            long gap = 0;
            lock (sync)
            {
                var entry = channels[idx];
                // A channel with no sample yet is warned about once, only after 15 s of uptime, so
                // a slow start is not reported.
                if (entry.LastSeenTick < 0)
                {
                    if (!neverSeenReported[idx] && uptime > 15000) { neverSeenReported[idx] = true; neverSeen = true; }
                }
                else
                {
                    gap = now - entry.LastSeenTick;
                    if (gap > thresholdMs && !entry.StallFlagged)
                    {
                        entry.StallFlagged = true;
                        entry.StallCount++;
                        stalled = true;
                    }
                }
            }
            if (neverSeen)
                AddLog(LogLevel.Warning, channelNames[idx], EmbeddedStrings.ReadString(102786) + channelNames[idx] + EmbeddedStrings.ReadString(102793) + (channel == FilterMode.Option0 ? EmbeddedStrings.ReadString(102626) : channel == FilterMode.Option3 ? EmbeddedStrings.ReadString(102545) : ""));
            if (stalled)
            {
                // Channel 0 uses its own wording; the others name the channel. The message also
                // appends the transmit-side byte count.
                AddLog(LogLevel.Error, channelNames[idx], EmbeddedStrings.ReadString(102786) + ((int)channel == 0 ? EmbeddedStrings.ReadString(102881) : channelNames[idx] + EmbeddedStrings.ReadString(102864)) + EmbeddedStrings.ReadString(102932) + gap + EmbeddedStrings.ReadString(97361) + DescribeTransmitState(channel));
                NetworkMonitor.TriggerDiagnostics(channelNames[idx] + EmbeddedStrings.ReadString(102943));
            }
        }

        /// <summary>
        /// Flags Option1 when a request has waited longer than SecondaryStallMs with no data.
        /// Pending since 2000 and now 7200 gives 5200, which is over 5000.
        /// </summary>
        private static void CheckSecondaryStall(long now)
        {
            bool stalled = false;
            long pending = 0;
            lock (sync)
            {
                var entry = channels[1];
                if (secondaryPendingSince >= 0)
                {
                    pending = now - secondaryPendingSince;
                    if (pending > SecondaryStallMs && !entry.StallFlagged)
                    { entry.StallFlagged = true; entry.StallCount++; stalled = true; }
                }
            }
            if (stalled)
            {
                AddLog(LogLevel.Error, EmbeddedStrings.ReadString(99255), EmbeddedStrings.ReadString(102960) + pending + EmbeddedStrings.ReadString(97361) + DescribeTransmitState(FilterMode.Option1));
                NetworkMonitor.TriggerDiagnostics(EmbeddedStrings.ReadString(103039));
            }
        }

        /// <summary>
        /// Uses Interlocked reads without sync. A stuck operation is logged again at most every 5 s
        /// per channel while it stays stuck.
        /// </summary>
        private static void CheckInFlight(long now)
        {
            for (int i = 0; i < 4; i++)
            {
                long since = Interlocked.Read(ref inFlightSince[i]);
                if (since > 0 && now - since > staleAfterMs)
                    NetworkMonitor.AddLogThrottled(EmbeddedStrings.ReadString(103076) + i, 5000, LogLevel.Error, NetworkMonitor.channelNames[i], NetworkMonitor.channelNames[i] + EmbeddedStrings.ReadString(103091) + NetworkMonitor.operationNames[i] + EmbeddedStrings.ReadString(103156) + (now - since) + EmbeddedStrings.ReadString(103189));
            }
        }

        /// <summary>
        /// Each check fires once per stall: TrackTimerLag or TrackDispatchGap clears its flag when
        /// calls resume. Neither fires before its first call.
        /// </summary>
        private static void CheckTxAndMeter(long now)
        {
            bool txStalled = false, meterStalled = false;
            long txGap = 0, meterGap = 0;
            lock (sync)
            {
                if (lastTxTick >= 0 && !txStallReported && now - lastTxTick > 5000)
                { txGap = now - lastTxTick; txStallReported = true; txStalled = true; }
                if (lastMeterTick >= 0 && !meterStallReported && now - lastMeterTick > 500)
                { meterGap = now - lastMeterTick; meterStallReported = true; meterStalled = true; }
            }
            if (txStalled)
            {
                AddLog(LogLevel.Error, EmbeddedStrings.ReadString(99240), EmbeddedStrings.ReadString(103319) + txGap + EmbeddedStrings.ReadString(103382));
                NetworkMonitor.TriggerDiagnostics(EmbeddedStrings.ReadString(103526));
            }
            if (meterStalled)
            {
                AddLog(LogLevel.Error, EmbeddedStrings.ReadString(100373), EmbeddedStrings.ReadString(103563) + meterGap + EmbeddedStrings.ReadString(103636));
                NetworkMonitor.TriggerDiagnostics(EmbeddedStrings.ReadString(103757));
            }
        }

        private static void TriggerDiagnostics(string reason)
        {
            long now = ElapsedMs;
            // The check and update share the lock, so concurrent triggers cannot both pass. The 15
            // s window is shared by every reason.
            lock (sync) { if (now - lastDiagnosticTick < 15000) return; lastDiagnosticTick = now; }
            // Logs the runtime state and starts a four-ping run labeled with the reason.
            AddLog(LogLevel.Info, EmbeddedStrings.ReadString(103800), reason + EmbeddedStrings.ReadString(101359) + NetworkMonitor.FormatRuntime());_ = Task.Run(() => NetworkMonitor.RunPingsAsync(4, EmbeddedStrings.ReadString(307731) + reason));
        }

        /// <summary>
        /// Must be called with sync held. It updates the last-seen tick, MaxGapMs and SampleCount,
        /// and returns how long a flagged channel was silent.
        /// </summary>
        private static long Touch(CounterEntry entry, long now)
        {
            long recoveredGap = 0;
            if (entry.LastSeenTick >= 0)
            {
                long gap = now - entry.LastSeenTick;
                if (gap > entry.MaxGapMs) entry.MaxGapMs = gap;
                // At least 1, so that 0 can mean no recovery to report.
                if (entry.StallFlagged) recoveredGap = Math.Max(1, gap);
            }
            entry.StallFlagged = false;
            entry.LastSeenTick = now;
            entry.SampleCount++;
            return recoveredGap;
        }

        /// <summary>
        /// Reports the silent gap in seconds.
        /// </summary>
        private static void LogRecovered(int idx, long gapMs)
        {
            AddLog(LogLevel.Info, channelNames[idx], channelNames[idx] + EmbeddedStrings.ReadString(103817) + (gapMs / 1000.0).ToString(EmbeddedStrings.ReadString(69167)) + EmbeddedStrings.ReadString(103858));
        }

        private static void LogNewCode(int idx, ushort code, int size)
        {
            // Nothing is logged while idle, but the code stays in seenCodes until BeginMonitoring
            // clears the set.
            if (!NetworkMonitor.isMonitoring) return;
            // Codes first seen more than 10 s into a session are Warnings; earlier ones are
            // treated as normal startup traffic.
            bool isLate = NetworkMonitor.ElapsedMs - NetworkMonitor.startTick > 10000;
            string codeHint = code == 0x0182 ? EmbeddedStrings.ReadString(103885) : "";
            AddLog(isLate ? LogLevel.Warning : LogLevel.Info,
                channelNames[idx], EmbeddedStrings.ReadString(104000) + code.ToString(EmbeddedStrings.ReadString(104031)) + EmbeddedStrings.ReadString(104036) + channelNames[idx] + EmbeddedStrings.ReadString(104055) + size + EmbeddedStrings.ReadString(104070) + (isLate ? EmbeddedStrings.ReadString(104095) : "") + codeHint);
        }

        private static string DescribeTransmitState(FilterMode channel)
        {
            // A positive byte count, zero, and a negative value each produce their own text.
            int pending = TransmitState.GetAvailableBytes(channel);
            return pending > 0 ? EmbeddedStrings.ReadString(104146) + pending + EmbeddedStrings.ReadString(104213) : pending == 0 ? EmbeddedStrings.ReadString(104355) : EmbeddedStrings.ReadString(104478);
        }

        /// <summary>
        /// Takes the channel and scalar snapshots separately, each under its own lock, so they can
        /// be a few ticks apart.
        /// </summary>
        private static string FormatCounters()
        {
            var counters = SnapshotChannels();
            var snapshot = CaptureSnapshot();
            var text = new StringBuilder();
            for (int i = 0; i < 4; i++)
            {
                var entry = counters[i];
                text.Append(NetworkMonitor.channelNames[i]).Append(EmbeddedStrings.ReadString(104517))
                    .Append(entry.SampleCount).Append(EmbeddedStrings.ReadString(104526))
                    .Append(entry.RequestCount).Append(EmbeddedStrings.ReadString(104535))
                    .Append(entry.SendCount);
                // Sequence counters are written only for index 2, the channel that TrackSequence
                // updates.
                if (i == 2)
                    text.Append(EmbeddedStrings.ReadString(104544)).Append(entry.MissedSamples).Append(EmbeddedStrings.ReadString(104557)).Append(entry.RepeatCount).Append(EmbeddedStrings.ReadString(104568)).Append(entry.BurstCount);
                text.Append(EmbeddedStrings.ReadString(104581)).Append(entry.FailureCount).Append(EmbeddedStrings.ReadString(104592)).Append(entry.SocketErrorCount).Append(EmbeddedStrings.ReadString(104603)).Append(entry.StallCount).Append(EmbeddedStrings.ReadString(104620)).Append(entry.MaxGapMs).Append(EmbeddedStrings.ReadString(104637));
            }
            text.Append(EmbeddedStrings.ReadString(104648)).Append(snapshot.MaxGapMs).Append(EmbeddedStrings.ReadString(104661)).Append(snapshot.PeakIntervalMs).Append(EmbeddedStrings.ReadString(104688)).Append(snapshot.SlowCount);
            return text.ToString();
        }

        private static string FormatRuntime()
        {
            long now = ElapsedMs;
            var counters = SnapshotChannels();
            var text = new StringBuilder();
            for (int i = 0; i < 4; i++)
            { text.Append(channelNames[i]).Append(EmbeddedStrings.ReadString(104711)).Append(counters[i].LastSeenTick >= 0 ? (now - counters[i].LastSeenTick) + EmbeddedStrings.ReadString(75601) : EmbeddedStrings.ReadString(97350)); var pending = TransmitState.GetAvailableBytes((FilterMode)i); if (pending >= 0) text.Append(EmbeddedStrings.ReadString(104724)).Append(pending); text.Append(EmbeddedStrings.ReadString(104741)); }
            ThreadPool.GetAvailableThreads(out int availableWorkers, out int availableIo);
            ThreadPool.GetMaxThreads(out int maxWorkers, out int maxIo);
            ThreadPool.GetMinThreads(out int minWorkers, out int minIo);
            // Busy threads are computed as max minus available, for both workers and I/O.
            text.Append(EmbeddedStrings.ReadString(104746)).Append(maxWorkers - availableWorkers).Append(EmbeddedStrings.ReadString(104795)).Append(minWorkers).Append(EmbeddedStrings.ReadString(104808)).Append(maxIo - availableIo).Append(EmbeddedStrings.ReadString(104741));
            text.Append(EmbeddedStrings.ReadString(104831)).Append(GC.CollectionCount(0)).Append('/').Append(GC.CollectionCount(1)).Append('/').Append(GC.CollectionCount(2)).Append(EmbeddedStrings.ReadString(104741));
            // Managed heap and working set are shown in MiB by dividing by 1048576.
            text.Append(EmbeddedStrings.ReadString(104856)).Append(GC.GetTotalMemory(false) / 1048576).Append(EmbeddedStrings.ReadString(104873));
            text.Append(EmbeddedStrings.ReadString(104882)).Append(Environment.WorkingSet / 1048576).Append(EmbeddedStrings.ReadString(104873));
            long idleSeconds = NetworkMonitor.GetIdleSeconds();
            // Idle time is appended only when GetIdleSeconds succeeds.
            if (idleSeconds >= 0) text.Append(EmbeddedStrings.ReadString(104905)).Append(idleSeconds).Append(EmbeddedStrings.ReadString(104926));
            text.Append(EmbeddedStrings.ReadString(104933)).Append(NetworkInterface.GetIsNetworkAvailable());
            return text.ToString();
        }

        private static string DescribeInterfaces()
        {
            try
            {
                var lines = new List<string>();
                foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Lists only adapters that are up, are not loopback or tunnel, and have at
                    // least one IPv4 unicast address.
                    if (adapter.OperationalStatus != OperationalStatus.Up
                        || adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback
                        || adapter.NetworkInterfaceType == NetworkInterfaceType.Tunnel) continue;
                    string addresses = string.Join(EmbeddedStrings.ReadString(17593), adapter.GetIPProperties().UnicastAddresses.Where(address => address.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).Select(address => address.Address.ToString()));
                    if (addresses.Length == 0) continue;
                    // Speed is in bits per second, so 1000000000 shows as 1000 in Mbit/s. Zero or
                    // unknown speed uses separate text.
                    lines.Add(adapter.Name + EmbeddedStrings.ReadString(104970) + adapter.NetworkInterfaceType + EmbeddedStrings.ReadString(100246) + (adapter.Speed > 0 ? (adapter.Speed / 1000000) + EmbeddedStrings.ReadString(104988) : EmbeddedStrings.ReadString(104975)) + EmbeddedStrings.ReadString(104999) + addresses);
                }
                return EmbeddedStrings.ReadString(105004) + (lines.Count > 0 ? string.Join(EmbeddedStrings.ReadString(104741), lines) : EmbeddedStrings.ReadString(105039));
            }
            catch (Exception ex) { return EmbeddedStrings.ReadString(105048) + ex.Message + EmbeddedStrings.ReadString(97775); }
        }

        private static void AddLog(LogLevel level, string channel, string message)
        {
            LogEntry added;
            // Assigning the Id and appending under one lock keeps Ids increasing in list order,
            // which GetLogEntriesSince relies on.
            lock (sync)
            {
                var entry = new LogEntry
                {
                    Id = nextLogId++,
                    Timestamp = System.DateTime.Now,
                    Level = level,
                    Channel = channel,
                    Message2 = message,
                };
                added = entry;
                NetworkMonitor.logEntries.Add(added);
                if (NetworkMonitor.logEntries.Count > maxLogEntries + 500)
                    NetworkMonitor.logEntries.RemoveRange(0, NetworkMonitor.logEntries.Count - maxLogEntries);
            }
            // Queued after the lock is released. TryAdd drops the line when the queue is full.
            if (fileLoggingEnabled) { NetworkMonitor.fileQueue.TryAdd(added.ToString()); }
        }

        private static void AddLogThrottled(string key, int intervalMs, LogLevel level, string channel, string message)
        {
            long now = ElapsedMs;
            long suppressed;
            lock (sync)
            {
                // The first-use timestamp starts at -2^62, so the first call always passes and now
                // - state[0] cannot overflow.
                if (!throttle.TryGetValue(key, out var state)) { state = new long[] { -4611686018427387904, 0 }; throttle[key] = state; }
                // With a 1000 ms interval, calls at 0, 300, 700 and 1200 log at 0, suppress two,
                // then log at 1200 with a note that 2 were suppressed.
                if (now - state[0] < intervalMs) { state[1]++; return; }
                suppressed = state[1];
                state[0] = now;
                state[1] = 0;
            }
            if (suppressed > 0) message = message + EmbeddedStrings.ReadString(105109) + suppressed + EmbeddedStrings.ReadString(105118);
            AddLog(level, channel, message);
        }

        private static void FileWriterLoop()
        {
            // Blocks until a line arrives, then drains more lines into a batch of about 64K
            // characters per write.
            foreach (var line in fileQueue.GetConsumingEnumerable())
            {
                var batch = new StringBuilder();
                batch.AppendLine(line);
                while (batch.Length < 65536 && fileQueue.TryTake(out var next)) batch.AppendLine(next);
                // Above 5 MiB the file is renamed to a rotated name, replacing any older rotated
                // copy, so one old file is kept. Any IO error drops the batch and the loop
                // continues.
                try { var path = logFilePath; System.IO.Directory.CreateDirectory(Path.GetDirectoryName(path)); var info = new FileInfo(path); if (info.Exists && info.Length > 5 * 1024 * 1024) { var rotated = path + EmbeddedStrings.ReadString(105159); if (File.Exists(rotated)) File.Delete(rotated); File.Move(path, rotated); } File.AppendAllText(path, batch.ToString()); }
                catch { }
            }
        }

        /// <summary>
        /// Sequential layout matches the Win32 LASTINPUTINFO struct. cbSize must be set to its size
        /// before the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct LastInputInfo
        {
            public uint cbSize;
            public uint dwTime;
        }
        [DllImport("user32.dll", EntryPoint = "GetLastInputInfo")]
        private static extern bool GetLastInputInfo(ref NetworkMonitor.LastInputInfo info);

        /// <summary>
        /// dwTime is the tick count at the last user input. Unsigned subtraction gives the right
        /// elapsed ms even after the 32-bit tick count wraps. Returns -1 on failure or when the
        /// call is unavailable.
        /// </summary>
        private static long GetIdleSeconds()
        {
            try
            {
                var info = new NetworkMonitor.LastInputInfo { cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(NetworkMonitor.LastInputInfo)) };
                if (!GetLastInputInfo(ref info)) return -1;
                return unchecked((uint)(System.Environment.TickCount - (int)info.dwTime)) / 1000u;
            }
            catch { return -1; }
        }
    }
}

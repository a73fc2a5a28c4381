namespace RadioControl
{
    /// <summary>
    /// NetworkMonitor's counters for one socket. LogViewerForm reads some of them under its own
    /// names; those names read the counter the monitor keeps.
    /// </summary>
    public class CounterEntry
    {
        public long SampleCount;
        public long RequestCount;
        public long SendCount;
        public long MissedSamples;
        public long RepeatCount;
        public long BurstCount;
        public long FailureCount;
        public long SocketErrorCount;
        public long StallCount;
        public long MaxGapMs;
        /// <summary>
        /// -1 until the first sample arrives.
        /// </summary>
        public long LastSeenTick = -1;
        public bool StallFlagged;
        public long AgeMs;

        public long ErrorCount => FailureCount + SocketErrorCount;
        public long LatencyMs => AgeMs;
        public long ReconnectCount;
        public long RetryDelayMs;
        public bool IsConnecting;

        public CounterEntry Clone() => (CounterEntry)MemberwiseClone();
    }
}

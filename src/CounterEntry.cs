namespace RadioControl
{
    /// <summary>
    /// NetworkMonitor's counters for one socket.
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
        public long ReconnectCount;
        public long RetryDelayMs;
        public bool IsConnecting;

        public CounterEntry Clone() => (CounterEntry)MemberwiseClone();
    }
}

namespace RadioControl
{
    /// <summary>
    /// NetworkMonitor's state at one moment.
    /// </summary>
    public class SummarySnapshot
    {
        public bool IsRunning { get; set; }
        public string TargetAddress { get; set; }
        public uint Port2 { get; set; }
        public long UptimeMs { get; set; }
        public long MaxGapMs { get; set; }
        public long PeakIntervalMs { get; set; }
        public double AverageIntervalMs { get; set; }
        public long SlowCount { get; set; }
        public long ZeroCodeCount { get; set; }
        public long ReorderCount { get; set; }
        public string StatusText { get; set; }
        public string LastReport { get; set; }

        public string AdapterName { get; set; }
        public double SuccessRate { get; set; }
        public long PingCount { get; set; }
        public string LastError { get; set; }
        public long RecoveryCount { get; set; }
        public double LossPercent { get; set; }
    }
}

namespace RadioControl
{
    /// <summary>
    /// One line of NetworkMonitor's log.
    /// </summary>
    public class LogEntry
    {
        public long Id { get; set; }
        public System.DateTime Timestamp { get; set; }
        public LogLevel Level { get; set; }
        public string Channel { get; set; }
        public string Message2 { get; set; }

        /// <summary>
        /// The line written to the monitor's log file.
        /// </summary>
        public override string ToString() => Timestamp.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + Level + " " + Channel + " " + Message2;
    }
}

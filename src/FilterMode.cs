namespace RadioControl
{
    /// <summary>
    /// The LAN stream's sockets, in TransmitState's order: Option0 control, Option1 command,
    /// Option2 audio, Option3 scope. NetworkMonitor indexes its counters by the value.
    /// </summary>
    public enum FilterMode
    {
        Option0,
        Option1,
        Option2,
        Option3
    }
}

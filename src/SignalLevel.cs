namespace RadioControl
{
    /// <summary>
    /// The state of TransmitState's session with the networked radio: Option0 not connected,
    /// Option1 connecting, Option2 connected (commands may be sent), Option3 the last connect failed.
    /// </summary>
    public enum SignalLevel
    {
        Option0,
        Option1,
        Option2,
        Option3
    }
}

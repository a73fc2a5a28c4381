namespace RadioControl
{
    /// <summary>
    /// Which receiver a spectrum frame of the networked radio belongs to: Off the first, On the
    /// second.
    /// </summary>
    public enum ToggleState
    {
        Off,
        On
    }
}

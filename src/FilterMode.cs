namespace RadioControl
{
    /// <summary>
    /// A socket of TransmitState's session: Option0 control, Option1 command, Option2 audio,
    /// Option3 scope.
    /// </summary>
    public enum FilterMode
    {
        Option0,
        Option1,
        Option2,
        Option3
    }
}

namespace RadioControl
{
    /// <summary>
    /// Outcome of an activation: Option0 activated, Option1 the server failed, Option2 the key is malformed.
    /// </summary>
    internal enum TuningMode
    {
        Option0,
        Option1,
        Option2,
    }
}

namespace RadioControl
{
    /// <summary>
    /// Where a DataSourceBase stands: Option0 nothing open, Option1 opened and not read yet,
    /// Option2 reading, Option3 read to the end.
    /// </summary>
    public enum PortSelection
    {
        Option0,
        Option1,
        Option2,
        Option3
    }
}

namespace ElmeLix
{
    /// <summary>
    /// Indicates to FileHelperEngine if it is working with a
    /// fixed length field or comma delimited file.
    /// </summary>
    public enum FieldType
    {
        /// <summary>
        /// Indicates the FileHelperEngine is working with a comma delimited file
        /// </summary>
        Delimited,
        /// <summary>
        /// Indicates the FileHelperEngine is working with a fixed length field file
        /// </summary>
        FixedWidth

    }
}

namespace ElmeLix.Properties
{
    /// <summary>
    /// The texts of the resource table Strings, whose resource is not in the project: each reads
    /// empty, as the texts read through EmbeddedStrings do.
    /// </summary>
    internal static class Strings
    {
        internal static string CAT1 => "";
        internal static string CAT2 => "";
        internal static string General => "";
        internal static string Radio1MHZ => "";
        internal static string Radio1kkHz => "";
        internal static string WaitingForAnt1 => "";
        internal static string WaitingForAnt2 => "";
        internal static string WaitingForRadio1 => "";
        internal static string WaitingForRadio2 => "";
        internal static string WaitingForRadio3 => "";
        internal static string WaitingForRadio4 => "";
        internal static string WaitingForRadio4General => "";
        internal static string WaitingForRadio5 => "";
    }
}

namespace RadioControl
{
    /// <summary>
    /// The field format of PersistentSettings: each field ends in a backtick, and a backtick inside
    /// a field is written as "~`".
    /// </summary>
    static partial class ArrayUtil
    {
        internal const string FieldSeparator = "`";

        internal static string Escape(string field) => field.Replace(FieldSeparator, "~" + FieldSeparator);

        internal static string Unescape(string field) => field.Replace("~" + FieldSeparator, FieldSeparator);
    }
}

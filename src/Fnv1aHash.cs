namespace RadioControl
{
    /// <summary>
    /// The 32-bit FNV-1a hash of a string's UTF-16 code units, which the string switches
    /// (MainForm9.MapCode, LogSettingsForm) compare against their case values.
    /// </summary>
    internal static class Fnv1aHash
    {
        public static uint ComputeHash(string text)
        {
            uint hash = 2166136261;
            if (text != null)
                foreach (char c in text)
                    hash = (hash ^ c) * 16777619;
            return hash;
        }
    }
}

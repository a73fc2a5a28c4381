namespace RadioControl
{
    /// <summary>
    /// The FNV-1a hash of a string's UTF-16 code units, as the compiler computes it for a switch
    /// on strings; the switches on it compare the string itself in each case.
    /// </summary>
    internal static class Fnv1aHash
    {
        public static uint ComputeHash(string text)
        {
            uint hash = 0;
            if (text != null)
            {
                hash = 2166136261u;
                for (int i = 0; i < text.Length; i++)
                    hash = (text[i] ^ hash) * 16777619u;
            }
            return hash;
        }
    }
}

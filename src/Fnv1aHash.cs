namespace RadioControl
{
    /// <summary>
    /// The 32-bit FNV-1a hash of a string's UTF-16 code units, the hash that picks the case of a
    /// switch on strings (each case then compares the full string). A null string hashes to 0.
    /// </summary>
    internal static class Fnv1aHash
    {
        private const uint OffsetBasis = 2166136261;
        private const uint Prime = 16777619;

        public static uint ComputeHash(string text)
        {
            if (text == null)
                return 0;
            uint hash = OffsetBasis;
            foreach (char c in text)
                hash = (c ^ hash) * Prime;
            return hash;
        }
    }
}

namespace RadioControl
{
    /// <summary>
    /// The 32-bit FNV-1a hash of a string's UTF-16 code units, as the switch statements on
    /// strings choose their case by; null hashes to 0.
    /// </summary>
    internal static class Fnv1aHash
    {
        internal static uint ComputeHash(string s)
        {
            uint hash = 0;
            if (s != null)
            {
                hash = 2166136261u;
                foreach (char c in s)
                    hash = (c ^ hash) * 16777619u;
            }
            return hash;
        }
    }
}

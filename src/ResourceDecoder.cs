using System.IO;

namespace RadioControl
{
    /// <summary>
    /// Gives EmbeddedStrings its string table. The table's resource is not part of this project,
    /// so the table is always the fallback: a zeroed block in which every offset reads as a
    /// zero-length string. No decoding of the resource is done here.
    /// </summary>
    internal static class ResourceDecoder
    {
        /// <summary>
        /// Larger than the highest offset that the program reads.
        /// </summary>
        private const int FallbackLength = 1 << 19;

        internal static byte[] DecodeWithFallback(long key, Stream stream)
        {
            stream?.Dispose();
            return new byte[FallbackLength];
        }
    }
}

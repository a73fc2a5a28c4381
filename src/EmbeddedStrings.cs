using System;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.IO;
using System.IO.Compression;
namespace RadioControl
{
    internal class EmbeddedStrings
    {
        #region Static Fields
        internal static readonly byte[] ResourceBytes;
        #endregion

        #region Instance Fields
        internal readonly int InstanceId;
        #endregion

        #region Constructors
        static EmbeddedStrings()
        {
            if ((EmbeddedStrings.ResourceBytes == null))
            {
                string resourceName = "V2luNFlhZXN1U3VpdGUk";
                byte[] bytes = System.Convert.FromBase64String(resourceName);
                resourceName = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                EmbeddedStrings.ResourceBytes = ResourceDecoder.DecodeWithFallback(97L, stream);
            }
        }
        public EmbeddedStrings()
        {
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Reads one length-prefixed UTF-16 string from ResourceBytes. The prefix length counts
        /// bytes, not characters, so each character takes two bytes.
        /// </summary>
        internal static string ReadString(int offset)
        {
            int length = 0;
            // A clear top bit means a one-byte prefix holding lengths 0 to 127.
            if (((EmbeddedStrings.ResourceBytes[offset] & 128) == 0))
            {
                length = EmbeddedStrings.ResourceBytes[offset];
                offset++;
            }
            else
            {
                if (((EmbeddedStrings.ResourceBytes[offset] & 64) == 0))
                {
                    // With prefix 10xxxxxx, masking with -129 clears bit 7 and leaves a 14-bit
                    // length. For example, 0x81 0x04 gives (0x01 << 8) | 0x04 = 260 bytes, which
                    // is 130 characters.
                    length = ((EmbeddedStrings.ResourceBytes[offset] & -129) << 8);
                    length |= EmbeddedStrings.ResourceBytes[(offset + 1)];
                    offset += 2;
                }
                else
                {
                    // With prefix 11xxxxxx, masking with -193 clears bits 7 and 6, leaving a
                    // 30-bit length read big-endian over four bytes.
                    length = ((EmbeddedStrings.ResourceBytes[offset] & -193) << 24);
                    length |= (EmbeddedStrings.ResourceBytes[(offset + 1)] << 16);
                    length |= (EmbeddedStrings.ResourceBytes[(offset + 2)] << 8);
                    length |= EmbeddedStrings.ResourceBytes[(offset + 3)];
                    offset += 4;
                }
            }
            // A zero length returns the empty string without calling the decoder.
            if ((length < 1))
                return string.Empty;
            string text = System.Text.Encoding.Unicode.GetString(EmbeddedStrings.ResourceBytes, offset, length);
            // Interning means repeated reads of the same offset share one string instance.
            return string.Intern(text);
        }
        #endregion
    }
}

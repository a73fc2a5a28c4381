using System;
using System.Text;
using System.Text.RegularExpressions;

namespace RadioControl
{
    /// <summary>
    /// Helpers of the licence code for arrays, tokens and URLs.
    /// </summary>
    internal static partial class ArrayUtil
    {
        internal const string Base64Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

        internal static bool IsNullOrEmpty(string text) => text == null || text.Length == 0;

        internal static bool IsNullOrEmpty(byte[] data) => data == null || data.Length == 0;

        /// <summary>
        /// True when count bytes of first from firstOffset equal count bytes of second from
        /// secondOffset; false when either array is null or too short.
        /// </summary>
        internal static bool BytesEqual(byte[] first, int firstOffset, byte[] second, int secondOffset, int count)
        {
            if (first == null || second == null || first.Length - firstOffset < count || second.Length - secondOffset < count)
                return false;
            for (int i = 0; i < count; i++)
                if (first[firstOffset + i] != second[secondOffset + i])
                    return false;
            return true;
        }

        internal static bool AreEqual(byte[] first, int firstOffset, byte[] second, int secondOffset, int count) => BytesEqual(first, firstOffset, second, secondOffset, count);

        internal static bool RangeEquals(byte[] first, int firstOffset, byte[] second, int secondOffset, int count) => BytesEqual(first, firstOffset, second, secondOffset, count);

        /// <summary>
        /// Base64 with '-' and '_' for '+' and '/' and without padding, so that it fits in a URL.
        /// </summary>
        internal static string EncodeToken(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        internal static byte[] FromBase64Url(string token)
        {
            string text = token.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
        }

        /// <summary>
        /// Puts the separator between groups of the given length, e.g. "ABCDEFGHIJ" with "-" and 4
        /// gives "ABCD-EFGH-IJ".
        /// </summary>
        internal static string InsertSeparator(string text, string separator, int groupLength)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < text.Length; i += groupLength)
            {
                if (i > 0)
                    result.Append(separator);
                result.Append(text, i, Math.Min(groupLength, text.Length - i));
            }
            return result.ToString();
        }

        /// <summary>
        /// The regular expression for a name with the wildcards '*' (any text) and '?' (one
        /// character), matching the whole text.
        /// </summary>
        internal static string BuildPattern(string wildcard) => "^" + Regex.Escape(wildcard).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";

        internal static string CombineUrl(string baseUrl, string path) => baseUrl.TrimEnd('/') + "/" + path.TrimStart('/');

        /// <summary>
        /// The body of a form post: name=value pairs joined with '&amp;', both escaped for a URL.
        /// </summary>
        internal static string BuildFormData(string[] names, string[] values)
        {
            StringBuilder body = new StringBuilder();
            for (int i = 0; i < names.Length; i++)
            {
                if (i > 0)
                    body.Append('&');
                body.Append(Uri.EscapeDataString(names[i])).Append('=').Append(Uri.EscapeDataString(values[i] ?? string.Empty));
            }
            return body.ToString();
        }
    }
}

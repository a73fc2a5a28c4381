/*
 * Pairs a cryptographic random generator with a requested bit length and validates both on
 * construction. The values are only read after that, through Rng and BitLength.
 */
namespace RadioControl
{
    using System;
    using System.Security.Cryptography;

    internal class RandomBitSource
    {
        private RNGCryptoServiceProvider random;
        private int bitLength;

        /// <summary>
        /// A null generator throws ArgumentNullException. A bit length below 1, such as 0 or a
        /// negative value, throws ArgumentException.
        /// </summary>
        internal RandomBitSource(RNGCryptoServiceProvider random, int bitLength)
        {
            if (random == null)
            {
                throw new ArgumentNullException(EmbeddedStrings.ReadString(314581));
            }
            if (bitLength < 1)
            {
                throw new ArgumentException(EmbeddedStrings.ReadString(314594), EmbeddedStrings.ReadString(314661));
            }
            this.random = random;
            this.bitLength = bitLength;
        }

        internal RNGCryptoServiceProvider Rng
        {
            get
            {
                return this.random;
            }
        }

        internal int BitLength
        {
            get
            {
                return this.bitLength;
            }
        }
    }
}

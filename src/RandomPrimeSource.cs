/*
 * Extends the random bit source with a public exponent and a primality certainty, for use when
 * generating primes.
 */
namespace RadioControl
{
    using System.Security.Cryptography;

    internal class RandomPrimeSource : RandomBitSource
    {
        private readonly BigNumber exponent;
        private readonly int certainty;

        /// <summary>
        /// Only the random generator and bit length are checked, by the base constructor; exponent
        /// and certainty are stored as given.
        /// </summary>
        internal RandomPrimeSource(BigNumber exponent, RNGCryptoServiceProvider random, int bitLength, int certainty) : base(random, bitLength)
        {
            this.exponent = exponent;
            this.certainty = certainty;
        }

        internal BigNumber Exponent
        {
            get
            {
                return this.exponent;
            }
        }

        internal int Certainty
        {
            get
            {
                return this.certainty;
            }
        }
    }
}

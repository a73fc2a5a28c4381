using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Prng;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;

namespace RadioControl
{
    /// <summary>
    /// The big integer of the licence crypto; the arithmetic is BouncyCastle's BigInteger.
    /// </summary>
    internal sealed class BigNumber
    {
        internal static readonly BigNumber One = new BigNumber(BigInteger.One);

        private readonly BigInteger value;

        private BigNumber(BigInteger value)
        {
            this.value = value;
        }

        /// <summary>
        /// The number whose big-endian magnitude is the given bytes, with the given sign.
        /// </summary>
        internal BigNumber(int sign, byte[] magnitude) : this(new BigInteger(sign, magnitude))
        {
        }

        /// <summary>
        /// A random probable prime of the given bit length drawn from the given generator.
        /// </summary>
        internal BigNumber(int bitLength, int certainty, RNGCryptoServiceProvider random)
            : this(new BigInteger(bitLength, certainty, new SecureRandom(new CryptoApiRandomGenerator(random))))
        {
        }

        internal static BigNumber ValueOf(long number) => new BigNumber(BigInteger.ValueOf(number));

        internal int BitLength => value.BitLength;

        internal byte[] ToByteArrayUnsigned() => value.ToByteArrayUnsigned();

        internal BigNumber Add(BigNumber other) => new BigNumber(value.Add(other.value));

        internal BigNumber Subtract(BigNumber other) => new BigNumber(value.Subtract(other.value));

        internal BigNumber Multiply(BigNumber other) => new BigNumber(value.Multiply(other.value));

        internal BigNumber Remainder(BigNumber other) => new BigNumber(value.Remainder(other.value));

        internal BigNumber Mod(BigNumber other) => new BigNumber(value.Mod(other.value));

        internal BigNumber ModPow(BigNumber exponent, BigNumber modulus) => new BigNumber(value.ModPow(exponent.value, modulus.value));

        internal BigNumber ModInverse(BigNumber modulus) => new BigNumber(value.ModInverse(modulus.value));

        internal BigNumber Gcd(BigNumber other) => new BigNumber(value.Gcd(other.value));

        internal BigNumber Max(BigNumber other) => new BigNumber(value.Max(other.value));

        internal int CompareTo(BigNumber other) => value.CompareTo(other.value);

        internal bool IsProbablePrime(int certainty) => value.IsProbablePrime(certainty);

        public override bool Equals(object obj) => obj is BigNumber other && value.Equals(other.value);

        public override int GetHashCode() => value.GetHashCode();
    }
}

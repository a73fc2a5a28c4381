/*
 * Generates an RSA key pair. SetSource must run first, because GenerateKeyPair reads the stored
 * parameters. The result holds the public part (n, e) and the private part with its CRT values.
 */
namespace RadioControl
{
    using System.Security.Cryptography;

    internal class RsaKeyGenerator
    {
        private const int DefaultCertainty = 12;

        private RandomPrimeSource parameters;

        private static readonly BigNumber DefaultExponent = BigNumber.ValueOf(65537L);

        /// <summary>
        /// A plain bit source is upgraded with exponent 65537 and certainty 12. A RandomPrimeSource
        /// is kept as it is.
        /// </summary>
        internal void SetSource(RandomBitSource source)
        {
            if (source is RandomPrimeSource)
            {
                this.parameters = (RandomPrimeSource)source;
                return;
            }
            this.parameters = new RandomPrimeSource(DefaultExponent, source.Rng, source.BitLength, DefaultCertainty);
        }

        internal EndpointPair GenerateKeyPair()
        {
            BigNumber p;
            BigNumber q;
            BigNumber n;
            BigNumber d;
            BigNumber exponent;
            BigNumber pSub1;
            BigNumber qSub1;
            BigNumber phi;
            BigNumber temp;
            // The modulus bits are split so p gets the extra bit when the count is odd: 1024 gives
            // 512 and 512, and 1025 gives 513 and 512.
            int pBitLength = (this.parameters.BitLength + 1) / 2;
            int qBitLength = this.parameters.BitLength - pBitLength;
            exponent = this.parameters.Exponent;
            while (true)
            {
                p = new BigNumber(pBitLength, 1, this.parameters.Rng);
                // p is accepted only if p mod e is not 1, p passes the probable-prime test, and
                // gcd(e, p-1) is 1. The last check keeps e invertible modulo phi.
                if (!p.Mod(exponent).Equals(BigNumber.One) && p.IsProbablePrime(this.parameters.Certainty) && exponent.Gcd(p.Subtract(BigNumber.One)).Equals(BigNumber.One))
                {
                    break;
                }
            }
            while (true)
            {
                q = new BigNumber(qBitLength, 1, this.parameters.Rng);
                if (!q.Equals(p) && !q.Mod(exponent).Equals(BigNumber.One) && q.IsProbablePrime(this.parameters.Certainty) && exponent.Gcd(q.Subtract(BigNumber.One)).Equals(BigNumber.One))
                {
                    n = p.Multiply(q);
                    // The product must have exactly the requested bit length. If it falls short, p
                    // becomes the larger of p and q, and a new q is drawn.
                    if (n.BitLength == this.parameters.BitLength)
                    {
                        break;
                    }
                    p = p.Max(q);
                }
            }
            // p is made the larger prime, so qInv below is q's inverse modulo the larger factor.
            if (p.CompareTo(q) < 0)
            {
                temp = p;
                p = q;
                q = temp;
            }
            pSub1 = p.Subtract(BigNumber.One);
            qSub1 = q.Subtract(BigNumber.One);
            phi = pSub1.Multiply(qSub1);
            // d is e's inverse modulo (p-1)(q-1); the earlier gcd checks make sure this inverse
            // exists.
            d = exponent.ModInverse(phi);
            // dP and dQ reduce d modulo p-1 and q-1 for CRT private-key operations.
            BigNumber dP = d.Remainder(pSub1);
            BigNumber dQ = d.Remainder(qSub1);
            BigNumber qInv = q.ModInverse(p);
            return new EndpointPair(new HandshakeMessage(false, n, exponent), new CipherParametersPair(n, exponent, d, p, q, dP, dQ, qInv));
        }
    }
}

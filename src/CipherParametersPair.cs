using System;

namespace RadioControl
{
    /// <summary>
    /// The private key in its CRT form. Its bytes are the public key's three-byte header (the
    /// first byte non-zero here) followed by the length-prefixed modulus, public exponent, private
    /// exponent, P, Q, DP, DQ and QInv.
    /// </summary>
    internal class CipherParametersPair : HandshakeMessage
    {
        internal readonly BigNumber PublicExponent;
        internal readonly BigNumber P;
        internal readonly BigNumber Q;
        internal readonly BigNumber DP;
        internal readonly BigNumber DQ;
        internal readonly BigNumber QInv;

        internal CipherParametersPair(BigNumber modulus, BigNumber publicExponent, BigNumber privateExponent,
            BigNumber p, BigNumber q, BigNumber dP, BigNumber dQ, BigNumber qInv) : base(true, modulus, privateExponent)
        {
            PublicExponent = publicExponent;
            P = p;
            Q = q;
            DP = dP;
            DQ = dQ;
            QInv = qInv;
        }

        internal static new CipherParametersPair Deserialize(byte[] key)
        {
            int offset = 3;
            BigNumber[] values = new BigNumber[8];
            for (int i = 0; i < values.Length; i++)
                values[i] = new BigNumber(1, ReadLengthPrefixed(key, ref offset));
            return new CipherParametersPair(values[0], values[1], values[2], values[3], values[4], values[5], values[6], values[7]);
        }

        internal static CipherParametersPair FromBytes(byte[] key) => Deserialize(key);

        /// <summary>
        /// The bytes of the matching public key: a zero byte, half the modulus bit length as a
        /// short, then the length-prefixed modulus and public exponent.
        /// </summary>
        internal byte[] GetKey()
        {
            byte[] modulus = First.ToByteArrayUnsigned();
            byte[] exponent = PublicExponent.ToByteArrayUnsigned();
            byte[] key = new byte[3 + 2 + modulus.Length + 2 + exponent.Length];
            BitConverter.GetBytes((short)(First.BitLength / 2)).CopyTo(key, 1);
            WriteLengthPrefixed(exponent, key, WriteLengthPrefixed(modulus, key, 3));
            return key;
        }
    }
}

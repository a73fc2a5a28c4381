/*
 * Runs one RSA-style modular exponentiation on a byte block. Initialize must come first, because
 * it stores the key, the direction and the modulus bit length that the other methods read. Callers
 * then pass each chunk through WrapInput, ProcessBlock and UnwrapOutput in that order.
 */
using System;
namespace RadioControl {
        internal class BlockTransform {
        private HandshakeMessage key;
        private bool forEncryption;
        private int bitSize;
        internal void Initialize(bool forEncryption, ICipherParameters parameters) {
            this.key = (HandshakeMessage)parameters;
            this.forEncryption = forEncryption;
            this.bitSize = key.First.BitLength;
        }
        /// <summary>
        /// Encryption input is one byte shorter than the modulus, so its value stays below the
        /// modulus. A 2048-bit modulus takes 255 bytes in and gives 256 out, and the reverse when
        /// decrypting.
        /// </summary>
        internal int GetInputBlockSize() {
            if (forEncryption)
                return (((bitSize - 1) / 8));
            else
                return (((bitSize + 7) / 8));
        }
        internal int GetOutputBlockSize() {
            if (forEncryption)
                return (((bitSize + 7) / 8));
            else
                return (((bitSize - 1) / 8));
        }
        internal BigNumber WrapInput(byte[] input, int offset, int length) {
            byte[] block;
            if (((offset != 0) || (length != input.Length))) {
                byte[] copy = new byte[length];
                Array.Copy(input, offset, copy, 0, length);
                block = copy;
            } else {
                block = input;
            }
            return new BigNumber(1, block);
        }
        internal byte[] UnwrapOutput(BigNumber value) {
            byte[] output = value.ToByteArrayUnsigned();
            if (forEncryption) {
                int outputSize = GetOutputBlockSize();
                // Only encrypted blocks are left-padded with zeros, so each ciphertext block has
                // the fixed width that decryption splits on.
                if (output.Length < outputSize) {
                    var padded = new byte[outputSize];
                    output.CopyTo(padded, padded.Length - output.Length);
                    output = padded;
                }
            }
            return output;
        }
        internal BigNumber ProcessBlock(BigNumber input) {
            if (key is CipherParametersPair) {
                CipherParametersPair crtKey = (CipherParametersPair)key;
                BigNumber p = crtKey.P, q = crtKey.Q;
                BigNumber dP = crtKey.DP, dQ = crtKey.DQ;
                BigNumber qInv = crtKey.QInv;
                // This is the Chinese-remainder path: h = (mP - mQ) * qInv reduced mod p, and the
                // result is h * q + mQ. With p=5, q=3, qInv=2, mP=1 and mQ=2, h=-2 reduces to 3
                // and the result is 3*3+2=11, which is 1 mod 5 and 2 mod 3.
                BigNumber mP = input.Remainder(p).ModPow(dP, p), mQ = input.Remainder(q).ModPow(dQ, q), h = mP.Subtract(mQ);
                h = h.Multiply(qInv);
                h = h.Mod(p);
                BigNumber result = h.Multiply(q);
                result = result.Add(mQ);
                return result;
            } else {
                return input.ModPow(key.Second, key.First);
            }
        }
    }
}

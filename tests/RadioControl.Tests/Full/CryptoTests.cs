using System;
using System.Linq;
using System.Text;
using Xunit;

namespace RadioControl.Tests
{
    public class CryptoTests
    {
        /// <summary>
        /// The bytes of a private key as CipherFacade reads them: a non-zero byte, half the modulus
        /// bit length, then the length-prefixed numbers in CipherParametersPair's order.
        /// </summary>
        private static byte[] PrivateKeyBytes(CipherParametersPair key)
        {
            byte[][] values = new[] { key.First, key.PublicExponent, key.Second, key.P, key.Q, key.DP, key.DQ, key.QInv }
                .Select(v => v.ToByteArrayUnsigned()).ToArray();
            byte[] bytes = new byte[3 + values.Sum(v => 2 + v.Length)];
            bytes[0] = 1;
            BitConverter.GetBytes((short)(key.First.BitLength / 2)).CopyTo(bytes, 1);
            int offset = 3;
            foreach (byte[] value in values)
                offset = HandshakeMessage.WriteLengthPrefixed(value, bytes, offset);
            return bytes;
        }

        private static (byte[] publicKey, byte[] privateKey) MakeKeys(int bits)
        {
            EndpointPair pair = CipherFacade.CreateRandomBytes(bits);
            CipherParametersPair key = (CipherParametersPair)pair.Private;
            Assert.Equal(bits, key.First.BitLength);
            return (key.GetKey(), PrivateKeyBytes(key));
        }

        [Fact]
        public void DataEncryptedWithThePublicKeyDecryptsWithThePrivateKey()
        {
            var (publicKey, privateKey) = MakeKeys(512);
            // Longer than one 63-byte block, so the data is carried in several blocks.
            byte[] data = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("CQ CQ DE RADIO CONTROL ", 8)));

            byte[] encrypted = CipherFacade.Encrypt(data, publicKey);

            Assert.Equal(3 * 64, encrypted.Length);
            Assert.Equal(data, CipherFacade.Decrypt(encrypted, privateKey));
        }

        [Theory]
        [InlineData(64)]  // a key of up to 128 bits signs a 7-byte short hash
        [InlineData(512)] // a longer key signs the whole MD5 hash
        public void ASignatureMadeWithThePrivateKeyVerifiesWithThePublicKey(int bits)
        {
            var (publicKey, privateKey) = MakeKeys(bits);
            byte[] data = Encoding.UTF8.GetBytes("licence terms");

            byte[] signature = CryptoHelpers.DeriveKey(privateKey, data);

            Assert.Equal(bits / 8, signature.Length);
            Assert.True(CryptoHelpers.VerifyToken(data, signature, publicKey));
        }

        [Fact]
        public void DamagedDataSignatureOrKeyIsRefused()
        {
            var (publicKey, privateKey) = MakeKeys(512);
            byte[] data = Encoding.UTF8.GetBytes("licence terms");
            byte[] signature = CryptoHelpers.DeriveKey(privateKey, data);

            byte[] damagedData = (byte[])data.Clone();
            damagedData[3] ^= 1;
            Assert.False(CryptoHelpers.VerifyToken(damagedData, signature, publicKey));

            byte[] damagedSignature = (byte[])signature.Clone();
            damagedSignature[10] ^= 1;
            Assert.False(CryptoHelpers.VerifyToken(data, damagedSignature, publicKey));

            // A key cut short: its length prefix runs past the end and is refused before any use.
            byte[] cutKey = publicKey.Take(publicKey.Length - 2).ToArray();
            Assert.Throws<ArgumentException>(() => CryptoHelpers.VerifyToken(data, signature, cutKey));
        }

        [Fact]
        public void ALicenceTokenWithADamagedSignatureIsRefusedAndLoadsNothing()
        {
            var (publicKey, privateKey) = MakeKeys(64);
            byte[] terms = Encoding.UTF8.GetBytes("licence terms");
            byte[] signature = CryptoHelpers.DeriveKey(privateKey, terms);
            signature[0] ^= 0x40;
            EnvironmentValidator licence = new EnvironmentValidator(CryptoHelpers.CombineToUrlToken(terms, signature), null);

            Assert.Throws<Exception>(() => CryptoHelpers.VerifyToken(licence, publicKey));
            Assert.False(licence.IsLoaded);
        }
    }
}

/*
 * Turns BlockTransform into whole-buffer encryption and decryption, and generates key pairs.
 * Encrypt and Decrypt each deserialize a key and initialize a fresh instance. They then cut the
 * data into chunks of the input block size and join each chunk's processed output. Process throws
 * until Initialize has created the transform.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
namespace RadioControl {
        internal class CipherFacade {
    private BlockTransform transform;
        internal string ResourceText {
            get => (EmbeddedStrings.ReadString(314790));
        }
        internal void Initialize(bool forEncryption, ICipherParameters parameters) {
            if (transform == (object)null)
                transform = new BlockTransform();
            transform.Initialize(forEncryption, parameters);
        }
        internal int GetInputBlockSize() => transform.GetInputBlockSize();
        internal int GetOutputBlockSize() => transform.GetOutputBlockSize();
        internal byte[] Process(byte[] input, int offset, int length) {
            if (transform == (object)null)
                throw new InvalidOperationException(EmbeddedStrings.ReadString(314797));
            return transform.UnwrapOutput(transform.ProcessBlock(transform.WrapInput(input, offset, length)));
        }
        /// <summary>
        /// Builds a key pair with an RsaKeyGenerator fed by a cryptographic random source, and
        /// passes strength to that source unchanged.
        /// </summary>
        internal static EndpointPair CreateRandomBytes(int strength) {
            RsaKeyGenerator generator = new RsaKeyGenerator();
            generator.SetSource(new RandomBitSource(new RNGCryptoServiceProvider(), strength));
            return generator.GenerateKeyPair();
        }
        internal static byte[] Encrypt(byte[] data, byte[] key) {
            CipherFacade cipher = new CipherFacade();
            ICipherParameters parameters;
            // The first key byte picks the format: zero deserializes a HandshakeMessage, and any
            // other value a CipherParametersPair. An empty key array throws
            // IndexOutOfRangeException here.
            if (key[0] == 0)
                parameters = HandshakeMessage.Deserialize(key);
            else
                parameters = CipherParametersPair.Deserialize(key);
            cipher.Initialize(true, parameters);
            int blockSize = cipher.GetInputBlockSize();
            ArrayList output = new ArrayList();
            int offset = 0;
            int length;
            // The loop's iterator appends the processed chunk before it advances. With a 2048-bit
            // key, 600 bytes split into chunks of 255, 255 and 90 and yield three padded 256-byte
            // blocks, 768 bytes in all. Empty data returns an empty array.
            for (; (offset < data.Length); output.AddRange(cipher.Process(data, offset, length)), offset += blockSize)
                length = Math.Min(blockSize, (data.Length - offset));
            return (byte[])output.ToArray(typeof(byte));
        }
        internal static byte[] Decrypt(byte[] data, byte[] key) {
            CipherFacade cipher = new CipherFacade();
            ICipherParameters parameters;
            if (key[0] == 0)
                parameters = HandshakeMessage.Deserialize(key);
            else
                parameters = CipherParametersPair.Deserialize(key);
            cipher.Initialize(false, parameters);
            int blockSize = cipher.GetInputBlockSize();
            ArrayList output = new ArrayList();
            int offset = 0;
            int length;
            // Decryption chunks are the full modulus width, so 768 ciphertext bytes become three
            // 256-byte blocks.
            for (; (offset < data.Length); output.AddRange(cipher.Process(data, offset, length)), offset += blockSize)
                length = Math.Min(blockSize, (data.Length - offset));
            return (byte[])output.ToArray(typeof(byte));
        }
    }
}

/*
 * Hashes, checks and encodes tokens made of a payload followed by a signature whose bit size comes
 * from the key. VerifyToken decodes the validator's ProductId, splits off the signature, decrypts
 * it with CipherFacade and compares it with a hash of the payload. DeriveKey builds the same hash
 * and encrypts it instead. Both choose between a 7-byte short hash and a 16-byte MD5 by
 * GetPayloadLength of the key, and both rewrite leading zero bytes the same way, so the two must
 * stay in step. The Combine helpers join payload and signature into Base64 or a separated token
 * string.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace RadioControl {
	internal class CryptoHelpers {
		/// <summary>
		/// Algorithm selectors for ComputeHash: only HashSha1 selects SHA-1, and every other value,
		/// including HashMd5, falls through to MD5.
		/// </summary>
		private const uint HashMd5 = 32771;
		private const uint HashSha1 = 32772;

		internal static byte[] ComputeHash ( string text ,
											 uint algorithm )
		{
			// Text that ArrayUtil.IsNullOrEmpty rejects yields null rather than a hash.
			if( ArrayUtil.IsNullOrEmpty( text )) return null;
			byte[] e = Encoding. UTF8 .GetBytes( text );
			return ComputeHash( e, algorithm );
		}
		internal static byte[] ComputeHash ( byte [] data ,
											 uint algorithm )
		{
			byte [] [] e ;
			// Wraps the single array as one part so the multi-part overload does the hashing.
			byte [] [] parts = {
				data
			};
			e = parts;
			return ComputeHash( e, algorithm );
		}
		internal static byte[] ComputeHash ( byte [] [] parts ,
											 uint algorithm )
		{
			byte[] hashWithAlgorithm = null;
			if ( algorithm == HashSha1 ) {
				HashAlgorithm sha = System.Security.Cryptography.SHA1. Create ();
				foreach ( byte [] m in parts )
				{
					// Parts are fed in order, so the result equals the hash of all parts
					// concatenated.
					int j = sha.TransformBlock( m, 0, m.Length, m, 0 );
				}
				// A zero-length final block finishes the hash, and parts[0] is only the buffer
				// argument, so at least one part is required.
				byte [] _ = sha.TransformFinalBlock( parts [0] , 0, 0);
				hashWithAlgorithm = sha.Hash;
			}
			else {
				Md5Hasher md5 = new Md5Hasher ();
				hashWithAlgorithm = new byte[ 16 ];
				
				foreach ( byte [] m in parts ) {
					md5.BlockUpdate( m, 0, m . Length );
				}
				// DoFinal writes the 16-byte digest into hashWithAlgorithm from offset 0.
				int written = md5.DoFinal( hashWithAlgorithm, 0);
			}
			
			return hashWithAlgorithm;
		}
		internal static bool VerifyToken ( EnvironmentValidator validator ,
										   byte [] key ) {
			// Signature size in bits, taken from the key; for example, 64 means the last 8 token
			// bytes are the signature.
			int signatureBits = GetPayloadLength( key );
			byte[] token = null;
			
			
			try
			{
				// A 64-bit signature size reads ProductId as Base64Url; any other size reads it as
				// standard Base64 after the suffix checks below.
				if (signatureBits == 64)
				{
					token = ArrayUtil.FromBase64Url(validator.ProductId);
				}
				else
				{
					// With this suffix, the character before it must have an alphabet index that
					// is a multiple of 16, or the string is rejected as malformed.
					if ( validator.ProductId. EndsWith ( EmbeddedStrings.ReadString(313938) ))
					{
						char _ = validator.ProductId[validator.ProductId.Length-3];
						int j = ArrayUtil.Base64Alphabet.IndexOf( _ );
						if ( j % 16 != 0 )
							throw new FormatException();
					}
					else if ( validator.ProductId. EndsWith ( EmbeddedStrings.ReadString(313656) ))
					{
						// With the other suffix, the character before it must have an alphabet
						// index divisible by 4.
						char _ = validator.ProductId[validator.ProductId.Length-2];
						int j = ArrayUtil.Base64Alphabet.IndexOf( _ );
						if ( j % 4 != 0 )
							throw new FormatException();
					}
					token = Convert. FromBase64String ( validator.ProductId ); // base64 string
				}
			}
			catch (FormatException _)
			{
				// Every decoding failure surfaces as a general Exception, with the FormatException
				// kept as the inner exception.
				throw new Exception (EmbeddedStrings.ReadString(313943), _);
			}

			// The payload is the token minus the signature bytes; a 20-byte token with 64 bits
			// gives 12 payload bytes and 8 signature bytes.
			int length = token.Length - signatureBits / 8;
			byte[] hash = new byte [ length ];
			System.Buffer.BlockCopy( token, 0, hash, 0, length );
			byte[] _signature = new byte [ token.Length - length ];
			System.Buffer.BlockCopy( token, length, _signature, 0, _signature . Length );
			bool b = VerifyToken( hash, _signature, key );
			// On success the payload goes to the validator; otherwise an exception is thrown, so
			// this method never returns false.
			if( b ) validator.SetVerifiedPayload( hash );
			else throw new Exception( EmbeddedStrings.ReadString(314157) );
			return b;
		}
		internal static bool VerifyToken ( byte [] data ,
										   byte [] signature ,
										   byte[] key ) {
			// Only the first expected.Length bytes of the decrypted signature are compared.
			byte [] _ = CipherFacade.Decrypt( signature, key );
			byte[] expected = null;
			// Keys reporting 128 bits or fewer use the 7-byte short hash, larger ones the full
			// MD5; DeriveKey makes the same choice.
			if ( GetPayloadLength( key ) <= 128 )
				expected = CryptoHelpers.ComputeShortHash( data );
			else
				expected = ComputeHash( data, HashMd5 );
			
			
			// Each leading zero byte at index j becomes j+1 until the first nonzero byte, so
			// {0,0,5,0} becomes {1,2,5,0}. DeriveKey applies the same rewrite.
			for (int j = 0; j < expected.Length; j++) if ( expected[ j ] != 0 ) { break; }
				else { expected[j] = (byte) ( j +1 ); }
			
			return ArrayUtil.BytesEqual( _, 0, expected, 0, expected.Length );
		}
		internal static byte[] GenerateRandomBytes( int count ) {
			byte [] _ = new byte [count];
			RNGCryptoServiceProvider j = new RNGCryptoServiceProvider();
			// GetNonZeroBytes fills every position with a random value from 1 to 255.
			j.GetNonZeroBytes( _ );
			return _;
		}
		internal static int GetPayloadLength( byte [] key ) =>

           System.BitConverter. ToInt16( key, 1 ) * 2 ;

        internal static string CombineToBase64( byte [] data ,
												byte [] signature ) {
			// Payload first, signature after, matching the split in VerifyToken.
			byte [] _ = new byte [ data.Length + signature.Length ];
			data.CopyTo( _, 0 );
			signature. CopyTo( _, data.Length );
			
			return System.Convert.ToBase64String( _ );
		}
		internal static string CombineToUrlToken( byte [] data ,
												  byte [] signature ) {
			byte [] _ = new byte [ data.Length + signature.Length ];
			data.CopyTo( _, 0 );
			signature. CopyTo( _, data.Length );
			
			// Encodes the joined bytes with ArrayUtil.EncodeToken, then passes the table string
			// and 4 to InsertSeparator.
			return ArrayUtil.InsertSeparator( ArrayUtil.EncodeToken( _ ), EmbeddedStrings.ReadString(23513), 4 );
		}
		
        private static byte[] ComputeShortHash( byte [] data ) {
			byte [] _ = ComputeHash( data, HashMd5 );

			byte[] shortHash = new byte [ 7 ];
			int j = 0;
			// Takes the even-indexed MD5 bytes 0, 2, …, 12, seven in all, and drops the odd bytes
			// and bytes 14 and 15.
			for ( int i = 0; i < _.Length - 2; i += 2 ) {
				shortHash[j] = _[i];
				j++;
			}

			return ( shortHash );
		}
		internal static byte[] DeriveKey( byte[] key,
										  byte [] data ) {
			byte[] expected = null;
			if ( GetPayloadLength( key ) <= 128 )
				expected = CryptoHelpers.ComputeShortHash( data );
			else
				expected = CryptoHelpers.ComputeHash( data, HashMd5 );
			
			for (int j = 0; j < expected.Length; j++) if ( expected[ j ] != 0 ) { break; }
				else { expected[j] = (byte) ( j +1 ); }
			
			// Encrypts the rewritten hash with the key and returns the ciphertext.
			return CipherFacade.Encrypt( expected, key );
		}
		internal static byte[] GetKeyBytes( byte [] key ) {
			// Parses the raw key bytes into a parameter pair and returns its key part.
			CipherParametersPair pair = CipherParametersPair.FromBytes( key );
			return pair.GetKey();
		}
		
	}
}

// The licence crypto's types that BouncyCastle serves, under the names the code uses.
global using ICipherParameters = Org.BouncyCastle.Crypto.ICipherParameters;
global using Md5Hasher = Org.BouncyCastle.Crypto.Digests.MD5Digest;

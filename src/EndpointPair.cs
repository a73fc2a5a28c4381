namespace RadioControl
{
    /// <summary>
    /// A key pair: the public key and its private key.
    /// </summary>
    internal class EndpointPair
    {
        internal EndpointPair(ICipherParameters publicKey, ICipherParameters privateKey)
        {
            Public = publicKey;
            Private = privateKey;
        }

        internal ICipherParameters Public { get; }

        internal ICipherParameters Private { get; }
    }
}

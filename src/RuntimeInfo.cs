namespace RadioControl
{
    internal static class RuntimeInfo
    {
        /// <summary>
        /// Verifies the strong-name signature of the assembly file at path through the runtime's
        /// strong-name call; true only when it was verified and is valid.
        /// </summary>
        internal static bool VerifySignature(string path)
        {
            bool verified = false;
            return NativeInterop.VerifyStrongNameSignature(path, true, ref verified) && verified;
        }
    }
}

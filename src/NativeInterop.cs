using System.Runtime.InteropServices;

namespace RadioControl
{
    /// <summary>
    /// The Windows calls of the environment checks. Where a call is missing (as under Mono) it
    /// throws DllNotFoundException, which the checks record as failed.
    /// </summary>
    internal static class NativeInterop
    {
        [DllImport("user32.dll")]
        internal static extern int GetSystemMetrics(int index);

        [DllImport("mscoree.dll", CharSet = CharSet.Unicode, EntryPoint = "StrongNameSignatureVerificationEx")]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern bool VerifyStrongNameSignature(string path, [MarshalAs(UnmanagedType.U1)] bool forceVerification, [MarshalAs(UnmanagedType.U1)] ref bool wasVerified);
    }
}

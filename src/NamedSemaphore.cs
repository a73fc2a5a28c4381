using System;
using System.Threading;

namespace RadioControl
{
	/// <summary>
	/// Counting semaphore exposed through WaitHandle, so callers wait on it with the inherited wait
	/// methods.
	/// </summary>
	class NamedSemaphore : WaitHandle
	{
		internal NamedSemaphore(int initialCount, int maximumCount, string name)
		{
			IntPtr e = NativeInterop.c4b762ade0bef2679bed11d269f010d7e(IntPtr.Zero, initialCount, maximumCount, name);
			Handle = e;
		}

        internal int Release() => Release(1);
        internal int Release(int releaseCount)
		{
			// Receives the count as it was before this release.
			int e = 0;
			if (!NativeInterop.cd222b2d9eaeda37ed1874368cb110c78(Handle, releaseCount, out e))
				throw new Exception();

			return e;
		}
	}
}

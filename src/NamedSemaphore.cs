/*
 * Wraps a named operating-system semaphore in a WaitHandle, so standard waits acquire it and
 * releases report the count before release.
 */
using System;
using System.Threading;

namespace RadioControl
{
	class NamedSemaphore : WaitHandle
	{
		private readonly Semaphore semaphore;

		internal NamedSemaphore(int initialCount, int maximumCount, string name)
		{
			semaphore = new Semaphore(initialCount, maximumCount, name);
			// Sharing the inner handle makes waits on this object wait on the named semaphore.
			SafeWaitHandle = semaphore.SafeWaitHandle;
		}

        internal int Release() => Release(1);
        // Returns the count as it was before this release.
        internal int Release(int releaseCount) => semaphore.Release(releaseCount);
	}
}

using System;
using System.Threading;

namespace RadioControl
{
    /// <summary>
    /// Calls its handler after dueTime milliseconds and then every period milliseconds; a period
    /// of 0 calls it once.
    /// </summary>
    internal class ActivationTimer : IDisposable
    {
        private readonly Timer timer;

        internal ActivationTimer(uint dueTime, uint period, EventHandler handler)
        {
            timer = new Timer(state => handler(this, EventArgs.Empty), null, (long)dueTime, period == 0 ? Timeout.Infinite : (long)period);
        }

        public void Dispose() => timer.Dispose();
    }
}

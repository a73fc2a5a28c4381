using System;

namespace RadioControl
{
    /// <summary>
    /// A spectrum frame received from the networked radio, and the receiver (Vfo) it belongs to.
    /// </summary>
    public sealed class SpectrumUpdateEventArgs : EventArgs
    {
        public SpectrumUpdateEventArgs(byte[] bins, ToggleState vfo)
        {
            Bins = bins;
            Vfo = vfo;
        }

        public byte[] Bins { get; }

        public ToggleState Vfo { get; }
    }
}

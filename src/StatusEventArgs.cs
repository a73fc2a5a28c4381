using System;

namespace RadioControl
{
    /// <summary>
    /// A change of TransmitState's session state, with the message that goes with it.
    /// </summary>
    public sealed class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(SignalLevel state, string message)
        {
            State = state;
            Message = message;
        }

        public SignalLevel State { get; }

        public string Message { get; }
    }
}

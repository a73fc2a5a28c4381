// Stand-in for OpenWire.Proxy.SinkPin (OpenWire, not served by NuGet): only what the project
// calls. A sink pin takes data from at most one source pin and passes it to its component.
using System;

namespace OpenWire.Proxy
{
    public class SinkPin : BasePin
    {
        internal SourcePin Source;
        internal Action<object> OnData;
        internal Action<double> OnStart;

        public override bool Connect(Persistent pin)
        {
            var source = pin as SourcePin;
            return source != null && source.Connect(this);
        }

        public override void Disconnect()
        {
            Source?.Remove(this);
            Source = null;
        }

        internal void Receive(object data) => OnData?.Invoke(data);

        internal void Start(double sampleRate) => OnStart?.Invoke(sampleRate);
    }
}

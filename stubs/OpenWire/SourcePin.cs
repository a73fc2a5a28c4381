// Stand-in for OpenWire.Proxy.SourcePin (OpenWire, not served by NuGet): only what the project
// calls. A source pin hands each block its component sends to every sink pin connected to it, in
// the sending thread.
using System.Collections.Generic;

namespace OpenWire.Proxy
{
    public class SourcePin : BasePin
    {
        private readonly List<SinkPin> sinks = new List<SinkPin>();

        public override bool Connect(Persistent pin)
        {
            var sink = pin as SinkPin;
            if (sink == null)
                return false;
            sink.Disconnect();
            lock (sinks)
                sinks.Add(sink);
            sink.Source = this;
            return true;
        }

        public override void Disconnect()
        {
            foreach (var sink in Sinks())
                sink.Disconnect();
        }

        internal void Remove(SinkPin sink)
        {
            lock (sinks)
                sinks.Remove(sink);
        }

        internal SinkPin[] Sinks()
        {
            lock (sinks)
                return sinks.ToArray();
        }

        /// <summary>Hands a block of data to the connected sinks.</summary>
        internal void Send(object data)
        {
            foreach (var sink in Sinks())
                sink.Receive(data);
        }

        /// <summary>Tells the connected sinks the sample rate of the blocks that follow.</summary>
        internal void SendStart(double sampleRate)
        {
            foreach (var sink in Sinks())
                sink.Start(sampleRate);
        }
    }
}

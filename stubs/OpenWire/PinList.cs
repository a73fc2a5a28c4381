// Stand-in for OpenWire.Proxy.PinList (OpenWire, not served by NuGet): only what the project
// calls. The pins of a component that has a number of them, for instance one output a channel.
using System.Collections.Generic;

namespace OpenWire.Proxy
{
    public class PinList : Persistent
    {
        private readonly List<Persistent> pins = new List<Persistent>();

        public Persistent this[int index] => pins[index];

        public int Count => pins.Count;

        internal void Add(Persistent pin) => pins.Add(pin);
    }
}

// Stand-in for OpenWire.BasePin (OpenWire, not served by NuGet): only what the project calls. The
// base of the pins; Connect joins a source pin and a sink pin, whichever side it is called on.
namespace OpenWire
{
    public abstract class BasePin : Persistent
    {
        public abstract bool Connect(Persistent pin);

        public abstract void Disconnect();
    }
}

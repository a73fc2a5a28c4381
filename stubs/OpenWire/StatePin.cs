// Stand-in for OpenWire.Proxy.StatePin (OpenWire, not served by NuGet): a pin that shares a state
// (for instance a display's zoom) with other components; the project only assigns it.
namespace OpenWire.Proxy
{
    public class StatePin : Persistent
    {
    }
}

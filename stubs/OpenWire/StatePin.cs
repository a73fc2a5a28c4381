// Stand-in for OpenWire.Proxy.StatePin (OpenWire, not served by NuGet): only what the project calls.
namespace OpenWire.Proxy
{
    public class StatePin : global::OpenWire.Persistent
    {
    }
}

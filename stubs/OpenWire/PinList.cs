// Stand-in for OpenWire.Proxy.PinList (OpenWire, not served by NuGet): only what the project calls.
namespace OpenWire.Proxy
{
    public class PinList : global::OpenWire.Persistent
    {
    }
}

// Stands in for OpenWire.Proxy.StatePin of OpenWire, which NuGet does not serve: only the members the project calls.
namespace OpenWire.Proxy
{
    public class StatePin
    {
    }
}

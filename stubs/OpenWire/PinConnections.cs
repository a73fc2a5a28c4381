// Stand-in for OpenWire.PinConnections (OpenWire, not served by NuGet): only what the project calls.
namespace OpenWire
{
    public class PinConnections
    {
    }
}

// Stand-in for OpenWire.PinConnections (OpenWire, not served by NuGet): the stored connections
// of a pin, read from the form's resources.
namespace OpenWire
{
    public class PinConnections
    {
    }
}

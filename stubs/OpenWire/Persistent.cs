// Stand-in for OpenWire.Persistent (OpenWire, not served by NuGet): only what the project calls.
// What a pin keeps of its connections in the form's resources.
namespace OpenWire
{
    public class Persistent
    {
        public PinConnections ConnectionData { get; set; }
    }
}

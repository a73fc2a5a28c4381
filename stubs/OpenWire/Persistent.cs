// Stand-in for OpenWire.Persistent (OpenWire, not served by NuGet): only what the project calls.
namespace OpenWire
{
    public class Persistent
    {
        public global::OpenWire.PinConnections ConnectionData { get; set; }
    }
}

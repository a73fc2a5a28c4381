// Stand-in for OpenWire.Proxy.SinkPin (OpenWire, not served by NuGet): only what the project calls.
namespace OpenWire.Proxy
{
    public class SinkPin : global::OpenWire.Persistent
    {
        public void Connect(global::OpenWire.Proxy.SourcePin arg0) { }
        public void Disconnect() { }
    }
}

// Stand-in for OpenWire.Proxy.SourcePin (OpenWire, not served by NuGet): only what the project calls.
namespace OpenWire.Proxy
{
    public class SourcePin : global::OpenWire.Persistent
    {
        public void Connect(global::OpenWire.Proxy.SinkPin arg0) { }
    }
}

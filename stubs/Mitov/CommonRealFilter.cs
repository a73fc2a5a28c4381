// Stand-in for Mitov.SignalLab.CommonRealFilter (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class CommonRealFilter : BasicThreadedFilter
    {
        public global::OpenWire.Proxy.SinkPin InputPin { get; set; }
        public global::OpenWire.Proxy.SourcePin OutputPin { get; set; }
    }
}

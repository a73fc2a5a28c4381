// Stand-in for Mitov.SignalLab.FourierBaseComponent (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class FourierBaseComponent : BasicThreadedFilter
    {
        public double Alpha { get; set; }
        public global::OpenWire.Proxy.SinkPin InputPin { get; set; }
        public global::OpenWire.Proxy.SourcePin OutputPin { get; set; }
        public global::OpenWire.Proxy.SourcePin SpectrumOutputPin { get; set; }
    }
}

// Stand-in for Mitov.SignalLab.RealToComplex (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class RealToComplex : MultiInput
    {
        public RealToComplex(global::System.ComponentModel.IContainer arg0) { }
        public global::OpenWire.Proxy.SinkPin ImagInputPin { get; set; }
        public global::OpenWire.Proxy.SourcePin OutputPin { get; set; }
        public global::OpenWire.Proxy.SinkPin RealInputPin { get; set; }
    }
}

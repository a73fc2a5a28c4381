// Stand-in for Mitov.SignalLab.GenericComplex (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class GenericComplex
    {
        public global::OpenWire.Proxy.SourcePin OutputPin { get; set; }
        public global::OpenWire.Proxy.SinkPin InputPin { get; set; }
        public void SendData(global::Mitov.SignalLab.ComplexBuffer arg0) { }
        public void SendStartCommand(double arg0) { }
    }
}

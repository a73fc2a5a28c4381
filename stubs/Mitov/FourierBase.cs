// Stand-in for Mitov.SignalLab.FourierBase (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class FourierBase : FourierBaseComponent
    {
        public global::OpenWire.Proxy.SourcePin FrequencyOutputPin { get; set; }
        public uint NumberTerms { get; set; }
        public uint SamplingWindowStep { get; set; }
    }
}

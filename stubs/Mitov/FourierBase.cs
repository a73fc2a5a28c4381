// Stand-in for Mitov.SignalLab.FourierBase (Mitov SignalLab, not served by NuGet): only what the
// project calls.
namespace Mitov.SignalLab
{
    public class FourierBase : FourierBaseComponent
    {
        public FourierBase(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public OpenWire.Proxy.SourcePin FrequencyOutputPin { get; set; } = new OpenWire.Proxy.SourcePin();

        public uint NumberTerms { get; set; }

        /// <summary>Samples between the starts of two transforms; 0 means one transform's size.</summary>
        public uint SamplingWindowStep { get; set; }
    }
}

// Stand-in for Mitov.InstrumentLab.ExternalAngularGauge (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.InstrumentLab
{
    public class ExternalAngularGauge
    {
        public double Value { get; set; }
        public double Max { get; set; }
    }
}

// Stand-in for Mitov.InstrumentLab.ExternalLinearGauge (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.InstrumentLab
{
    public class ExternalLinearGauge
    {
        public double Value { get; set; }
    }
}

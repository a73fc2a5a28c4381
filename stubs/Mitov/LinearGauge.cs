// Stand-in for Mitov.InstrumentLab.LinearGauge (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.InstrumentLab
{
    public class LinearGauge : ExternalLinearGauge
    {
    }
}

// Stand-in for Mitov.InstrumentLab.AngularGauge (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.InstrumentLab
{
    public class AngularGauge : ExternalAngularGauge
    {
    }
}

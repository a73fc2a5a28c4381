// Stand-in for Mitov.PlotLab.AdditionalScopeXAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class AdditionalScopeXAxis : BasicScopeXAxis
    {
    }
}

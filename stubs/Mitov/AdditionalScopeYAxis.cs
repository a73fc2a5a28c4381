// Stand-in for Mitov.PlotLab.AdditionalScopeYAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class AdditionalScopeYAxis : BasicScopeYAxis
    {
    }
}

// Stand-in for Mitov.PlotLab.ScopeXAxisUnitScale (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeXAxisUnitScale
    {
    }
}

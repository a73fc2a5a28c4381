// Stands in for Mitov.PlotLab.ScopeYAxis of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ScopeYAxis : Mitov.PlotLab.BasicScopeYAxis
    {
    }
}

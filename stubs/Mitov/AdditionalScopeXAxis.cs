// Stands in for Mitov.PlotLab.AdditionalScopeXAxis of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class AdditionalScopeXAxis : Mitov.PlotLab.BasicScopeXAxis
    {
    }
}

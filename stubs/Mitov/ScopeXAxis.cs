// Stands in for Mitov.PlotLab.ScopeXAxis of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ScopeXAxis : Mitov.PlotLab.BasicScopeXAxis
    {
        public ScopeXAxesCollection AdditionalAxes { get; } = new ScopeXAxesCollection();
    }
}

// Stands in for Mitov.PlotLab.ScopeXAxesCollectionItem of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ScopeXAxesCollectionItem
    {
        public Mitov.PlotLab.AdditionalScopeXAxis Axis { get; set; }
    }
}

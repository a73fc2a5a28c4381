// Stand-in for Mitov.PlotLab.ScopeXAxesCollectionItem (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeXAxesCollectionItem
    {
        public global::Mitov.PlotLab.AdditionalScopeXAxis Axis { get; set; } = new global::Mitov.PlotLab.AdditionalScopeXAxis();
    }
}

// Stand-in for Mitov.PlotLab.ScopeYAxesCollectionItem (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeYAxesCollectionItem
    {
        public global::Mitov.PlotLab.AdditionalScopeYAxis Axis { get; set; } = new global::Mitov.PlotLab.AdditionalScopeYAxis();
    }
}

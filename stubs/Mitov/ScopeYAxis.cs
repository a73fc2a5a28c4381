// Stand-in for Mitov.PlotLab.ScopeYAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeYAxis : BasicScopeYAxis
    {
        public global::System.Collections.Generic.List<global::Mitov.PlotLab.ScopeYAxesCollectionItem> AdditionalAxes { get; set; } = new global::System.Collections.Generic.List<global::Mitov.PlotLab.ScopeYAxesCollectionItem>();
    }
}

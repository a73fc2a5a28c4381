// Stand-in for Mitov.PlotLab.ScopeXAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeXAxis : BasicScopeXAxis
    {
        public global::System.Collections.Generic.List<global::Mitov.PlotLab.ScopeXAxesCollectionItem> AdditionalAxes { get; set; } = new global::System.Collections.Generic.List<global::Mitov.PlotLab.ScopeXAxesCollectionItem>();
    }
}

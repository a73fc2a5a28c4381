// Stand-in for Mitov.PlotLab.ScopeDataView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeDataView : CustomColorDisplayView
    {
        public global::Mitov.PlotLab.DisplayGridLineSettings Border { get; set; } = new global::Mitov.PlotLab.DisplayGridLineSettings();
    }
}

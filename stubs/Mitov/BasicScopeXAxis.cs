// Stand-in for Mitov.PlotLab.BasicScopeXAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicScopeXAxis : DisplayAxis
    {
        public global::Mitov.PlotLab.DisplayAxisCursorSettings CursorSettings { get; set; } = new global::Mitov.PlotLab.DisplayAxisCursorSettings();
        public global::Mitov.PlotLab.DisplayGridDirectionalLinesSettings DataView { get; set; } = new global::Mitov.PlotLab.DisplayGridDirectionalLinesSettings();
        public global::Mitov.PlotLab.ScopeMaxSample MaxSample { get; set; } = new global::Mitov.PlotLab.ScopeMaxSample();
        public global::Mitov.PlotLab.ScopeXAxisUnitScale UnitScale { get; set; } = new global::Mitov.PlotLab.ScopeXAxisUnitScale();
    }
}

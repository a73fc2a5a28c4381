// Stand-in for Mitov.PlotLab.BasicScopeYAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicScopeYAxis : DisplayAxis
    {
        public global::Mitov.PlotLab.ScopeAutoScaling AutoScaling { get; set; } = new global::Mitov.PlotLab.ScopeAutoScaling();
        public global::Mitov.PlotLab.DisplayAxisCursorSettings CursorSettings { get; set; } = new global::Mitov.PlotLab.DisplayAxisCursorSettings();
        public global::Mitov.PlotLab.DisplayGridDirectionalLinesSettings DataView { get; set; } = new global::Mitov.PlotLab.DisplayGridDirectionalLinesSettings();
    }
}

// Stands in for Mitov.PlotLab.BasicScopeYAxis of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class BasicScopeYAxis : Mitov.PlotLab.DisplayAxis
    {
        public Mitov.PlotLab.ScopeAutoScaling AutoScaling { get; set; }
        public Mitov.PlotLab.DisplayAxisCursorSettings CursorSettings { get; set; }
        public Mitov.PlotLab.DisplayGridDirectionalLinesSettings DataView { get; set; }
    }
}

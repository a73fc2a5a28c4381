// Stands in for Mitov.PlotLab.BasicScopeXAxis of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class BasicScopeXAxis : Mitov.PlotLab.DisplayAxis
    {
        public Mitov.PlotLab.DisplayAxisCursorSettings CursorSettings { get; set; }
        public Mitov.PlotLab.DisplayGridDirectionalLinesSettings DataView { get; set; }
        public Mitov.PlotLab.ScopeMaxSample MaxSample { get; set; }
        public Mitov.PlotLab.ScopeXAxisUnitScale UnitScale { get; set; }
    }
}

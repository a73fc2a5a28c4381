// Stands in for Mitov.PlotLab.ScopeDataView of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ScopeDataView : Mitov.PlotLab.CustomColorDisplayView
    {
        public Mitov.PlotLab.DisplayGridLineSettings Border { get; set; }
    }
}

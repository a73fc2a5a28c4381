// Stands in for Mitov.PlotLab.LegendView of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class LegendView : Mitov.PlotLab.CustomColorDisplayView
    {
        public Mitov.PlotLab.LegendViewButtonSettings Buttons { get; set; }
        public Vcl.VclFont Font { get; set; }
    }
}

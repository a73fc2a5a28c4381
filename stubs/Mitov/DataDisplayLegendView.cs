// Stands in for Mitov.PlotLab.DataDisplayLegendView of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DataDisplayLegendView : Mitov.PlotLab.LegendView
    {
        public Mitov.PlotLab.LegendGroup CursorLinks { get; set; }
        public Mitov.PlotLab.LegendGroup Cursors { get; set; }
        public Mitov.PlotLab.LegendGroup Labels { get; set; }
        public Mitov.PlotLab.LegendGroup MarkerGroups { get; set; }
    }
}

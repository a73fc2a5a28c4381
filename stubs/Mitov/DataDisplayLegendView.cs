// Stand-in for Mitov.PlotLab.DataDisplayLegendView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DataDisplayLegendView : LegendView
    {
        public global::Mitov.PlotLab.LegendGroup CursorLinks { get; set; } = new global::Mitov.PlotLab.LegendGroup();
        public global::Mitov.PlotLab.LegendGroup Cursors { get; set; } = new global::Mitov.PlotLab.LegendGroup();
        public global::Mitov.PlotLab.LegendGroup Labels { get; set; } = new global::Mitov.PlotLab.LegendGroup();
        public global::Mitov.PlotLab.LegendGroup MarkerGroups { get; set; } = new global::Mitov.PlotLab.LegendGroup();
    }
}

// Stand-in for Mitov.PlotLab.ScopeLegendView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeLegendView : DataDisplayLegendView
    {
        public global::Mitov.PlotLab.LegendGroup ChannelLinks { get; set; } = new global::Mitov.PlotLab.LegendGroup();
        public global::Mitov.PlotLab.LegendGroup Channels { get; set; } = new global::Mitov.PlotLab.LegendGroup();
        public global::Mitov.PlotLab.LegendGroup Ellipses { get; set; } = new global::Mitov.PlotLab.LegendGroup();
        public global::Mitov.PlotLab.LegendGroup Zones { get; set; } = new global::Mitov.PlotLab.LegendGroup();
    }
}

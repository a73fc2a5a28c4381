// Stand-in for Mitov.PlotLab.ScopeLegendView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeLegendView : DataDisplayLegendView
    {
        public global::Mitov.PlotLab.LegendGroup ChannelLinks { get; set; }
        public global::Mitov.PlotLab.LegendGroup Channels { get; set; }
        public global::Mitov.PlotLab.LegendGroup Ellipses { get; set; }
        public global::Mitov.PlotLab.LegendGroup Zones { get; set; }
    }
}

// Stands in for Mitov.PlotLab.ScopeLegendView of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ScopeLegendView : Mitov.PlotLab.DataDisplayLegendView
    {
        public Mitov.PlotLab.LegendGroup ChannelLinks { get; set; }
        public Mitov.PlotLab.LegendGroup Channels { get; set; }
        public Mitov.PlotLab.LegendGroup Ellipses { get; set; }
        public Mitov.PlotLab.LegendGroup Zones { get; set; }
    }
}

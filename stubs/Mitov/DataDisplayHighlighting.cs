// Stands in for Mitov.PlotLab.DataDisplayHighlighting of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DataDisplayHighlighting : Mitov.PlotLab.DisplayHighlighting
    {
        public Mitov.PlotLab.ChannelItemHighlighting ChannelLinks { get; set; }
        public Mitov.PlotLab.ChannelItemHighlighting Channels { get; set; }
        public Mitov.PlotLab.DisplayItemHighlighting Ellipses { get; set; }
        public Mitov.PlotLab.DisplayItemHighlighting Zones { get; set; }
    }
}

// Stand-in for Mitov.PlotLab.DataDisplayHighlighting (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DataDisplayHighlighting : DisplayHighlighting
    {
        public global::Mitov.PlotLab.ChannelItemHighlighting ChannelLinks { get; set; } = new global::Mitov.PlotLab.ChannelItemHighlighting();
        public global::Mitov.PlotLab.ChannelItemHighlighting Channels { get; set; } = new global::Mitov.PlotLab.ChannelItemHighlighting();
        public global::Mitov.PlotLab.DisplayItemHighlighting Ellipses { get; set; } = new global::Mitov.PlotLab.DisplayItemHighlighting();
        public global::Mitov.PlotLab.DisplayItemHighlighting Zones { get; set; } = new global::Mitov.PlotLab.DisplayItemHighlighting();
    }
}

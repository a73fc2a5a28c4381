// Stand-in for Mitov.PlotLab.Waterfall (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class Waterfall : BasicWaterfall
    {
        public global::Mitov.PlotLab.BasicWaterfallData Data { get; set; }
        public global::Mitov.PlotLab.WaterfallDisplayLevelView Levels { get; set; }
        public Waterfall(global::System.ComponentModel.IContainer arg0) { }
        public global::OpenWire.Proxy.SinkPin InputPin { get; set; }
        public global::System.Collections.Generic.List<global::Mitov.PlotLab.DisplayMarkerGroup> MarkerGroups { get; set; }
    }
}

// Stand-in for Mitov.PlotLab.BasicWaterfall (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicWaterfall : DataDisplay
    {
        public BasicWaterfall(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public global::Mitov.PlotLab.DisplayHighlighting Highlighting { get; set; } = new global::Mitov.PlotLab.DisplayHighlighting();
        public global::Mitov.PlotLab.WaterfallLegendView Legend { get; set; } = new global::Mitov.PlotLab.WaterfallLegendView();
        public bool Vertical { get; set; }
        public global::Mitov.PlotLab.WaterfallXAxis XAxis { get; set; } = new global::Mitov.PlotLab.WaterfallXAxis();
        public global::Mitov.PlotLab.WaterfallYAxis YAxis { get; set; } = new global::Mitov.PlotLab.WaterfallYAxis();
    }
}

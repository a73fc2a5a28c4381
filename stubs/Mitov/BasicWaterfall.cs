// Stand-in for Mitov.PlotLab.BasicWaterfall (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicWaterfall : DataDisplay
    {
        public BasicWaterfall(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public global::Mitov.PlotLab.DisplayHighlighting Highlighting { get; set; }
        public global::Mitov.PlotLab.WaterfallLegendView Legend { get; set; }
        public bool Vertical { get; set; }
        public global::Mitov.PlotLab.WaterfallXAxis XAxis { get; set; }
        public global::Mitov.PlotLab.WaterfallYAxis YAxis { get; set; }
    }
}

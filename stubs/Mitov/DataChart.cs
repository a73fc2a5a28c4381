// Stand-in for Mitov.PlotLab.DataChart (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DataChart : DataDisplay
    {
        public DataChart(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public global::Mitov.PlotLab.ScopeYAxis YAxis { get; set; } = new global::Mitov.PlotLab.ScopeYAxis();
        public global::Mitov.PlotLab.DisplayHighlighting Highlighting { get; set; } = new global::Mitov.PlotLab.DisplayHighlighting();
        public global::Mitov.PlotLab.ScopeDataView DataView { get; set; } = new global::Mitov.PlotLab.ScopeDataView();
        public global::OpenWire.Proxy.PinList InputPins { get; set; }
        public global::Mitov.PlotLab.ScopeLegendView Legend { get; set; } = new global::Mitov.PlotLab.ScopeLegendView();
        public global::Mitov.PlotLab.ScopeXAxis XAxis { get; set; } = new global::Mitov.PlotLab.ScopeXAxis();
        public global::OpenWire.Proxy.PinList XInputPins { get; set; }
    }
}

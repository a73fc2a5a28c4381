// Stand-in for Mitov.PlotLab.DataChart (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DataChart : DataDisplay
    {
        public DataChart(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public global::Mitov.PlotLab.ScopeYAxis YAxis { get; set; }
        public global::Mitov.PlotLab.DisplayHighlighting Highlighting { get; set; }
        public global::Mitov.PlotLab.ScopeDataView DataView { get; set; }
        public global::OpenWire.Proxy.PinList InputPins { get; set; }
        public global::Mitov.PlotLab.ScopeLegendView Legend { get; set; }
        public global::Mitov.PlotLab.ScopeXAxis XAxis { get; set; }
        public global::OpenWire.Proxy.PinList XInputPins { get; set; }
    }
}

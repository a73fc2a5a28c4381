// Stand-in for Mitov.PlotLab.DisplayAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayAxis : TrackingOptionalAxis
    {
        public global::Mitov.PlotLab.BasicAxisValue Max { get; set; }
        public global::Mitov.PlotLab.BasicAxisValue Min { get; set; }
        public global::Mitov.PlotLab.DisplayTitleLabel AxisLabel { get; set; }
        public global::Mitov.PlotLab.ViewButtonSettings Button { get; set; }
        public global::System.Drawing.Color Color { get; set; }
        public Vcl.VclFont Font { get; set; }
        public global::Mitov.PlotLab.AxisFormat Format { get; set; }
        public global::Mitov.PlotLab.AxisToolBar ToolBar { get; set; }
        public global::Mitov.PlotLab.DisplayAxisZoom Zooming { get; set; }
        public global::OpenWire.Proxy.StatePin ZoomPin { get; set; }
        public double CurrentMin { get; set; }
        public double CurrentMax { get; set; }
    }
}

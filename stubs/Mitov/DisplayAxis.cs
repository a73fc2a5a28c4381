// Stand-in for Mitov.PlotLab.DisplayAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayAxis : TrackingOptionalAxis
    {
        public global::Mitov.PlotLab.BasicAxisValue Max { get; set; } = new global::Mitov.PlotLab.BasicAxisValue();
        public global::Mitov.PlotLab.BasicAxisValue Min { get; set; } = new global::Mitov.PlotLab.BasicAxisValue();
        public global::Mitov.PlotLab.DisplayTitleLabel AxisLabel { get; set; } = new global::Mitov.PlotLab.DisplayTitleLabel();
        public global::Mitov.PlotLab.ViewButtonSettings Button { get; set; } = new global::Mitov.PlotLab.ViewButtonSettings();
        public global::System.Drawing.Color Color { get; set; }
        public Vcl.VclFont Font { get; set; } = new global::Vcl.VclFont();
        public global::Mitov.PlotLab.AxisFormat Format { get; set; } = new global::Mitov.PlotLab.AxisFormat();
        public global::Mitov.PlotLab.AxisToolBar ToolBar { get; set; } = new global::Mitov.PlotLab.AxisToolBar();
        public global::Mitov.PlotLab.DisplayAxisZoom Zooming { get; set; } = new global::Mitov.PlotLab.DisplayAxisZoom();
        public global::OpenWire.Proxy.StatePin ZoomPin { get; set; }
        public double CurrentMin { get; set; }
        public double CurrentMax { get; set; }
    }
}

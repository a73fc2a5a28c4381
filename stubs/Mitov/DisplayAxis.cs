// Stands in for Mitov.PlotLab.DisplayAxis of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayAxis : Mitov.PlotLab.TrackingOptionalAxis
    {
        public Mitov.PlotLab.DisplayTitleLabel AxisLabel { get; set; }
        public Mitov.PlotLab.ViewButtonSettings Button { get; set; }
        public System.Drawing.Color Color { get; set; }
        public Vcl.VclFont Font { get; set; }
        public Mitov.PlotLab.AxisFormat Format { get; set; }
        public Mitov.PlotLab.MaxAxisValue Max { get; set; }
        public Mitov.PlotLab.AxisValue Min { get; set; }
        public Mitov.PlotLab.AxisToolBar ToolBar { get; set; }
        public Mitov.PlotLab.DisplayAxisZoom Zooming { get; set; }
        public OpenWire.Proxy.StatePin ZoomPin { get; set; }
    }
}

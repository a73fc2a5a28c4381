// Stand-in for Mitov.PlotLab.DisplayMarkerGroup (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayMarkerGroup
    {
        public global::System.Collections.Generic.List<global::Mitov.PlotLab.DisplayMarker> Markers { get; set; }
        public bool Visible { get; set; }
        public int Size { get; set; }
        public global::Vcl.VclBrush Brush { get; set; } = new global::Vcl.VclBrush();
        public global::Mitov.PlotLab.CrosshairLines CrosshairLines { get; set; } = new global::Mitov.PlotLab.CrosshairLines();
    }
}

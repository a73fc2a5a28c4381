// Stand-in for Mitov.PlotLab.CrosshairLines (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class CrosshairLines
    {
        public global::Mitov.PlotLab.DisplayGridLineSettings Top { get; set; } = new global::Mitov.PlotLab.DisplayGridLineSettings();
        public global::Mitov.PlotLab.DisplayGridLineSettings Bottom { get; set; } = new global::Mitov.PlotLab.DisplayGridLineSettings();
        public global::Mitov.PlotLab.DisplayGridLineSettings Right { get; set; } = new global::Mitov.PlotLab.DisplayGridLineSettings();
        public global::Mitov.PlotLab.DisplayGridLineSettings Left { get; set; } = new global::Mitov.PlotLab.DisplayGridLineSettings();
    }
}

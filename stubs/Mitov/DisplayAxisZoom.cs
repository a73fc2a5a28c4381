// Stand-in for Mitov.PlotLab.DisplayAxisZoom (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayAxisZoom : BasicDisplayZoom
    {
        public global::Mitov.PlotLab.DisplayValueRange Range { get; set; } = new global::Mitov.PlotLab.DisplayValueRange();
        public bool MousePan { get; set; }
        public double Max { get; set; }
        public double Min { get; set; }
    }
}

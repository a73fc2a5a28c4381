// Stand-in for Mitov.PlotLab.DisplayItemHighlighting (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayItemHighlighting
    {
        public global::System.Drawing.Color Color { get; set; }
        public bool HiglightFromLegend { get; set; }
        public bool HiglightFromMouse { get; set; }
        public bool HiglightLegendButton { get; set; }
    }
}

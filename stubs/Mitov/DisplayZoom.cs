// Stand-in for Mitov.PlotLab.DisplayZoom (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayZoom : BasicDisplayZoom
    {
        public bool KeyboardZoom { get; set; }
        public bool MouseZoom { get; set; }
        public global::System.Drawing.Color SelectionColor { get; set; }
        public bool HoldOnZoom { get; set; }
        public double XMin { get; set; }
        public double XMax { get; set; }
        public double YMin { get; set; }
        public double YMax { get; set; }
    }
}

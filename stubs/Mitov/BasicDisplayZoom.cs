// Stand-in for Mitov.PlotLab.BasicDisplayZoom (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicDisplayZoom
    {
        public bool MouseWheelEnabled { get; set; }
    }
}

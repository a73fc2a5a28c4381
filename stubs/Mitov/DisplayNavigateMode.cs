// Stand-in for Mitov.PlotLab.DisplayNavigateMode (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public enum DisplayNavigateMode
    {
        None,
        Pan,
        Zoom,
        Navigate,
        PanAndZoom,
    }
}

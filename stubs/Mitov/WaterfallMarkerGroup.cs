// Stand-in for Mitov.PlotLab.WaterfallMarkerGroup (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class WaterfallMarkerGroup : DisplayMarkerGroup
    {
    }
}

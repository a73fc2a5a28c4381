// Stand-in for Mitov.PlotLab.DisplayToolBarButton (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayToolBarButton
    {
    }
}

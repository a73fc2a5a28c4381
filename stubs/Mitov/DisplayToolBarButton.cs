// Stands in for Mitov.PlotLab.DisplayToolBarButton of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayToolBarButton
    {
    }
}

// Stands in for Mitov.PlotLab.AxisToolBarButtons of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class AxisToolBarButtons
    {
        public Mitov.PlotLab.DisplayToolBarButton ZoomIn { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton ZoomOff { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton ZoomOneDir { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton ZoomOut { get; set; }
    }
}

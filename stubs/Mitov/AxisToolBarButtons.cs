// Stand-in for Mitov.PlotLab.AxisToolBarButtons (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class AxisToolBarButtons
    {
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomIn { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomOff { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomOneDir { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomOut { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
    }
}

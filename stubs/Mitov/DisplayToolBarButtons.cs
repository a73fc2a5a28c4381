// Stand-in for Mitov.PlotLab.DisplayToolBarButtons (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayToolBarButtons
    {
        public global::Mitov.PlotLab.DisplayToolBarButton Copy { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton Hold { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton Print { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton Save { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton Setup { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton XYZoomOn { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomIn { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomMode { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomNext { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomOff { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomOut { get; set; }
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomPrevious { get; set; }
    }
}

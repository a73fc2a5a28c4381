// Stand-in for Mitov.PlotLab.DisplayToolBarButtons (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayToolBarButtons
    {
        public global::Mitov.PlotLab.DisplayToolBarButton Copy { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton Hold { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton Print { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton Save { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton Setup { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton XYZoomOn { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomIn { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomMode { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomNext { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomOff { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomOut { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
        public global::Mitov.PlotLab.DisplayToolBarButton ZoomPrevious { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButton();
    }
}

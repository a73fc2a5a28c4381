// Stands in for Mitov.PlotLab.DisplayToolBarButtons of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayToolBarButtons
    {
        public Mitov.PlotLab.DisplayToolBarButton Copy { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton Hold { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton Print { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton Save { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton Setup { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton XYZoomOn { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton ZoomIn { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton ZoomMode { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton ZoomNext { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton ZoomOff { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton ZoomOut { get; set; }
        public Mitov.PlotLab.DisplayToolBarButton ZoomPrevious { get; set; }
    }
}

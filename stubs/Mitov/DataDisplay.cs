// Stand-in for Mitov.PlotLab.DataDisplay (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DataDisplay : global::System.Windows.Forms.Control
    {
        public int RefreshInterval { get; set; }
        public global::Mitov.PlotLab.DisplayTitle Title { get; set; }
        public global::Mitov.PlotLab.DisplayToolBar ToolBar { get; set; }
        public global::Mitov.PlotLab.DisplayTrails Trails { get; set; }
        public global::Mitov.PlotLab.DisplayZoom Zooming { get; set; }
        public void ZoomTo(int arg0, int arg1, double arg2, double arg3) { }
    }
}

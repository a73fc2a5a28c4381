// Stands in for Mitov.PlotLab.DisplayZoom of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayZoom : Mitov.PlotLab.BasicDisplayZoom
    {
        public bool MouseZoom { get; set; }
        public System.Drawing.Color SelectionColor { get; set; }
    }
}

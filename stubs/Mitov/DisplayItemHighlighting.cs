// Stands in for Mitov.PlotLab.DisplayItemHighlighting of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayItemHighlighting
    {
        public System.Drawing.Color Color { get; set; }
        public bool HiglightFromMouse { get; set; }
    }
}

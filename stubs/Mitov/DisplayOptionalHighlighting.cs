// Stands in for Mitov.PlotLab.DisplayOptionalHighlighting of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayOptionalHighlighting
    {
        public System.Drawing.Color Color { get; set; }
    }
}

// Stands in for Mitov.PlotLab.BasicDisplayZoom of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class BasicDisplayZoom
    {
        public bool MouseWheelEnabled { get; set; }
    }
}

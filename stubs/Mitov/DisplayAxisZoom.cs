// Stands in for Mitov.PlotLab.DisplayAxisZoom of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayAxisZoom : Mitov.PlotLab.BasicDisplayZoom
    {
        public bool MousePan { get; set; }
        public Mitov.PlotLab.DisplayValueRange Range { get; set; }
    }
}

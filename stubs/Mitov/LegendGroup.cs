// Stands in for Mitov.PlotLab.LegendGroup of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class LegendGroup : Mitov.PlotLab.BasicLegendGroup
    {
    }
}

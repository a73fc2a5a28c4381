// Stand-in for Mitov.PlotLab.LegendGroup (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class LegendGroup : BasicLegendGroup
    {
    }
}

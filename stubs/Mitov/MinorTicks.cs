// Stands in for Mitov.PlotLab.MinorTicks of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class MinorTicks
    {
    }
}

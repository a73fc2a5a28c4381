// Stands in for Mitov.PlotLab.MaxAxisValue of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class MaxAxisValue : Mitov.PlotLab.AxisValue
    {
    }
}

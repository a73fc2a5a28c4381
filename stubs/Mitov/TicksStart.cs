// Stands in for Mitov.PlotLab.TicksStart of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class TicksStart
    {
        public double StartFrom { get; set; }
    }
}

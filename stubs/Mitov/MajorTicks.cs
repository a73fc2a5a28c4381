// Stands in for Mitov.PlotLab.MajorTicks of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class MajorTicks
    {
        public Mitov.PlotLab.TicksStart StartFrom { get; set; }
        public double Step { get; set; }
    }
}

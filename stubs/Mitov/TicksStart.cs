// Stand-in for Mitov.PlotLab.TicksStart (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class TicksStart
    {
        public double StartFrom { get; set; }
    }
}

// Stand-in for Mitov.PlotLab.MajorTicks (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class MajorTicks
    {
        public global::Mitov.PlotLab.TicksStart StartFrom { get; set; } = new global::Mitov.PlotLab.TicksStart();
        public double Step { get; set; }
    }
}

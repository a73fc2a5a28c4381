// Stand-in for Mitov.PlotLab.MinorTicks (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class MinorTicks
    {
    }
}

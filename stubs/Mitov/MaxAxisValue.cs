// Stand-in for Mitov.PlotLab.MaxAxisValue (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class MaxAxisValue : AxisValue
    {
    }
}

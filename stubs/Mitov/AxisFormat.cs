// Stand-in for Mitov.PlotLab.AxisFormat (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class AxisFormat
    {
        public int Precision { get; set; }
    }
}

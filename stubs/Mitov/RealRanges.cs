// Stand-in for Mitov.PlotLab.RealRanges (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class RealRanges
    {
        public double YMax { get; set; }
        public double YOldMax { get; set; }
    }
}

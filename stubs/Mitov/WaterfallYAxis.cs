// Stand-in for Mitov.PlotLab.WaterfallYAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class WaterfallYAxis : DisplayAxis
    {
        public double CurrentMin { get; set; }
        public double CurrentMax { get; set; }
    }
}

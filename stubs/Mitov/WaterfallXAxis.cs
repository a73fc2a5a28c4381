// Stand-in for Mitov.PlotLab.WaterfallXAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class WaterfallXAxis : DisplayAxis
    {
        public bool Reversed { get; set; }
        public int Samples { get; set; }
        public double CurrentMin { get; set; }
        public double CurrentMax { get; set; }
    }
}

// Stand-in for Mitov.PlotLab.LevelAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class LevelAxis : BasicLevelAxis
    {
        public bool Autoscale { get; set; }
        public double Max { get; set; }
        public double Min { get; set; }
    }
}

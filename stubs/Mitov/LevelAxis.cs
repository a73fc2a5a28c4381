// Stand-in for Mitov.PlotLab.LevelAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class LevelAxis : BasicLevelAxis
    {
        public bool Autoscale { get; set; }
        public int Max { get; set; }
        public int Min { get; set; }
    }
}

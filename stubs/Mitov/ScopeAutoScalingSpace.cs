// Stand-in for Mitov.PlotLab.ScopeAutoScalingSpace (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeAutoScalingSpace
    {
        public uint Space { get; set; }
        public uint Threshold { get; set; }
    }
}

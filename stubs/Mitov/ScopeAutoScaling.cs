// Stand-in for Mitov.PlotLab.ScopeAutoScaling (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeAutoScaling
    {
        public bool Enabled { get; set; }
        public uint MaxHistory { get; set; }
        public global::Mitov.PlotLab.ScopeAutoScalingSpace SpaceAbove { get; set; } = new global::Mitov.PlotLab.ScopeAutoScalingSpace();
        public global::Mitov.PlotLab.ScopeAutoScalingSpace SpaceBelow { get; set; } = new global::Mitov.PlotLab.ScopeAutoScalingSpace();
    }
}

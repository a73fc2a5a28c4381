// Stands in for Mitov.PlotLab.ScopeAutoScaling of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ScopeAutoScaling
    {
        public bool Enabled { get; set; }
        public uint MaxHistory { get; set; }
        public Mitov.PlotLab.ScopeAutoScalingSpace SpaceAbove { get; set; }
        public Mitov.PlotLab.ScopeAutoScalingSpace SpaceBelow { get; set; }
    }
}

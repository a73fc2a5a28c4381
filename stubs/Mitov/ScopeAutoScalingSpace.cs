// Stands in for Mitov.PlotLab.ScopeAutoScalingSpace of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ScopeAutoScalingSpace
    {
        public uint Space { get; set; }
        public uint Threshold { get; set; }
    }
}

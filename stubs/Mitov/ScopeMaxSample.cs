// Stands in for Mitov.PlotLab.ScopeMaxSample of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ScopeMaxSample
    {
        public uint Value { get; set; }
    }
}

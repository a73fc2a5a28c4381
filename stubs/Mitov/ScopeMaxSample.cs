// Stand-in for Mitov.PlotLab.ScopeMaxSample (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeMaxSample
    {
        public uint Value { get; set; }
    }
}

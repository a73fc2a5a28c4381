// Stand-in for Mitov.PlotLab.ScopeChannel (Mitov, not served by NuGet): only what the project
// calls.
namespace Mitov.PlotLab
{
    public class ScopeChannel : DisplayChannel
    {
        public ScopeChannelData Data { get; set; } = new ScopeChannelData();
    }
}

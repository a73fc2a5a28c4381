// Stand-in for Mitov.PlotLab.ScopeChannel (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeChannel : DisplayChannel
    {
        public global::Mitov.PlotLab.ScopeChannelData Data { get; set; }
    }
}

// Stands in for Mitov.PlotLab.ScopeChannel of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ScopeChannel : Mitov.PlotLab.DisplayChannel
    {
        public ScopeChannelData Data { get; } = new ScopeChannelData();
    }
}

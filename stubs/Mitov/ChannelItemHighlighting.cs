// Stand-in for Mitov.PlotLab.ChannelItemHighlighting (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ChannelItemHighlighting : DisplayItemHighlighting
    {
    }
}

// Stands in for Mitov.PlotLab.ChannelItemHighlighting of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ChannelItemHighlighting : Mitov.PlotLab.DisplayItemHighlighting
    {
    }
}

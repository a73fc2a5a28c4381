// Stand-in for Mitov.PlotLab.WaterfallLegendView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class WaterfallLegendView : DataDisplayLegendView
    {
    }
}

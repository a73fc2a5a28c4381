// Stand-in for Mitov.PlotLab.WaterfallDisplayLevelView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class WaterfallDisplayLevelView : AxisDisplayLevelView
    {
        public global::Mitov.PlotLab.ViewButtonSettings Button { get; set; } = new global::Mitov.PlotLab.ViewButtonSettings();
    }
}

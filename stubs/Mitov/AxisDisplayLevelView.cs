// Stand-in for Mitov.PlotLab.AxisDisplayLevelView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class AxisDisplayLevelView : DisplayLevelView
    {
        public global::Mitov.PlotLab.LevelAxis Axis { get; set; } = new global::Mitov.PlotLab.LevelAxis();
    }
}

// Stand-in for Mitov.PlotLab.DisplayLevelView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayLevelView : TrackingOptionalAxis
    {
        public global::Mitov.PlotLab.LevelDisplayLabel LevelLabel { get; set; } = new global::Mitov.PlotLab.LevelDisplayLabel();
    }
}

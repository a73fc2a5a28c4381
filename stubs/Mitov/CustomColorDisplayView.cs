// Stand-in for Mitov.PlotLab.CustomColorDisplayView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class CustomColorDisplayView : OptionalView
    {
        public global::Mitov.PlotLab.DisplayViewBackground Background { get; set; } = new global::Mitov.PlotLab.DisplayViewBackground();
    }
}

// Stand-in for Mitov.PlotLab.CustomSizeDisplayView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class CustomSizeDisplayView : CustomColorDisplayView
    {
        public global::Mitov.PlotLab.DisplayViewSize ViewSize { get; set; } = new global::Mitov.PlotLab.DisplayViewSize();
    }
}

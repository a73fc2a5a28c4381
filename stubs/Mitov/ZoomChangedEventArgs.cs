// Stand-in for Mitov.PlotLab.ZoomChangedEventArgs (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ZoomChangedEventArgs
    {
        public global::Mitov.PlotLab.RealRanges ZoomValues { get; set; } = new global::Mitov.PlotLab.RealRanges();
    }
}

// Stand-in for Mitov.PlotLab.TrackingOptionalAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class TrackingOptionalAxis : CustomSizeDisplayView
    {
        public global::Mitov.PlotLab.MajorTicks MajorTicks { get; set; } = new global::Mitov.PlotLab.MajorTicks();
        public global::Mitov.PlotLab.MinorTicks MinorTicks { get; set; } = new global::Mitov.PlotLab.MinorTicks();
        public global::System.Drawing.Color TrackColor { get; set; }
    }
}

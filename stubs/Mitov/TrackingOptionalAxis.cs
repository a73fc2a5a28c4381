// Stands in for Mitov.PlotLab.TrackingOptionalAxis of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class TrackingOptionalAxis : Mitov.PlotLab.CustomColorDisplayView
    {
        public Mitov.PlotLab.MajorTicks MajorTicks { get; set; }
        public Mitov.PlotLab.MinorTicks MinorTicks { get; set; }
        public System.Drawing.Color TrackColor { get; set; }
    }
}

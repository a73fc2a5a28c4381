// Stand-in for Mitov.PlotLab.LegendView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class LegendView : CustomSizeDisplayView
    {
        public global::Mitov.PlotLab.LegendViewButtonSettings Buttons { get; set; } = new global::Mitov.PlotLab.LegendViewButtonSettings();
        public Vcl.VclFont Font { get; set; } = new global::Vcl.VclFont();
    }
}

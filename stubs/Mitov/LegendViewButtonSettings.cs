// Stand-in for Mitov.PlotLab.LegendViewButtonSettings (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class LegendViewButtonSettings : BasicViewButtonSettings
    {
        public global::System.Drawing.Color BorderColor { get; set; }
        public global::System.Drawing.Color ButtonColor { get; set; }
        public global::System.Drawing.Color DisabledColor { get; set; }
        public global::System.Drawing.Color GlyphColor { get; set; }
    }
}

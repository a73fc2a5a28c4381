// Stands in for Mitov.PlotLab.LegendViewButtonSettings of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class LegendViewButtonSettings : Mitov.PlotLab.BasicViewButtonSettings
    {
        public System.Drawing.Color BorderColor { get; set; }
        public System.Drawing.Color ButtonColor { get; set; }
        public System.Drawing.Color DisabledColor { get; set; }
        public System.Drawing.Color GlyphColor { get; set; }
    }
}

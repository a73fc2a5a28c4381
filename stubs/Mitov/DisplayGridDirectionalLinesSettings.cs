// Stand-in for Mitov.PlotLab.DisplayGridDirectionalLinesSettings (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayGridDirectionalLinesSettings
    {
        public global::Mitov.PlotLab.DisplayGridLineSettings Lines { get; set; } = new global::Mitov.PlotLab.DisplayGridLineSettings();
        public global::Mitov.PlotLab.DisplayGridLineSettings ZeroLine { get; set; } = new global::Mitov.PlotLab.DisplayGridLineSettings();
    }
}

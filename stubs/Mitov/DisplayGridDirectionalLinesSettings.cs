// Stand-in for Mitov.PlotLab.DisplayGridDirectionalLinesSettings (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayGridDirectionalLinesSettings
    {
        public global::Mitov.PlotLab.DisplayGridLineSettings Lines { get; set; }
        public global::Mitov.PlotLab.DisplayGridLineSettings ZeroLine { get; set; }
    }
}

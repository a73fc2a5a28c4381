// Stands in for Mitov.PlotLab.DisplayGridDirectionalLinesSettings of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayGridDirectionalLinesSettings
    {
        public Mitov.PlotLab.DisplayGridLineSettings Lines { get; set; }
        public Mitov.PlotLab.DisplayGridLineSettings ZeroLine { get; set; }
    }
}

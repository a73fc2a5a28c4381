// Stands in for Mitov.PlotLab.AxisFormat of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class AxisFormat
    {
        public int Precision { get; set; }
    }
}

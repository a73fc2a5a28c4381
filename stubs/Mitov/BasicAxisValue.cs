// Stands in for Mitov.PlotLab.BasicAxisValue of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class BasicAxisValue
    {
        public bool AutoScale { get; set; }
        public double Value { get; set; }
    }
}

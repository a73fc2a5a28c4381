// Stands in for Mitov.PlotLab.DisplayOptionalValue of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayOptionalValue
    {
        public bool Enabled { get; set; }
        public double Value { get; set; }
    }
}

// Stands in for Mitov.PlotLab.BasicRangedAxisValue of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class BasicRangedAxisValue : Mitov.PlotLab.BasicAxisValue
    {
        public double DataValue { get; set; }
        public Mitov.PlotLab.DisplayValueRange Range { get; set; }
    }
}

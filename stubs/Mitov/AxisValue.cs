// Stands in for Mitov.PlotLab.AxisValue of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class AxisValue : Mitov.PlotLab.BasicRangedAxisValue
    {
        public Mitov.PlotLab.BasicAxisValue Tick { get; set; }
    }
}

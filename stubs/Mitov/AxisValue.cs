// Stand-in for Mitov.PlotLab.AxisValue (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class AxisValue : BasicRangedAxisValue
    {
        public global::Mitov.PlotLab.BasicAxisValue Tick { get; set; } = new global::Mitov.PlotLab.BasicAxisValue();
    }
}

// Stand-in for Mitov.PlotLab.BasicRangedAxisValue (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicRangedAxisValue : BasicAxisValue
    {
        public double DataValue { get; set; }
        public global::Mitov.PlotLab.DisplayValueRange Range { get; set; } = new global::Mitov.PlotLab.DisplayValueRange();
    }
}

// Stand-in for Mitov.PlotLab.BasicAxisValue (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicAxisValue
    {
        public double Value { get; set; }
        public bool AutoScale { get; set; }
        public global::Mitov.PlotLab.DisplayOptionalValue Tick { get; set; } = new global::Mitov.PlotLab.DisplayOptionalValue();
    }
}

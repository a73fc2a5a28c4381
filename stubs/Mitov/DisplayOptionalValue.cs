// Stand-in for Mitov.PlotLab.DisplayOptionalValue (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayOptionalValue
    {
        public bool Enabled { get; set; }
        public double Value { get; set; }
    }
}

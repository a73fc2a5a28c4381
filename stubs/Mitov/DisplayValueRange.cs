// Stand-in for Mitov.PlotLab.DisplayValueRange (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayValueRange
    {
        public global::Mitov.PlotLab.DisplayOptionalValue High { get; set; } = new global::Mitov.PlotLab.DisplayOptionalValue();
        public global::Mitov.PlotLab.DisplayOptionalValue Low { get; set; } = new global::Mitov.PlotLab.DisplayOptionalValue();
    }
}

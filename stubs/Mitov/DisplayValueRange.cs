// Stands in for Mitov.PlotLab.DisplayValueRange of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayValueRange
    {
        public Mitov.PlotLab.DisplayOptionalValue High { get; set; }
        public Mitov.PlotLab.DisplayOptionalValue Low { get; set; }
    }
}

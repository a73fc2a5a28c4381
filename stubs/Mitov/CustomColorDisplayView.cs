// Stands in for Mitov.PlotLab.CustomColorDisplayView of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class CustomColorDisplayView : Mitov.PlotLab.CustomSizeDisplayView
    {
        public Mitov.PlotLab.DisplayViewBackground Background { get; set; }
    }
}

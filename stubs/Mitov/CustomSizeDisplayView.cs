// Stands in for Mitov.PlotLab.CustomSizeDisplayView of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class CustomSizeDisplayView : Mitov.PlotLab.OptionalView
    {
        public Mitov.PlotLab.DisplayViewSize ViewSize { get; set; }
    }
}

// Stands in for Mitov.PlotLab.AxisToolBar of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class AxisToolBar : Mitov.PlotLab.BasicDisplayToolBar
    {
        public Mitov.PlotLab.AxisToolBarButtons Buttons { get; set; }
    }
}

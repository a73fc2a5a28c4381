// Stands in for Mitov.PlotLab.DisplayToolBar of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayToolBar : Mitov.PlotLab.BasicDisplayToolBar
    {
        public Mitov.PlotLab.DisplayToolBarButtons Buttons { get; set; }
        public Mitov.PlotLab.ToolBarPosition Position { get; set; }
    }
}

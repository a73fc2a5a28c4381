// Stand-in for Mitov.PlotLab.DisplayToolBar (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayToolBar : BasicDisplayToolBar
    {
        public global::Mitov.PlotLab.DisplayToolBarButtons Buttons { get; set; } = new global::Mitov.PlotLab.DisplayToolBarButtons();
        public global::Mitov.PlotLab.ToolBarPosition Position { get; set; } = new global::Mitov.PlotLab.ToolBarPosition();
    }
}

// Stand-in for Mitov.PlotLab.AxisToolBar (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class AxisToolBar : BasicDisplayToolBar
    {
        public global::Mitov.PlotLab.AxisToolBarButtons Buttons { get; set; } = new global::Mitov.PlotLab.AxisToolBarButtons();
    }
}

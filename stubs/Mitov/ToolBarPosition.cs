// Stand-in for Mitov.PlotLab.ToolBarPosition (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ToolBarPosition
    {
        public object InternalData { get; set; }
    }
}

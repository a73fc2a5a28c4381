// Stand-in for Mitov.PlotLab.ToolBarPosition (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ToolBarPosition : global::Vcl.VclProperty
    {
    }
}

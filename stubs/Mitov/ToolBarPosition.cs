// Stands in for Mitov.PlotLab.ToolBarPosition of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ToolBarPosition : Vcl.VclProperty
    {
    }
}

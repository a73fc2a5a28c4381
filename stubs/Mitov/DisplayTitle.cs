// Stands in for Mitov.PlotLab.DisplayTitle of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayTitle : Mitov.PlotLab.BasicDisplayTitle
    {
    }
}

// Stands in for Mitov.PlotLab.DisplayAxisCursorSettings of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayAxisCursorSettings
    {
    }
}

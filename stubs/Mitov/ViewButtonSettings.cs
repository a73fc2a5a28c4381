// Stands in for Mitov.PlotLab.ViewButtonSettings of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ViewButtonSettings : Mitov.PlotLab.BasicViewButtonSettings
    {
    }
}

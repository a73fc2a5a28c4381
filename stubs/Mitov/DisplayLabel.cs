// Stands in for Mitov.PlotLab.DisplayLabel of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayLabel : Mitov.SignalLab.OptionalLabel
    {
    }
}

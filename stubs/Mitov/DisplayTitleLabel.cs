// Stands in for Mitov.PlotLab.DisplayTitleLabel of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayTitleLabel : Mitov.SignalLab.OptionalLabel
    {
    }
}

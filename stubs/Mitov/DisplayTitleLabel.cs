// Stand-in for Mitov.PlotLab.DisplayTitleLabel (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayTitleLabel : global::Mitov.SignalLab.OptionalLabel
    {
    }
}

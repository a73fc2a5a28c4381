// Stand-in for Mitov.PlotLab.DisplayLabel (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayLabel : global::Mitov.SignalLab.OptionalLabel
    {
    }
}

// Stand-in for Mitov.PlotLab.DisplayGridLineSettings (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayGridLineSettings : Mitov.SignalLab.OptionalPenProperty
    {
    }
}

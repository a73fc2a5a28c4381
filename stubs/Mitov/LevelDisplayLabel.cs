// Stand-in for Mitov.PlotLab.LevelDisplayLabel (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class LevelDisplayLabel : global::Mitov.SignalLab.OptionalLabel
    {
    }
}

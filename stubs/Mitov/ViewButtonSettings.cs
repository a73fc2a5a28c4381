// Stand-in for Mitov.PlotLab.ViewButtonSettings (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ViewButtonSettings : BasicViewButtonSettings
    {
    }
}

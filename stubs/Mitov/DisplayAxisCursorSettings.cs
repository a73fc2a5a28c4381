// Stand-in for Mitov.PlotLab.DisplayAxisCursorSettings (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayAxisCursorSettings
    {
    }
}

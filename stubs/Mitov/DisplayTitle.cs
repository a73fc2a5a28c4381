// Stand-in for Mitov.PlotLab.DisplayTitle (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayTitle : BasicDisplayTitle
    {
    }
}

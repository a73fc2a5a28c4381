// Stand-in for Mitov.PlotLab.DisplayCursor (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayCursor
    {
    }
}

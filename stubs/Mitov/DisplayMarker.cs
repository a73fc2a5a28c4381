// Stand-in for Mitov.PlotLab.DisplayMarker (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayMarker
    {
        public global::Mitov.PlotLab.MarkerPosition Position { get; set; } = new global::Mitov.PlotLab.MarkerPosition();
    }
}

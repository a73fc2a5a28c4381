// Stand-in for the marker position of Mitov PlotLab (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class MarkerPosition
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}

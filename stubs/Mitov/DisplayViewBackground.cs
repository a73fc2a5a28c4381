// Stand-in for Mitov.PlotLab.DisplayViewBackground (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayViewBackground
    {
        public global::System.Drawing.Color Color { get; set; }
    }
}

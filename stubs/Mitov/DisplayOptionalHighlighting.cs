// Stand-in for Mitov.PlotLab.DisplayOptionalHighlighting (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayOptionalHighlighting
    {
        public global::System.Drawing.Color Color { get; set; }
        public bool Enabled { get; set; }
    }
}

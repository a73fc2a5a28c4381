// Stand-in for Mitov.PlotLab.DisplayCursor (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayCursor
    {
        public global::System.Drawing.Color Color { get; set; }
        public bool Visible { get; set; }
        public global::Mitov.PlotLab.MarkerPosition Position { get; set; } = new global::Mitov.PlotLab.MarkerPosition();
    }
}

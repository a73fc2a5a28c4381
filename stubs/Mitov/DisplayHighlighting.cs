// Stand-in for Mitov.PlotLab.DisplayHighlighting (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayHighlighting
    {
        public global::Mitov.PlotLab.DisplayItemHighlighting CursorLinks { get; set; }
        public global::Mitov.PlotLab.DisplayItemHighlighting Cursors { get; set; }
        public global::Mitov.PlotLab.DisplayItemHighlighting Labels { get; set; }
        public global::Mitov.PlotLab.DisplayItemHighlighting Markers { get; set; }
        public global::Mitov.PlotLab.ChannelMouseHitPoint MouseHitPoint { get; set; }
    }
}

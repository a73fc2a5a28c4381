// Stand-in for Mitov.PlotLab.DisplayHighlighting (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayHighlighting
    {
        public global::Mitov.PlotLab.DisplayItemHighlighting CursorLinks { get; set; } = new global::Mitov.PlotLab.DisplayItemHighlighting();
        public global::Mitov.PlotLab.DisplayItemHighlighting Cursors { get; set; } = new global::Mitov.PlotLab.DisplayItemHighlighting();
        public global::Mitov.PlotLab.DisplayItemHighlighting Labels { get; set; } = new global::Mitov.PlotLab.DisplayItemHighlighting();
        public global::Mitov.PlotLab.DisplayItemHighlighting Markers { get; set; } = new global::Mitov.PlotLab.DisplayItemHighlighting();
        public global::Mitov.PlotLab.ChannelMouseHitPoint MouseHitPoint { get; set; } = new global::Mitov.PlotLab.ChannelMouseHitPoint();
    }
}

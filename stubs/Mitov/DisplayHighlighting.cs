// Stands in for Mitov.PlotLab.DisplayHighlighting of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayHighlighting
    {
        public Mitov.PlotLab.DisplayItemHighlighting CursorLinks { get; set; }
        public Mitov.PlotLab.DisplayItemHighlighting Cursors { get; set; }
        public Mitov.PlotLab.DisplayItemHighlighting Labels { get; set; }
        public Mitov.PlotLab.DisplayItemHighlighting Markers { get; set; }
        public Mitov.PlotLab.ChannelMouseHitPoint MouseHitPoint { get; set; }
    }
}

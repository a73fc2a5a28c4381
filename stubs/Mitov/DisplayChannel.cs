// Stand-in for Mitov.PlotLab.DisplayChannel (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayChannel : global::Mitov.SignalLab.NamedCollectionItem
    {
        public global::System.Drawing.Color Color { get; set; }
        public global::System.Windows.Forms.Cursor MouseCursor { get; set; }
        public global::Mitov.PlotLab.ScopePoints Points { get; set; } = new global::Mitov.PlotLab.ScopePoints();
        public int XAxisIndex { get; set; }
        public int YAxisIndex { get; set; }
    }
}

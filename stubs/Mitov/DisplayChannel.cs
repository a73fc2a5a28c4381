// Stands in for Mitov.PlotLab.DisplayChannel of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayChannel : Mitov.SignalLab.NamedCollectionItem
    {
        public System.Drawing.Color Color { get; set; }
        public System.Windows.Forms.Cursor MouseCursor { get; set; }
        public Mitov.PlotLab.ScopePoints Points { get; set; }
        public int XAxisIndex { get; set; }
        public int YAxisIndex { get; set; }
    }
}

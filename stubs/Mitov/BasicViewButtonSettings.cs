// Stands in for Mitov.PlotLab.BasicViewButtonSettings of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class BasicViewButtonSettings
    {
        public System.Windows.Forms.Cursor Cursor { get; set; }
        public bool Enabled { get; set; }
        public System.Drawing.Color MouseDownBorderColor { get; set; }
        public System.Drawing.Color MouseDownColor { get; set; }
        public System.Drawing.Color MouseOverBorderColor { get; set; }
        public System.Drawing.Color MouseOverColor { get; set; }
    }
}

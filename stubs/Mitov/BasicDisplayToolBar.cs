// Stands in for Mitov.PlotLab.BasicDisplayToolBar of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class BasicDisplayToolBar
    {
        public System.Drawing.Color BorderColor { get; set; }
        public System.Drawing.Color ButtonColor { get; set; }
        public System.Windows.Forms.Cursor Cursor { get; set; }
        public System.Drawing.Color DisabledColor { get; set; }
        public System.Drawing.Color GlyphColor { get; set; }
        public System.Drawing.Color MouseDownBorderColor { get; set; }
        public System.Drawing.Color MouseDownButtonColor { get; set; }
        public System.Drawing.Color MouseOverBorderColor { get; set; }
        public System.Drawing.Color MouseOverButtonColor { get; set; }
        public bool Visible { get; set; }
    }
}

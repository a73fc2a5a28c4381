// Stand-in for Mitov.PlotLab.BasicDisplayToolBar (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicDisplayToolBar
    {
        public global::System.Drawing.Color BorderColor { get; set; }
        public global::System.Drawing.Color ButtonColor { get; set; }
        public global::System.Windows.Forms.Cursor Cursor { get; set; }
        public global::System.Drawing.Color DisabledColor { get; set; }
        public global::System.Drawing.Color GlyphColor { get; set; }
        public global::System.Drawing.Color MouseDownBorderColor { get; set; }
        public global::System.Drawing.Color MouseDownButtonColor { get; set; }
        public global::System.Drawing.Color MouseOverBorderColor { get; set; }
        public global::System.Drawing.Color MouseOverButtonColor { get; set; }
        public bool Visible { get; set; }
    }
}

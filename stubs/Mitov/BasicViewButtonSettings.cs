// Stand-in for Mitov.PlotLab.BasicViewButtonSettings (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicViewButtonSettings
    {
        public global::System.Windows.Forms.Cursor Cursor { get; set; }
        public global::System.Drawing.Color MouseDownBorderColor { get; set; }
        public global::System.Drawing.Color MouseDownColor { get; set; }
        public global::System.Drawing.Color MouseOverBorderColor { get; set; }
        public global::System.Drawing.Color MouseOverColor { get; set; }
        public bool Enabled { get; set; }
    }
}

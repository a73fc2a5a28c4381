// Stand-in for Mitov.PlotLab.BasicLegendGroup (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicLegendGroup
    {
        public global::Mitov.PlotLab.DisplayLabel Caption { get; set; } = new global::Mitov.PlotLab.DisplayLabel();
        public global::System.Windows.Forms.Cursor Cursor { get; set; }
    }
}

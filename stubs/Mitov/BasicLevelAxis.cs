// Stand-in for Mitov.PlotLab.BasicLevelAxis (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicLevelAxis
    {
        public global::System.Drawing.Color Color { get; set; }
        public Vcl.VclFont Font { get; set; } = new global::Vcl.VclFont();
        public bool Visible { get; set; }
    }
}

// Stand-in for Mitov.PlotLab.ScopePoints (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopePoints
    {
        public Vcl.VclBrush Brush { get; set; } = new global::Vcl.VclBrush();
        public Vcl.VclPen Pen { get; set; } = new global::Vcl.VclPen();
        public uint Size { get; set; }
        public bool UseChannelColor { get; set; }
    }
}

// Stands in for Mitov.PlotLab.ScopePoints of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ScopePoints
    {
        public Vcl.VclBrush Brush { get; set; }
        public Vcl.VclPen Pen { get; set; }
        public uint Size { get; set; }
        public bool UseChannelColor { get; set; }
    }
}

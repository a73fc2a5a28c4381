// Stands in for Mitov.PlotLab.DisplayTrails of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayTrails
    {
        public System.Drawing.Color Color { get; set; }
        public Vcl.VclFont Font { get; set; }
    }
}

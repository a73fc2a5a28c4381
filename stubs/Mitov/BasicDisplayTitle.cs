// Stands in for Mitov.PlotLab.BasicDisplayTitle of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class BasicDisplayTitle : Mitov.PlotLab.CustomColorDisplayView
    {
        public Vcl.VclFont Font { get; set; }
        public string Text { get; set; }
    }
}

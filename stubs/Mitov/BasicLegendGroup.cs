// Stands in for Mitov.PlotLab.BasicLegendGroup of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class BasicLegendGroup
    {
        public Mitov.PlotLab.DisplayLabel Caption { get; set; }
        public System.Windows.Forms.Cursor Cursor { get; set; }
    }
}

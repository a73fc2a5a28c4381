// Stands in for Mitov.PlotLab.DisplayGridLineSettings of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayGridLineSettings : Mitov.PlotLab.VisibleDisplayProperty
    {
        public Vcl.VclPen Pen { get; set; }
    }
}

// Stands in for Mitov.PlotLab.VisibleDisplayProperty of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class VisibleDisplayProperty
    {
        public bool Visible { get; set; }
    }
}

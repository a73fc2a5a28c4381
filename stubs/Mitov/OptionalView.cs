// Stands in for Mitov.PlotLab.OptionalView of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class OptionalView : Vcl.VclProperty
    {
        public bool Visible { get; set; }
    }
}

// Stand-in for Mitov.PlotLab.OptionalView (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class OptionalView : Vcl.VclProperty
    {
        public bool Visible { get; set; }
    }
}

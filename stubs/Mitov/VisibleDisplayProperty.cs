// Stand-in for Mitov.PlotLab.VisibleDisplayProperty (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class VisibleDisplayProperty
    {
        public bool Visible { get; set; }
    }
}

// Stand-in for Mitov.PlotLab.OptionalDisplayCollectionItem (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class OptionalDisplayCollectionItem : Mitov.SignalLab.NamedCollectionItem
    {
        public bool Visible { get; set; }
    }
}

// Stand-in for Mitov.SignalLab.NamedCollectionItem (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class NamedCollectionItem : global::Vcl.VclCollectionItem
    {
        public string Name { get; set; }
    }
}

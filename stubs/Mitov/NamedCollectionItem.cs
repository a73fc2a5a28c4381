// Stand-in for Mitov.SignalLab.NamedCollectionItem (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class NamedCollectionItem
    {
        public string Name { get; set; }
    }
}

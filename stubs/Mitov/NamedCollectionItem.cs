// Stands in for Mitov.SignalLab.NamedCollectionItem of Mitov SignalLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.SignalLab
{
    public class NamedCollectionItem
    {
        public string Name { get; set; }
    }
}

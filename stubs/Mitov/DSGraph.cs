// Stand-in for Mitov.AudioLab.DSGraph (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class DSGraph
    {
        public global::OpenWire.Proxy.SourcePin GraphPin { get; set; }
    }
}

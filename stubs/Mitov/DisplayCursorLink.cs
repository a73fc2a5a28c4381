// Stand-in for Mitov.PlotLab.DisplayCursorLink (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayCursorLink : Mitov.SignalLab.NamedCollectionItem
    {
        public global::Mitov.PlotLab.CursorLinkSelection Selection { get; set; } = new global::Mitov.PlotLab.CursorLinkSelection();
    }
}

// Stand-in for Mitov.PlotLab.DisplayLabel (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayLabel : global::Mitov.SignalLab.OptionalLabel
    {
        public string Name { get; set; }
        public global::Mitov.PlotLab.MarkerPosition Position { get; set; } = new global::Mitov.PlotLab.MarkerPosition();
    }
}

// Stand-in for Mitov.PlotLab.ChannelMouseHitPoint (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ChannelMouseHitPoint : DisplayOptionalHighlighting
    {
        public global::Mitov.SignalLab.OptionalLabel PointLabel { get; set; } = new global::Mitov.SignalLab.OptionalLabel();
    }
}

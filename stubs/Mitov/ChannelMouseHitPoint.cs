// Stands in for Mitov.PlotLab.ChannelMouseHitPoint of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class ChannelMouseHitPoint : Mitov.PlotLab.DisplayOptionalHighlighting
    {
        public Mitov.SignalLab.OptionalLabel PointLabel { get; set; }
    }
}

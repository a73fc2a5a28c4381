// Stand-in for Mitov.SignalLab.OptionalPenProperty (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class OptionalPenProperty : Mitov.PlotLab.VisibleDisplayProperty
    {
        public Vcl.VclPen Pen { get; set; } = new global::Vcl.VclPen();
    }
}

// Stand-in for Mitov.SignalLab.BasicOptionalLabel (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class BasicOptionalLabel
    {
        public Vcl.VclFont Font { get; set; } = new global::Vcl.VclFont();
        public bool Visible { get; set; }
    }
}

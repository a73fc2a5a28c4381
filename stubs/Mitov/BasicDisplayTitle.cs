// Stand-in for Mitov.PlotLab.BasicDisplayTitle (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicDisplayTitle : CustomSizeDisplayView
    {
        public Vcl.VclFont Font { get; set; } = new global::Vcl.VclFont();
        public string Text { get; set; }
    }
}

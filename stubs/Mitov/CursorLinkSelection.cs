// Stand-in for Mitov.PlotLab.CursorLinkSelection (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class CursorLinkSelection
    {
        public global::Vcl.VclBrush Brush { get; set; } = new global::Vcl.VclBrush();
        public bool Visible { get; set; }
    }
}

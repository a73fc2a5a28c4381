// Stand-in for Vcl.VclPen (Mitov, not served by NuGet): only what the project calls.
namespace Vcl
{
    public class VclPen : VclProperty
    {
        public global::System.Drawing.Color Color { get; set; }
        public int Width { get; set; }
    }
}

// Stand-in for Vcl.VclPen (Mitov, not served by NuGet): only what the project calls.
namespace Vcl
{
    public class VclPen
    {
        public global::System.Drawing.Color Color { get; set; }
        public global::Vcl.VclBinaryData InternalData { get; set; }
        public int Width { get; set; }
    }
}

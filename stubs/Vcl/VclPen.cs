// Stands in for Vcl.VclPen of the Mitov VCL wrapper library, which NuGet does not serve: only the members the project calls.
namespace Vcl
{
    public class VclPen : Vcl.VclProperty
    {
        public System.Drawing.Color Color { get; set; }
        public int Width { get; set; }
    }
}

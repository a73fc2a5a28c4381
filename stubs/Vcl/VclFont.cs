// Stands in for Vcl.VclFont of the Mitov VCL wrapper library, which NuGet does not serve: only the members the project calls.
namespace Vcl
{
    public class VclFont
    {
        public VclFont(System.Drawing.Color color, string name, int charset, int pitch, bool bold, byte size, int style)
        {
        }
    }
}

// Stands in for Vcl.VclBrush of the Mitov VCL wrapper library, which NuGet does not serve: only the members the project calls.
namespace Vcl
{
    public class VclBrush
    {
        public VclBrush(System.Drawing.Color color, int style)
        {
        }
    }
}

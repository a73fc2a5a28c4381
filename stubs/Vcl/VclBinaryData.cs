// Stands in for Vcl.VclBinaryData of the Mitov VCL wrapper library, which NuGet does not serve: only the members the project calls.
namespace Vcl
{
    public class VclBinaryData
    {
    }
}

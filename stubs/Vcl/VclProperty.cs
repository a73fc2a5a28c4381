// Stands in for Vcl.VclProperty of the Mitov VCL wrapper library, which NuGet does not serve: only the members the project calls.
namespace Vcl
{
    public class VclProperty
    {
        public Vcl.VclBinaryData InternalData { get; set; }
    }
}

// Stand-in for Vcl.VclProperty (Mitov, not served by NuGet): only what the project calls.
namespace Vcl
{
    public class VclProperty
    {
        public VclBinaryData InternalData { get; set; }
    }
}

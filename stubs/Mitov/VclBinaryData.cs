// Stand-in for Vcl.VclBinaryData (Mitov, not served by NuGet): only what the project calls.
namespace Vcl
{
    public class VclBinaryData
    {
    }
}

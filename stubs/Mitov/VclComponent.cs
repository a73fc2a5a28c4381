// Stand-in for Vcl.VclComponent (Mitov, not served by NuGet): only what the project calls.
namespace Vcl
{
    public class VclComponent
    {
    }
}

// Stand-in for Vcl.VclControl (Mitov, not served by NuGet): only what the project calls.
namespace Vcl
{
    public class VclControl
    {
    }
}

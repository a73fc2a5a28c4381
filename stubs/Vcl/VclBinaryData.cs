// Stand-in for Vcl.VclBinaryData (Mitov, not served by NuGet): settings a Mitov component keeps in
// the form's resources.
namespace Vcl
{
    public class VclBinaryData
    {
    }
}

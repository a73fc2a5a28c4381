// Stand-in for Vcl.VclBrush (Mitov, not served by NuGet): only what the project calls.
namespace Vcl
{
    public class VclBrush
    {
        public VclBrush(global::System.Drawing.Color arg0, int arg1) { }
    }
}

// Stand-in for Vcl.VclFont (Mitov, not served by NuGet): only what the project calls.
namespace Vcl
{
    public class VclFont
    {
        public VclFont(global::System.Drawing.Color arg0, string arg1, int arg2, int arg3, bool arg4, int arg5, int arg6) { }
    }
}

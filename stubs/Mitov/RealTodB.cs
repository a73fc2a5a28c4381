// Stand-in for Mitov.SignalLab.RealTodB (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class RealTodB : CommonRealFilter
    {
        public RealTodB(global::System.ComponentModel.IContainer arg0) { }
    }
}

// Stand-in for Mitov.PlotLab.ScopeChannelData (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class ScopeChannelData
    {
        public void SetYData(double[] arg0, int arg1, int arg2) { }
        public void Clear() { }
        public void AddXYPoint(double arg0, double arg1) { }
    }
}

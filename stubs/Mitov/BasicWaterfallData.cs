// Stand-in for Mitov.PlotLab.BasicWaterfallData (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class BasicWaterfallData
    {
        public void AddData(double[] arg0, int arg1, int arg2) { }
        public void Clear() { }
    }
}

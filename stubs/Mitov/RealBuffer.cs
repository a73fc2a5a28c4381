// Stand-in for Mitov.SignalLab.RealBuffer (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class RealBuffer
    {
        public void Assign(double[] arg0) { }
        public RealBuffer(int arg0) { }
        public uint GetSize() { return default; }
    }
}

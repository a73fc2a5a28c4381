// Stand-in for Mitov.SignalLab.ComplexBuffer (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class ComplexBuffer
    {
        public ComplexBuffer(int arg0) { }
        public void Set(global::Mitov.SignalLab.RealBuffer arg0, global::Mitov.SignalLab.RealBuffer arg1) { }
        public global::Mitov.SignalLab.RealBuffer GetReal() { return default; }
        public global::Mitov.SignalLab.RealBuffer GetImaginary() { return default; }
    }
}

// Stand-in for Mitov.SignalLab.RealComplex (Mitov SignalLab, not served by NuGet): one complex
// value.
namespace Mitov.SignalLab
{
    public struct RealComplex
    {
        public double Real;
        public double Imaginary;
    }
}

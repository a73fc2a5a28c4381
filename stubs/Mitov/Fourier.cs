// Stand-in for Mitov.SignalLab.Fourier (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class Fourier : FourierBase
    {
        public Fourier(global::System.ComponentModel.IContainer arg0) { }
        public int Order { get; set; }
    }
}

// Stand-in for Mitov.SignalLab.ProcessComplexNotifyArgs (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class ProcessComplexNotifyArgs
    {
        public global::Mitov.SignalLab.ComplexBuffer InBuffer { get; set; }
        public bool SendOutputData { get; set; }
    }
}

// Stand-in for Mitov.SignalLab.ProcessComplexNotifyArgs (Mitov SignalLab, not served by NuGet):
// the block a generic complex filter hands its handler. OutBuffer starts as a copy of InBuffer
// and is sent on unless the handler clears SendOutputData.
namespace Mitov.SignalLab
{
    public class ProcessComplexNotifyArgs
    {
        public ComplexBuffer InBuffer { get; set; }
        public ComplexBuffer OutBuffer { get; set; }
        public bool SendOutputData { get; set; } = true;
    }
}

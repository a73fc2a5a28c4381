// Stand-in for Mitov.SignalLab.ProcessRealNotifyArgs (Mitov SignalLab, not served by NuGet): the
// block a generic real filter hands its handler. OutBuffer starts as a copy of InBuffer and is
// sent on unless the handler clears SendOutputData.
namespace Mitov.SignalLab
{
    public class ProcessRealNotifyArgs
    {
        public RealBuffer InBuffer { get; set; }
        public RealBuffer OutBuffer { get; set; }
        public bool SendOutputData { get; set; } = true;
    }
}

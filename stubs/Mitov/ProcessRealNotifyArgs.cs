// Stand-in for Mitov.SignalLab.ProcessRealNotifyArgs (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class ProcessRealNotifyArgs
    {
        public global::Mitov.SignalLab.RealBuffer InBuffer { get; set; }
    }
}

// Stand-in for Mitov.SignalLab.ProcessComplexNotify (Mitov SignalLab, not served by NuGet).
namespace Mitov.SignalLab
{
    public delegate void ProcessComplexNotify(object sender, ProcessComplexNotifyArgs args);
}

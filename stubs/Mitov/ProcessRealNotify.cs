// Stand-in for Mitov.SignalLab.ProcessRealNotify (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public delegate void ProcessRealNotify(object sender, global::Mitov.SignalLab.ProcessRealNotifyArgs args);
}

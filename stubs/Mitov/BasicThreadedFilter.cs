// Stand-in for Mitov.SignalLab.BasicThreadedFilter (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class BasicThreadedFilter : global::System.ComponentModel.Component
    {
        public global::Mitov.SignalLab.Threading Threading { get; set; }
    }
}

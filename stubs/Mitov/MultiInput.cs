// Stand-in for Mitov.SignalLab.MultiInput (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class MultiInput : BasicThreadedFilter
    {
        public global::Mitov.SignalLab.OutputBufferSize OutputBuffer { get; set; }
    }
}

// Stand-in for Mitov.SignalLab.MultiInput (Mitov SignalLab, not served by NuGet): only what the
// project calls. The base of the components that join blocks from several inputs.
namespace Mitov.SignalLab
{
    public class MultiInput : BasicThreadedFilter
    {
        public MultiInput(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public OutputBufferSize OutputBuffer { get; set; }
    }
}

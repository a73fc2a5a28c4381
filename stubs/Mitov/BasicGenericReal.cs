// Stand-in for Mitov.SignalLab.BasicGenericReal (Mitov SignalLab, not served by NuGet): only what
// the project calls. A real filter whose work is done by its ProcessData handler; it can also
// send blocks of its own.
namespace Mitov.SignalLab
{
    public class BasicGenericReal : CommonRealFilter
    {
        public BasicGenericReal(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public event ProcessRealNotify ProcessData;

        public void SendData(RealBuffer buffer) => OutputPin?.Send(buffer);

        /// <summary>Tells the components downstream the sample rate of the blocks that follow.</summary>
        public void SendStartCommand(double sampleRate) => OutputPin?.SendStart(sampleRate);

        internal override RealBuffer Process(RealBuffer input)
        {
            var args = new ProcessRealNotifyArgs { InBuffer = input, OutBuffer = new RealBuffer(input.ToArray()) };
            ProcessData?.Invoke(this, args);
            return args.SendOutputData ? args.OutBuffer : null;
        }
    }
}

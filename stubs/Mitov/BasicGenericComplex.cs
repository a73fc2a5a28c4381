// Stand-in for Mitov.SignalLab.BasicGenericComplex (Mitov SignalLab, not served by NuGet): only
// what the project calls. A complex filter whose work is done by its ProcessData handler; it can
// also send blocks of its own.
namespace Mitov.SignalLab
{
    public class BasicGenericComplex : BasicThreadedFilter
    {
        private OpenWire.Proxy.SinkPin inputPin;

        public BasicGenericComplex(System.ComponentModel.IContainer container) : base(container)
        {
            InputPin = new OpenWire.Proxy.SinkPin();
        }

        public event ProcessComplexNotify ProcessData;

        public OpenWire.Proxy.SinkPin InputPin
        {
            get { return inputPin; }
            set { inputPin = Hook(value, Receive, rate => OutputPin?.SendStart(rate)); }
        }

        public OpenWire.Proxy.SourcePin OutputPin { get; set; } = new OpenWire.Proxy.SourcePin();

        public void SendData(ComplexBuffer buffer) => OutputPin?.Send(buffer);

        /// <summary>Tells the components downstream the sample rate of the blocks that follow.</summary>
        public void SendStartCommand(double sampleRate) => OutputPin?.SendStart(sampleRate);

        private void Receive(object data)
        {
            var input = data as ComplexBuffer;
            if (input == null)
                return;
            var output = new ComplexBuffer(0);
            output.Set(input.GetReal(), input.GetImaginary());
            var args = new ProcessComplexNotifyArgs { InBuffer = input, OutBuffer = output };
            ProcessData?.Invoke(this, args);
            if (args.SendOutputData)
                OutputPin?.Send(args.OutBuffer);
        }
    }
}

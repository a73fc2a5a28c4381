// Stand-in for Mitov.SignalLab.CommonRealFilter (Mitov SignalLab, not served by NuGet): only what
// the project calls. A component with one real input and one real output: each block that comes
// in goes through Process and what it returns goes out.
namespace Mitov.SignalLab
{
    public class CommonRealFilter : BasicThreadedFilter
    {
        private OpenWire.Proxy.SinkPin inputPin;

        public CommonRealFilter(System.ComponentModel.IContainer container) : base(container)
        {
            InputPin = new OpenWire.Proxy.SinkPin();
        }

        public OpenWire.Proxy.SinkPin InputPin
        {
            get { return inputPin; }
            set { inputPin = Hook(value, data => Receive(data), rate => OutputPin?.SendStart(rate)); }
        }

        public OpenWire.Proxy.SourcePin OutputPin { get; set; } = new OpenWire.Proxy.SourcePin();

        private void Receive(object data)
        {
            var buffer = data as RealBuffer;
            if (buffer == null)
                return;
            var output = Process(buffer);
            if (output != null)
                OutputPin?.Send(output);
        }

        /// <summary>What goes out for a block that comes in; null sends nothing.</summary>
        internal virtual RealBuffer Process(RealBuffer input) => input;
    }
}

// Stand-in for Mitov.SignalLab.RealToComplex (Mitov SignalLab, not served by NuGet): only what the
// project calls. It joins a block from its real input and one from its imaginary input into a
// complex block, sent as soon as both have come.
namespace Mitov.SignalLab
{
    public class RealToComplex : MultiInput
    {
        private OpenWire.Proxy.SinkPin realInputPin;
        private OpenWire.Proxy.SinkPin imagInputPin;
        private RealBuffer pendingReal;
        private RealBuffer pendingImaginary;
        private readonly object sync = new object();

        public RealToComplex(System.ComponentModel.IContainer container) : base(container)
        {
            RealInputPin = new OpenWire.Proxy.SinkPin();
            ImagInputPin = new OpenWire.Proxy.SinkPin();
        }

        public OpenWire.Proxy.SinkPin RealInputPin
        {
            get { return realInputPin; }
            set { realInputPin = Hook(value, data => Receive(data as RealBuffer, null), rate => OutputPin?.SendStart(rate)); }
        }

        public OpenWire.Proxy.SinkPin ImagInputPin
        {
            get { return imagInputPin; }
            set { imagInputPin = Hook(value, data => Receive(null, data as RealBuffer)); }
        }

        public OpenWire.Proxy.SourcePin OutputPin { get; set; } = new OpenWire.Proxy.SourcePin();

        private void Receive(RealBuffer real, RealBuffer imaginary)
        {
            ComplexBuffer joined = null;
            lock (sync)
            {
                pendingReal = real ?? pendingReal;
                pendingImaginary = imaginary ?? pendingImaginary;
                if (pendingReal != null && pendingImaginary != null)
                {
                    joined = new ComplexBuffer(0);
                    joined.Set(pendingReal, pendingImaginary);
                    pendingReal = null;
                    pendingImaginary = null;
                }
            }
            if (joined != null)
                OutputPin?.Send(joined);
        }
    }
}

// Stand-in for Mitov.SignalLab.FourierBaseComponent (Mitov SignalLab, not served by NuGet): only
// what the project calls. The pins of a Fourier transform component.
namespace Mitov.SignalLab
{
    public class FourierBaseComponent : BasicThreadedFilter
    {
        private OpenWire.Proxy.SinkPin inputPin;

        public FourierBaseComponent(System.ComponentModel.IContainer container) : base(container)
        {
            InputPin = new OpenWire.Proxy.SinkPin();
        }

        public double Alpha { get; set; }

        public OpenWire.Proxy.SinkPin InputPin
        {
            get { return inputPin; }
            set { inputPin = Hook(value, Receive, Start); }
        }

        /// <summary>The complex spectrum of each block.</summary>
        public OpenWire.Proxy.SourcePin OutputPin { get; set; } = new OpenWire.Proxy.SourcePin();

        /// <summary>The magnitude of each bin of the spectrum.</summary>
        public OpenWire.Proxy.SourcePin SpectrumOutputPin { get; set; } = new OpenWire.Proxy.SourcePin();

        internal virtual void Receive(object data)
        {
        }

        internal virtual void Start(double sampleRate)
        {
            OutputPin?.SendStart(sampleRate);
            SpectrumOutputPin?.SendStart(sampleRate);
        }
    }
}

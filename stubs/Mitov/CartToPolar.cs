// Stand-in for Mitov.SignalLab.CartToPolar (Mitov SignalLab, not served by NuGet): only what the
// project uses. Each complex block that comes in goes out as the magnitude of each value on
// MagnitudeOutputPin and its phase (radians) on PhaseOutputPin.
using System;
namespace Mitov.SignalLab
{
    public class CartToPolar : BasicThreadedFilter
    {
        private OpenWire.Proxy.SinkPin inputPin;

        public CartToPolar(System.ComponentModel.IContainer container) : base(container)
        {
            InputPin = new OpenWire.Proxy.SinkPin();
        }

        public OpenWire.Proxy.SinkPin InputPin
        {
            get { return inputPin; }
            set { inputPin = Hook(value, Receive, rate => { MagnitudeOutputPin?.SendStart(rate); PhaseOutputPin?.SendStart(rate); }); }
        }

        public OpenWire.Proxy.SourcePin MagnitudeOutputPin { get; set; } = new OpenWire.Proxy.SourcePin();

        public OpenWire.Proxy.SourcePin PhaseOutputPin { get; set; } = new OpenWire.Proxy.SourcePin();

        private void Receive(object data)
        {
            var input = data as ComplexBuffer;
            if (input == null)
                return;
            double[] re = input.Real, im = input.Imaginary;
            var magnitude = new double[re.Length];
            var phase = new double[re.Length];
            for (int i = 0; i < re.Length; i++)
            {
                magnitude[i] = Math.Sqrt(re[i] * re[i] + im[i] * im[i]);
                phase[i] = Math.Atan2(im[i], re[i]);
            }
            MagnitudeOutputPin?.Send(new RealBuffer(magnitude));
            PhaseOutputPin?.Send(new RealBuffer(phase));
        }
    }
}

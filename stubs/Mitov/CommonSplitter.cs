// Stand-in for Mitov.AudioLab.CommonSplitter (Mitov AudioLab, not served by NuGet): only what the
// project calls. It sends each channel of the audio blocks that come in on its own output pin
// (at least two: left and right, or I and Q).
namespace Mitov.AudioLab
{
    public class CommonSplitter : Vcl.VclComponent
    {
        private OpenWire.Proxy.SinkPin inputPin;
        private OpenWire.Proxy.PinList outputPins;

        public CommonSplitter(System.ComponentModel.IContainer container) : base(container)
        {
            InputPin = new OpenWire.Proxy.SinkPin();
            OutputPins = new OpenWire.Proxy.PinList();
        }

        public OpenWire.Proxy.SinkPin InputPin
        {
            get { return inputPin; }
            set { inputPin = Mitov.SignalLab.BasicThreadedFilter.Hook(value, Receive, Start); }
        }

        public OpenWire.Proxy.PinList OutputPins
        {
            get { return outputPins; }
            set
            {
                outputPins = value;
                while (outputPins != null && outputPins.Count < 2)
                    outputPins.Add(new OpenWire.Proxy.SourcePin());
            }
        }

        private void Start(double sampleRate)
        {
            for (int i = 0; i < outputPins.Count; i++)
                (outputPins[i] as OpenWire.Proxy.SourcePin)?.SendStart(sampleRate);
        }

        private void Receive(object data)
        {
            var audio = data as AudioBuffer;
            if (audio == null)
                return;
            for (int i = 0; i < audio.Channels.Length && i < outputPins.Count; i++)
                (outputPins[i] as OpenWire.Proxy.SourcePin)?.Send(audio.Channels[i]);
        }
    }
}

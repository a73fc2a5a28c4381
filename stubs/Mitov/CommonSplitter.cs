// Stand-in for Mitov.AudioLab.CommonSplitter (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class CommonSplitter : global::System.ComponentModel.Component
    {
        public global::OpenWire.Proxy.SinkPin InputPin { get; set; }
        public global::OpenWire.Proxy.PinList OutputPins { get; set; }
    }
}

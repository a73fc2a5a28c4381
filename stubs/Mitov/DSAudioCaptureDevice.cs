// Stand-in for Mitov.AudioLab.DSAudioCaptureDevice (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class DSAudioCaptureDevice : DSDevice
    {
        public global::Mitov.AudioLab.DSAudioLatency Latency { get; set; }
    }
}

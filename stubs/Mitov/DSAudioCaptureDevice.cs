// Stand-in for Mitov.AudioLab.DSAudioCaptureDevice (Mitov AudioLab, not served by NuGet): only
// what the project calls.
namespace Mitov.AudioLab
{
    public class DSAudioCaptureDevice : DSDevice
    {
        internal override string StandInName => "Stand-in audio capture";

        public DSAudioLatency Latency { get; set; }
    }
}

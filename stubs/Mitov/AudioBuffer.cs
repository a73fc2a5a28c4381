// Stand-in for Mitov.AudioLab.AudioBuffer (Mitov AudioLab, not served by NuGet): a block of audio
// as the audio components pass it from pin to pin, one real block a channel, in sample units of
// the format's bits (16 bits: -32768..32767).
namespace Mitov.AudioLab
{
    public class AudioBuffer
    {
        internal AudioBuffer(Mitov.SignalLab.RealBuffer[] channels, double sampleRate)
        {
            Channels = channels;
            SampleRate = sampleRate;
        }

        internal Mitov.SignalLab.RealBuffer[] Channels { get; }

        internal double SampleRate { get; }
    }
}

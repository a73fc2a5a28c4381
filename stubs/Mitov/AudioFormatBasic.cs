// Stand-in for Mitov.AudioLab.AudioFormatBasic (Mitov AudioLab, not served by NuGet): only what
// the project calls.
namespace Mitov.AudioLab
{
    public class AudioFormatBasic
    {
        public uint Bits { get; set; } = 16;
        public uint Channels { get; set; } = 2;
        public uint SampleRate { get; set; } = 44100;
    }
}

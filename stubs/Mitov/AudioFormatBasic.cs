// Stand-in for Mitov.AudioLab.AudioFormatBasic (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class AudioFormatBasic
    {
        public int Bits { get; set; }
        public uint Channels { get; set; }
        public uint SampleRate { get; set; }
    }
}

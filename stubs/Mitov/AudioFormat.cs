// Stand-in for Mitov.AudioLab.AudioFormat (Mitov AudioLab, not served by NuGet): only what the
// project calls. BufferSize is the number of samples a channel in each block.
namespace Mitov.AudioLab
{
    public class AudioFormat : AudioFormatBasic
    {
        public uint BufferSize { get; set; } = 1024;
    }
}

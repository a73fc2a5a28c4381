// Stand-in for Mitov.AudioLab.AudioFormat (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class AudioFormat : AudioFormatBasic
    {
        public uint BufferSize { get; set; }
    }
}

// Stand-in for Mitov.AudioLab.ChannelSplitter (Mitov AudioLab, not served by NuGet): the audio
// channel splitter component (see CommonSplitter).
namespace Mitov.AudioLab
{
    public class ChannelSplitter : CommonSplitter
    {
        public ChannelSplitter(System.ComponentModel.IContainer container) : base(container)
        {
        }
    }
}

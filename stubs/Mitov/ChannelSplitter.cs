// Stand-in for Mitov.AudioLab.ChannelSplitter (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class ChannelSplitter : CommonSplitter
    {
        public ChannelSplitter(global::System.ComponentModel.IContainer arg0) { }
    }
}

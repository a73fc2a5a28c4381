// Stand-in for Mitov.AudioLab.DSAudioLatency (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class DSAudioLatency
    {
    }
}

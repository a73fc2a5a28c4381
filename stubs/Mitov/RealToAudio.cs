// Stand-in for Mitov.AudioLab.RealToAudio (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class RealToAudio
    {
    }
}

// Stand-in for Mitov.AudioLab.RealToAudio (Mitov AudioLab, not served by NuGet): the project only
// declares it.
namespace Mitov.AudioLab
{
    public class RealToAudio
    {
    }
}

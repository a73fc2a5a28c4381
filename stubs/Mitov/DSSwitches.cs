// Stand-in for Mitov.AudioLab.DSSwitches (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class DSSwitches
    {
    }
}

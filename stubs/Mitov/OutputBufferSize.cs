// Stand-in for Mitov.SignalLab.OutputBufferSize (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class OutputBufferSize
    {
    }
}

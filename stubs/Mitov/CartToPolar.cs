// Stand-in for Mitov.SignalLab.CartToPolar (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class CartToPolar
    {
    }
}

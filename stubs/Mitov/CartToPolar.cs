// Stand-in for Mitov.SignalLab.CartToPolar (Mitov SignalLab, not served by NuGet): the project
// only declares it.
namespace Mitov.SignalLab
{
    public class CartToPolar
    {
    }
}

// Stand-in for Mitov.SignalLab.GenericReal (Mitov SignalLab, not served by NuGet): the generic
// real filter component (see BasicGenericReal).
namespace Mitov.SignalLab
{
    public class GenericReal : BasicGenericReal
    {
        public GenericReal(System.ComponentModel.IContainer container) : base(container)
        {
        }
    }
}

// Stand-in for Mitov.SignalLab.GenericComplex (Mitov SignalLab, not served by NuGet): the generic
// complex filter component (see BasicGenericComplex).
namespace Mitov.SignalLab
{
    public class GenericComplex : BasicGenericComplex
    {
        public GenericComplex(System.ComponentModel.IContainer container) : base(container)
        {
        }
    }
}

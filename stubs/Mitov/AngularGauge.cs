// Stands in for Mitov InstrumentLab's AngularGauge, the dial instrument control; it draws as
// ExternalAngularGauge does.
namespace Mitov.InstrumentLab
{
    public class AngularGauge : ExternalAngularGauge
    {
    }
}

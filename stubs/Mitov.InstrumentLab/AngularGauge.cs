// Stands in for Mitov InstrumentLab's dial gauge (Mitov.InstrumentLab.AngularGauge), which no
// package serves: the dial of ExternalAngularGauge, from Min to Max with a needle at Value, which
// the radio windows also address it as.
namespace Mitov.InstrumentLab
{
    public class AngularGauge : ExternalAngularGauge
    {
    }
}

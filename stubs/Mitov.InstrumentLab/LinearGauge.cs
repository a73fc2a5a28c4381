// Stands in for Mitov InstrumentLab's linear gauge (Mitov.InstrumentLab.LinearGauge), which no
// package serves; it draws as its base, ExternalLinearGauge.
namespace Mitov.InstrumentLab
{
    public class LinearGauge : ExternalLinearGauge
    {
    }
}

// Stands in for Mitov InstrumentLab's progress bar (Mitov.InstrumentLab.ProgressBar), which no
// package serves; it draws as its base, ExternalProgressBar.
namespace Mitov.InstrumentLab
{
    public class ProgressBar : ExternalProgressBar
    {
    }
}

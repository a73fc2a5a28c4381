// Stand-in for Mitov.InstrumentLab.ProgressBar (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.InstrumentLab
{
    public class ProgressBar : ExternalProgressBar
    {
        public double Max { get; set; }
    }
}

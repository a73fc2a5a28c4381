// Stand-in for Mitov.InstrumentLab.ExternalProgressBar (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.InstrumentLab
{
    public class ExternalProgressBar
    {
        public double Value { get; set; }
    }
}

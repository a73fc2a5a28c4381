// Stand-in for Mitov.SignalLab.OptionalLabel (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class OptionalLabel : BasicOptionalLabel
    {
        public string Text { get; set; }
    }
}
